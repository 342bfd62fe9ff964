using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FendaRo.Library;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FendaRo.App.Units.Helper
{
    /// <summary>消费请求 of the card (一卡通) payment server.</summary>
    public class ConsumeRequest
    {
        public string amount { get; set; }
        public string sn { get; set; }
        public string tradeNo { get; set; }
        public string cardNo { get; set; }
        public string goods { get; set; }
        /// <summary>"0" 离线, "1" 在线</summary>
        public string onlineStatus { get; set; }
    }

    /// <summary>
    /// Client of the card-payment server. Its address is the setting [WebAPI] cardPayUrl of
    /// appconfig.ini; a consume request is posted as JSON to {cardPayUrl}/consume and the answer's
    /// JSON is returned as it came.
    /// </summary>
    public class CardPaymentService
    {
        public static string BaseUrl => (IniFiles.ReadIniData("WebAPI", "cardPayUrl") ?? "").TrimEnd('/');

        public async Task<JObject> ConsumeAsync(ConsumeRequest request)
        {
            if (string.IsNullOrEmpty(BaseUrl))
                throw new InvalidOperationException("未设置一卡通服务地址 ([WebAPI] cardPayUrl)");
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            {
                var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(BaseUrl + "/consume", content);
                string text = await response.Content.ReadAsStringAsync();
                response.EnsureSuccessStatusCode();
                return JObject.Parse(text);
            }
        }
    }
}
