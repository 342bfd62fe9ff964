namespace FendaRo.Model
{
    /// <summary>
    /// Request holding both id and orderId alongside the table id.
    /// </summary>
    public class OrderingReqModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 桌台ID
        /// </summary>
        public long deskId { get; set; }
    }
}
