namespace FendaRo.Model
{
    /// <summary>
    /// New guest count for an order.
    /// </summary>
    public class OrderPerson
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 客位数
        /// </summary>
        public int person { get; set; }
    }
}
