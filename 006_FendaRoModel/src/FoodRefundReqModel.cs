using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// Request to take dishes back off orders; items lists the ordered lines and quantities,
    /// soldList the dishes marked sold out.
    /// </summary>
    public class FoodRefundReqModel
    {
        /// <summary>
        /// 标记ID
        /// </summary>
        public long tagId { get; set; }
        /// <summary>
        /// 退菜人ID
        /// </summary>
        public int billerId { get; set; }
        /// <summary>
        /// 退菜人名字
        /// </summary>
        public string billerName { get; set; }
        /// <summary>
        /// 退菜品列表
        /// </summary>
        public List<OrderingQuantity> items { get; set; }
        /// <summary>
        /// 沽清菜品
        /// </summary>
        public List<weldetofoodsoldout> soldList { get; set; }

    }
    /// <summary>
    /// One ordered line and the quantity to take back; quantity is decimal, so fractions are
    /// allowed.
    /// </summary>
    public class OrderingQuantity
    {
        /// <summary>
        /// 点菜ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal quantity { get; set; }
    }
}
