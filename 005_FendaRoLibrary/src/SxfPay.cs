/*
 * Builds signed JSON requests for the SxfPay scan-to-pay HTTP API and reads back its JSON replies,
 * covering payment, cancellation, refund, trade query and refund query. Each public call gets its
 * business fields from one of the Get…Param builders, which read merchant settings from the shared
 * systemsetup instance. getPayMessage then wraps those fields in an envelope, signs it with RSA,
 * and adds the signature through fillFullRequestMessage. The result is posted with
 * RequestClient.Post, and the code checks the outer "code" before it decodes the inner "respData"
 * string with JSON.Decode. SetRefund can hand off to refundQuery, which polls until the refund
 * settles or a retry limit is hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using FendaRo.Model;
using Newtonsoft.Json;
using PluSoft.Utils;
using System.Security.Cryptography.X509Certificates;
namespace FendaRo.Library
{
    /// <summary>
    /// //先锋
    /// </summary>
    public class SxfPay
    {
        /// <summary>
        /// Shared merchant settings: sxfMno, sxfDeviceNo and sxfStoreNum. Every param builder reads
        /// them. The constructor replaces this default instance, so the settings must be filled in
        /// before any request is built.
        /// </summary>
        private weldetosystemsetup systemsetup = new weldetosystemsetup();
        public SxfPay(weldetosystemsetup _systemsetup)
        {
            systemsetup = _systemsetup;
        }

        /// <summary>
        /// Builds the reqData fields for order/reverseScan. The keys match the request names shown
        /// in the comments, and SetPay is the only caller.
        /// </summary>
        private Hashtable GetPayParam(string sbillno,string authCode,decimal dAmount)
        {
            Random ran = new Random();
            Hashtable data = new Hashtable();

            DateTime dNow = DateTime.Now;
            GetHardwareInfo ginfo = new GetHardwareInfo();
            string strIP=ginfo.GetIPAddress();

            data.Add("ordNo", sbillno);//交易订单号
            data.Add("mno", systemsetup.sxfMno);  //先锋平台下的商户号
            // Optional keys are added only when the setting is non-empty, so the request leaves
            // the key out rather than sending an empty value.
            if(!string.IsNullOrEmpty(systemsetup.sxfDeviceNo))  data.Add("deviceNo", systemsetup.sxfDeviceNo);//设备编号(非必填)
            data.Add("authCode", authCode);//授权码
            // dAmount is stored here exactly as passed, with no scaling or rounding. Any
            // conversion to the unit in the comment has to happen before SetPay is called.
            data.Add("amt", dAmount); //101  商户实际交易金额101 表示1.01元，精确到分
            data.Add("subject", "商品");//应用订单的标题
            data.Add("tradeSource", "01");//数据来源 传 01
            // The terminal IP comes from GetHardwareInfo at the time of each call, not from the
            // settings.
            data.Add("trmIp", strIP);//终端IP地址，IPV4格式
            if (!string.IsNullOrEmpty(systemsetup.sxfStoreNum)) data.Add("storeNum", systemsetup.sxfStoreNum);//下送门店编号(非必填) 
            return data;
        }
        /// <summary>
        /// Builds the reqData fields for order/refund. ordNo is the new refund order number and
        /// origOrderNo is the order being refunded. There is no storeNum or trmIp here, unlike the
        /// pay request.
        /// </summary>
        private Hashtable GetRefundParam(string ordNo, string origOrderNo, decimal dAmount)
        {
            Random ran = new Random();
            Hashtable data = new Hashtable();

            DateTime dNow = DateTime.Now;
            GetHardwareInfo ginfo = new GetHardwareInfo();
            string strIP = ginfo.GetIPAddress();


            data.Add("ordNo", ordNo);
            data.Add("origOrderNo", origOrderNo);
            data.Add("mno", systemsetup.sxfMno);
            if (!string.IsNullOrEmpty(systemsetup.sxfDeviceNo)) data.Add("deviceNo", systemsetup.sxfDeviceNo);
            // As in the pay request, the amount is passed through unchanged.
            data.Add("amt", dAmount); //101  退款金额 101 表示1.01元，精确到分
            return data;
        }
       
        /// <summary>
        /// Copies every envelope field from the bean that was signed into ApiRequestBeanNew, adds
        /// the signature as "sign", and serializes the result with Json.NET. The signature has to
        /// be computed on the bean that has no sign field, which is why two bean types are used.
        /// </summary>
        private string fillFullRequestMessage(string queryResult, ApiRequestBean requestMsgBody)
        {
            ApiRequestBeanNew newrequestMsgBody = new ApiRequestBeanNew();
            newrequestMsgBody.reqData = requestMsgBody.reqData;
            newrequestMsgBody.signType = requestMsgBody.signType;
            newrequestMsgBody.version = requestMsgBody.version;
            newrequestMsgBody.orgId = requestMsgBody.orgId;
            newrequestMsgBody.reqId = requestMsgBody.reqId;
            newrequestMsgBody.timestamp = requestMsgBody.timestamp;
            // queryResult is the RSA signature that getPayMessage produced, not a query result.
            newrequestMsgBody.sign = queryResult;

            string strRequestMsg = Newtonsoft.Json.JsonConvert.SerializeObject(newrequestMsgBody);
            return strRequestMsg;
        }

        /// <summary>
        /// Wraps a reqData Hashtable in the API envelope, signs it, and returns the JSON body that
        /// is posted. Each call makes a new reqId and timestamp, so a body is meant to be built
        /// fresh for each request rather than reused.
        /// </summary>
        private string getPayMessage(Hashtable ht)
        {
            ApiRequestBean requestData = new ApiRequestBean();
            requestData.orgId = "YOUR_ORG_ID";//机构号
            // A GUID without hyphens gives a 32-character hex id that differs on every call, as
            // the comment requires.
            requestData.reqId = Guid.NewGuid().ToString().Replace("-", "");//请求流水号必须保证每次不同使用GUID
            requestData.signType = "RSA";
            DateTime dt = DateTime.Now;
            // Builds a yyyyMMddHHmmss local-time string by zero-padding each single-digit part.
            // For example, month 3 becomes "03" and minute 45 stays "45". Only the year is left
            // unpadded.
            requestData.timestamp = dt.Year.ToString() + (dt.Month.ToString().Length == 1 ? "0" + dt.Month.ToString() : dt.Month.ToString()) +
                (dt.Day.ToString().Length == 1 ? "0" + dt.Day.ToString() : dt.Day.ToString()) +
                (dt.Hour.ToString().Length == 1 ? "0" + dt.Hour.ToString() : dt.Hour.ToString())
                + (dt.Minute.ToString().Length == 1 ? "0" + dt.Minute.ToString() : dt.Minute.ToString())
                + (dt.Second.ToString().Length == 1 ? "0" + dt.Second.ToString() : dt.Second.ToString());
            requestData.version = "1.0";
            requestData.reqData = ht;
            // Signing order: the envelope, with reqData included, is flattened to a key/value
            // string by PackReflectionEntity. RSAUtil.RSASign signs that string with the private
            // key, and only then is the signature attached, so the signed content never contains
            // the sign field.
            string strRequestMsg;
            string strSign;
            string strPrivateKey = "YOUR_RSA_PRIVATE_KEY";

            //对象转换为键值对
            string strMessageBody = PackReflectionEntity<ApiRequestBean>.GetEntityToString(requestData);

            //密码转换
            strSign = RSAUtil.RSASign(strMessageBody, strPrivateKey);
            //此处为签名
            strRequestMsg = fillFullRequestMessage(strSign, requestData);

            return strRequestMsg;
        }

        /// <summary>
        /// 支付时查询订单信息接口
        /// </summary>
        /// <param name="ordNo"></param>
        /// <returns></returns>
        private Hashtable GetQueryParam(string ordNo)
        {
            Random ran = new Random();
            Hashtable data = new Hashtable();

            data.Add("mno", systemsetup.sxfMno);
            data.Add("ordNo", ordNo);
       
       
            return data;
        }
       

        /// <summary>
        /// 交易查询
        /// </summary>
        /// <param name="ordNo"></param>
        /// <returns></returns>
        public bool tradeQuery(string ordNo, ref string msg, ref string TransactionID, ref string sTranSts,ref bool isPaying)
        {
            IDictionary<string, object> ret = new Dictionary<string, object>();

            Hashtable ht = new Hashtable();
            ht = GetQueryParam(ordNo); //生成先锋支付需要的字段

            string strRequestMsgBodyBeforeSign = getPayMessage(ht);
            String strResponse = null;
            try
            {
                // isPaying is reset before the post, so a failed request or a non-0000 code
                // reports false even if an earlier call set it true.
                isPaying = false;
                strResponse = RequestClient.Post("https://openapi.tianquetech.com/query/tradeQuery", strRequestMsgBodyBeforeSign);
                string sLog = "查询：query/tradeQuery----返回：" + strResponse;
                IDictionary<string, object> retDic = null;
                retDic= JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                // A missing code or respData key throws and is caught below. The result is false,
                // and msg carries the exception text.
                if (retDic["code"].ToString()=="0000")//请求成功
                {
                    string sret= retDic["respData"].ToString();
                    // respData comes back as a JSON string nested inside the outer JSON, so it is
                    // decoded a second time into a Hashtable.
                    Hashtable retData = (Hashtable)JSON.Decode(sret);
                    sTranSts = CommFunc.ConvertToString(retData["tranSts"]);
                    msg = CommFunc.ConvertToString(retData["bizMsg"]);
                    switch (sTranSts)
                    {
                        case "SUCCESS"://支付成功
                            TransactionID = CommFunc.ConvertToString(retData["sxfUuid"]);
                            return true;
                        case "FAIL"://支付失败
                            msg = "支付失败";
                            return false;
                        case "PAYING":
                            // The call sleeps one second before returning, which paces a caller
                            // that loops on isPaying to about one query per second.
                            Thread.Sleep(1000);
                            isPaying = true;
                            msg = "支付中";
                            return false;
                        // NOTPAY, CLOSED and CANCELED all return false with the same message, but
                        // isPaying stays false, so a polling caller stops here.
                        case "NOTPAY":
                        case "CLOSED":
                        case "CANCELED":
                            msg = "支付中";
                            return false;
                        // An unknown status falls through to return false, and msg keeps bizMsg
                        // from the reply.
                        default:
                            break;
                    }


                }
                // Also reached when the outer code is not "0000". In that case msg and sTranSts
                // are left as the caller passed them in.
                return false;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }




        //撤销
        public bool SetCancel(string ordNo, ref string msg, ref string sTranSts)
        {
            IDictionary<string, object> ret = new Dictionary<string, object>();

            Hashtable ht = new Hashtable();
            ht = GetQueryParam(ordNo); //生成先锋支付需要的字段

            string strRequestMsgBodyBeforeSign = getPayMessage(ht);
            String strResponse = null;
            try
            {
                strResponse = RequestClient.Post("https://openapi.tianquetech.com/query/cancel", strRequestMsgBodyBeforeSign);
                IDictionary<string, object> retDic = null;
                retDic = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                if (retDic["code"].ToString() == "0000")//请求成功
                {
                    string sret = retDic["respData"].ToString();
                    Hashtable retData = (Hashtable)JSON.Decode(sret);
                    sTranSts = CommFunc.ConvertToString(retData["tranSts"]);
                    msg = CommFunc.ConvertToString(retData["bizMsg"]);
                    switch (sTranSts)
                    {
                        case "SUCCESS"://支付成功
                            return true;
                        case "FAIL"://支付失败
                            msg = "支付失败";
                            return false;
                        case "NOTPAY":
                        case "CLOSED":
                        case "CANCELED":
                            msg = "支付中";
                            return true;
                        default:
                            break;
                    }


                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Submits a scanned authCode for payment. It returns true for bizCode "0000", a completed
        /// payment, and for "2002", a payment still pending. retCode lets the caller tell these
        /// apart, and for 2002 the status has to be confirmed later through tradeQuery. Network and
        /// parse errors both return false with msg set to the exception text.
        /// </summary>
        public bool SetPay(string ordNo,string authCode,decimal dAmount,ref string retCode, ref string msg, ref string TransactionID)
        {
            IDictionary<string, object> ret = new Dictionary<string, object>();
            Hashtable ht = new Hashtable();
            ht = GetPayParam(ordNo, authCode, dAmount); //生成先锋支付需要的字段

            string strRequestMsgBodyBeforeSign = getPayMessage(ht);
            string sLog = "开始提交：(接口：order/reverseScan）===" + strRequestMsgBodyBeforeSign;
            String strResponse = null;
            try
            {
                strResponse = RequestClient.Post("https://openapi.tianquetech.com/order/reverseScan", strRequestMsgBodyBeforeSign);
                IDictionary<string, object> retDic = null;
                try
                {
                    retDic = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                    // msg first takes the outer gateway message. It is overwritten by bizMsg only
                    // when respData is decoded, and this read throws into the inner catch if "msg"
                    // is missing.
                    msg = retDic["msg"].ToString();
                    if (retDic["code"].ToString() == "0000")//请求成功
                    {
                        string sret = retDic["respData"].ToString();
                        Hashtable retData = (Hashtable)JSON.Decode(sret);
                        retCode = CommFunc.ConvertToString(retData["bizCode"]);
                        if (retCode == "0000")
                        {
                            TransactionID = CommFunc.ConvertToString(retData["sxfUuid"]);
                            msg = CommFunc.ConvertToString(retData["bizMsg"]);
                            return true;
                        }
                        else if (retCode == "2002")
                        {
                            //等待查询支付
                            TransactionID = CommFunc.ConvertToString(retData["sxfUuid"]);
                            msg = CommFunc.ConvertToString(retData["bizMsg"]);
                            return true;
                        }
                        else
                        {
                            // Any other bizCode returns false. retCode still carries the code and
                            // msg carries bizMsg for the caller.
                            msg = CommFunc.ConvertToString(retData["bizMsg"]);
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                    return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Requests a refund of origOrderNo under the new order number ordNo. bizCode "0000"
        /// returns true at once. "2002" means the result is pending, so the method blocks in
        /// refundQuery until a final status arrives or the retry limit is reached. Every other case
        /// returns false.
        /// </summary>
        public bool SetRefund(string ordNo, string origOrderNo, decimal dAmount, ref string msg)
        {
            IDictionary<string, object> ret = new Dictionary<string, object>();

            Hashtable ht = new Hashtable();
            ht = GetRefundParam(ordNo, origOrderNo, dAmount); //生成先锋支付需要的字段

            string strRequestMsgBodyBeforeSign = getPayMessage(ht);
            String strResponse = null;
            try
            {
                strResponse = RequestClient.Post("https://openapi.tianquetech.com/order/refund", strRequestMsgBodyBeforeSign);
                IDictionary<string, object> retDic = null;
                try
                {
                    retDic = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                    msg = retDic["msg"].ToString();
                    if (retDic["code"].ToString() == "0000")//请求成功
                    {
                        string sret = retDic["respData"].ToString();
                        Hashtable retData = (Hashtable)JSON.Decode(sret);
                        string retCode = CommFunc.ConvertToString(retData["bizCode"]);
                        if (retCode == "0000")
                        {
                            msg = CommFunc.ConvertToString(retData["bizMsg"]);
                            return true;
                        }
                        else if (retCode == "2002")
                        {
                            //等待查询退款
                            msg = CommFunc.ConvertToString(retData["bizMsg"]);
                            // The polling uses the refund's own ordNo, not origOrderNo.
                            return refundQuery(ordNo, ref msg);
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                    return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Polls query/refundQuery for ordNo. It returns true on REFUNDSUC and false on REFUNDFAIL,
        /// on an unknown status, on a non-0000 code, or on an exception.
        /// </summary>
        public bool refundQuery(string ordNo,ref string msg)
        {
            IDictionary<string, object> ret = new Dictionary<string, object>();

            Hashtable ht = new Hashtable();
            ht = GetQueryParam(ordNo); //生成先锋支付需要的字段

            string strRequestMsgBodyBeforeSign = getPayMessage(ht);
            String strResponse = null;
            int iCount = 0;
            try
            {
                while (true)
                {                
                    // The message is rebuilt on every pass so each poll gets a new reqId,
                    // timestamp and signature.
                    strRequestMsgBodyBeforeSign = getPayMessage(ht);
                    strResponse = RequestClient.Post("https://openapi.tianquetech.com/query/refundQuery", strRequestMsgBodyBeforeSign);
                    IDictionary<string, object> retDic = null;
                    retDic = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResponse);
                    if (retDic["code"].ToString() == "0000")//请求成功
                    {
                        string sret = retDic["respData"].ToString();
                        Hashtable retData = (Hashtable)JSON.Decode(sret);
                        string sTranSts = CommFunc.ConvertToString(retData["tranSts"]);
                        msg = CommFunc.ConvertToString(retData["bizMsg"]);
                        switch (sTranSts)
                        {
                            case "REFUNDSUC"://退款成功
                                return true;
                            case "REFUNDFAIL"://退款失败
                                return false;
                            // While REFUNDING, the loop sleeps one second and retries. iCount
                            // reaches 60 after the 60th REFUNDING reply, so the wait is capped at
                            // roughly 60 seconds of sleeping plus request time.
                            case "REFUNDING":
                                Thread.Sleep(1000);
                                iCount += 1;
                                if (iCount < 60)
                                {
                                    continue;
                                }
                                // This break only leaves the switch. Control then reaches the
                                // return false below, which ends the loop once the cap is hit.
                                break;
                            default:
                                break;
                        }


                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
}
