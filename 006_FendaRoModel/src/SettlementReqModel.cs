using SqlSugar;
using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// Settlement request; orderAmount starts at 0, and payment may hold several payment rows for
    /// one order.
    /// </summary>
    public class SettlementReqModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 优惠券ID
        /// </summary>
        public long couponId { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        public decimal orderAmount { get; set; } = 0.0M;
        /// <summary>
        /// 支付状态
        /// </summary>
        public int payStatus { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public List<weldetofoodorderpayment> payment { get; set; }
        /// <summary>
        /// 用户余额类实体
        /// </summary>
        public weldetouserbalance balance { get; set; }
    }
}
