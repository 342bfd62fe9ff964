/*
 * Sends requests to the back end through one shared HttpClient, with every call passing through
 * SendAsync. The two synchronous methods block on it with GetAwaiter().GetResult(), and
 * ConfigureAwait(false) inside keeps that wait from needing the calling thread's context.
 * httpPostFormData returns the task itself.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace FendaRo.Library
{
    /// <summary>
    /// 后台接口的 HTTP 调用：JSON 提交、查询、表单提交，token 以 Bearer 方式带上。
    /// A reply's body is returned whatever its status; a request that gets no reply gives "".
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// One client for the process reuses connections. After 30 seconds a request is cancelled,
        /// and that exception is caught and gives "".
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private static async Task<string> SendAsync(HttpMethod method, string url, HttpContent content, string token)
        {
            try
            {
                // Disposing the request also disposes its content, so a FormUrlEncodedContent
                // passed to httpPostFormData is used up after one send.
                using (var request = new HttpRequestMessage(method, url) { Content = content })
                {
                    if (!string.IsNullOrEmpty(token))
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    // The body is read whatever the status code, so a 401 or 500 error page comes
                    // back as ordinary text.
                    using (var response = await client.SendAsync(request).ConfigureAwait(false))
                        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>POST JSON 文本</summary>
        public static string httpPost(string url, string json, string token = null)
        {
            return SendAsync(HttpMethod.Post, url, new StringContent(json ?? "", Encoding.UTF8, "application/json"), token).GetAwaiter().GetResult();
        }

        /// <summary>GET，param 为查询串 a=1&amp;b=2</summary>
        public static string httpGet(string url, string param, string token = null)
        {
            // For example, url ".../list?x=1" with param "a=1" gives ".../list?x=1&a=1". The param
            // is appended as given, without encoding.
            string fullUrl = string.IsNullOrEmpty(param) ? url : url + (url.Contains("?") ? "&" : "?") + param;
            return SendAsync(HttpMethod.Get, fullUrl, null, token).GetAwaiter().GetResult();
        }

        /// <summary>POST 表单</summary>
        public static Task<string> httpPostFormData(string url, FormUrlEncodedContent content, string token = null)
        {
            return SendAsync(HttpMethod.Post, url, content, token);
        }
    }
}
