/*
 * Defines two request envelope shapes, one of which carries a sign field, and a client that joins
 * key-value pairs into a query string and sends a string body with a synchronous POST.
 * RequestClient works only with strings, so the envelope types have to be serialized before they
 * can be posted.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace FendaRo.Library
{
    /// <summary>
    /// 分类 
    /// </summary>
    public class ApiRequestBean
    {
        /// <summary>
        /// 商户号
        /// </summary>
        public string orgId { get; set; }
        /// <summary>
        /// 请求参数
        /// </summary>
        public object reqData { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string reqId { get; set; }
        /// <summary>
        /// 签名类型MD5或者RSA
        /// </summary>
        public string signType { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp { get; set; }
        /// <summary>
        /// 版本早1.0
        /// </summary>
        public string version { get; set; }

    }

    /// <summary>
    /// 分类 
    /// </summary>
    public class ApiRequestBeanNew
    {

        /// <summary>
        /// 商户号
        /// </summary>
        public string orgId { get; set; }
        /// <summary>
        /// 请求参数
        /// </summary>
        public object reqData { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string reqId { get; set; }
        /// <summary>
        /// 签名类型MD5或者RSA
        /// </summary>
        public string signType { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string timestamp { get; set; }
        /// <summary>
        /// 版本早1.0
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }

    }


    public class RequestClient
    {

        public static string GetParam(Dictionary<string, string> dic)
        {
            StringBuilder strParam = new StringBuilder();
            int i = 0;
            // Pairs are joined in dictionary enumeration order with no URL encoding, so {a:1, b:2}
            // gives a=1&b=2 and an empty dictionary gives an empty string.
            foreach (KeyValuePair<string, string> batchPayInfo in dic)
            {
                // The counter makes sure the separator goes only between pairs, never before the
                // first one.
                if (i > 0)
                    strParam.Append("&");
                strParam.AppendFormat("{0}={1}", batchPayInfo.Key, batchPayInfo.Value);
                i++;
            }
            return strParam.ToString();
        }



        /// <summary>
        ///使用HttpWeb请求支持http和https协议
        /// </summary>
        /// <returns></returns>
        public static string Post(string url, string paramString)
        {

            string body = "";

            HttpWebRequest request = null;

            //通过SSL建立传输隧道，切换到HTTPS
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))//如果url为“https"开头则启用https模式

            {
                //使用TLS1.2协议通信
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The TLS 1.2 setting above is process-wide, so it also applies to every later
                // request the process makes.
                request = WebRequest.Create(url) as HttpWebRequest;
                // HTTPS requests are sent as HTTP/1.0, while plain HTTP keeps the default version.
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }

            request.Method = "POST";
            request.ContentType = "application/json"; //根据API接口要求设置
            // ContentLength must be the UTF-8 byte count, not the string length; for example, two
            // Chinese characters take six bytes.
            byte[] payload = Encoding.UTF8.GetBytes(paramString);
            request.ContentLength = payload.Length;
            #region 输入二进制流

            // The whole body has to be written before GetResponse is called.
            using (Stream writer = request.GetRequestStream())
            {
                writer.Write(payload, 0, payload.Length);
                writer.Close();
            }
            #endregion
            // GetResponse throws WebException for error status codes, so those arrive as
            // exceptions rather than as a returned body.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream s = response.GetResponseStream();



            // The body is decoded as UTF-8 whatever charset the response declares.
            using (StreamReader sr = new StreamReader(s, Encoding.UTF8))
            {
                body = sr.ReadToEnd();



            }
            return body;
        }








    }





}
