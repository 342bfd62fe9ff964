namespace FendaRo.Model
{
    /// <summary>
    /// Add-on item and its extra charge.
    /// </summary>
    public class FeedReqModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 其加收价
        /// </summary>
        public decimal price { get; set; }
    }
}
