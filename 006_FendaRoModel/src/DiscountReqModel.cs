namespace FendaRo.Model
{
    /// <summary>
    /// Discount request whose value is an int, so fractional amounts cannot be carried.
    /// </summary>
    public class DiscountReqModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 优惠方式
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 优惠内容
        /// </summary>
        public int value { get; set; }
        /// <summary>
        /// Starts empty rather than null when no description is sent.
        /// </summary>
        public string desc { get; set; } = "";
    }
}
