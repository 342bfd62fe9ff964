using System;

namespace FendaRo.App
{
    /// <summary>
    /// Read model for an order with an unpaid balance. SumAmount, SumRealAmount and CreditAmount
    /// are kept as separate values and none is derived from the others here. Status and PayStatus
    /// are plain integer codes whose meanings are defined outside this class.
    /// </summary>
    public class CreditOrderViewModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderNo { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserNumber { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal SumAmount { get; set; }

        /// <summary>
        /// 实际支付金额
        /// </summary>
        public decimal SumRealAmount { get; set; }

        /// <summary>
        /// 赊账金额
        /// </summary>
        public decimal CreditAmount { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 支付状态
        /// </summary>
        public int PayStatus { get; set; }
    }
}
