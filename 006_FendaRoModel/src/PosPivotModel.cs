/*
 * Response envelope: message id, code, message text, status and an untyped data payload.
 */
namespace FendaRo.Model
{
    public class PosPivotModel
    {
        public string msgId { get; set; }
        public int code { get; set; } = 1;
        public string msg { get; set; } = "空数据返回";
        public object data { get; set; }
        public int status { get; set; }
    }
}
