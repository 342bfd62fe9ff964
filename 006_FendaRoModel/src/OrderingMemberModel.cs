namespace FendaRo.Model
{
    /// <summary>
    /// Links one member to one order.
    /// </summary>
    public class OrderingMemberModel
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
        /// 会员ID
        /// </summary>
        public long memberId { get; set; }
      
    }
}
