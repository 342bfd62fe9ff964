/*
 * Generic response envelope for admin UI calls, with code, status, message, sign, payload, extra
 * data, a count and an optional row id.
 */
namespace FendaRo.Model.UI
{
    public class AdminUiCallBack
    {
        /// <summary>
        /// 1 表示成功 0 表示不成功
        /// </summary>
        public int code { get; set; } = 1;
        /// <summary>
        /// A new instance reads as a success (code and status 1) with this default message until a
        /// caller overrides them.
        /// </summary>
        public string msg { get; set; } = "空数据返回";
        public string sign { get; set; } = "";

        public int status { get; set; } = 1;
        public object data { get; set; }
        public object otherData { get; set; }
        public int count { get; set; }

        public int? rowId { get; set; }
    }
}
