using System;

namespace FendaRo.Model
{
    /// <summary>
    /// Summary of one order shown on a table; foodCount leaves out gifted items, and orderIdStr
    /// carries the same id as text.
    /// </summary>
    public class OrderModel
    {

        /// <summary>
        /// Id of the table this order is attached to.
        /// </summary>
        public long deskId { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 菜品数量，排除赠送部分
        /// </summary>
        public int foodCount { get; set; }
        /// <summary>
        /// 客位数
        /// </summary>
        public int person { get; set; }
        /// <summary>
        /// 应付金额
        /// </summary>
        public decimal amount { get; set; }
        /// <summary>
        /// 订单单号
        /// </summary>
        public string number { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        public string sysUserName { get; set; }
        /// <summary>
        /// 开台时间
        /// </summary>
        public DateTime orderDate { get; set; }
        /// <summary>
        /// 用餐编号
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 订单id字符
        /// </summary>
        public string orderIdStr { get; set; }
    }
}
