using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// Order submission for one table; isPrint is an int flag, and orderMember is the member
    /// attached to the order.
    /// </summary>
    public class OrderingModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 是否打印
        /// </summary>
        public int isPrint { get; set; }
        /// <summary>
        /// 桌台ID
        /// </summary>
        public long deskId { get; set; }
        /// <summary>
        /// 菜品
        /// </summary>
        public List<OrderingItem> items { get; set; }
        /// <summary>
        /// 会员
        /// </summary>
        public weldetouser orderMember { get; set; }
    }
    /// <summary>
    /// One dish line; orderId and batchId default to 0 and itemType to 1. gradePriceList is a
    /// public field, not a property, and starts as an empty list, so it is never null unless
    /// replaced. specIds, taskIds and feedIds are typed object, so callers must know the shape they
    /// hold.
    /// </summary>
    public class OrderingItem
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; } = 0;
        /// <summary>
        /// 批次ID
        /// </summary>
        public long batchId { get; set; } = 0;
        /// <summary>
        /// 菜品档案ID
        /// </summary>
        public long foodId { get; set; }
        /// <summary>
        /// 点餐数量
        /// </summary>
        public decimal quantity { get; set; }//点餐数量
        /// <summary>
        /// 是否等叫
        /// </summary>
        public int isAwait { get; set; } = 0;
        /// <summary>
        /// 是否赠送
        /// </summary>
        public int isPresent { get; set; } = 0;
        /// <summary>
        /// 菜品类型
        /// </summary>
        public int itemType { get; set; } = 1;
        /// <summary>
        /// 赠送来源菜品ID
        /// </summary>
        public long sourceId { get; set; } = 0;
        /// <summary>
        /// 分等价格
        /// </summary>
        public List<weldetofoodgradeprice> gradePriceList = new List<weldetofoodgradeprice>();
        /// <summary>
        /// 规格ID列表
        /// </summary>
        public object specIds { get; set; }
        /// <summary>
        /// 做法ID列表
        /// </summary>
        public object taskIds { get; set; }
        /// <summary>
        /// 加料
        /// </summary>
        public object feedIds { get; set; }
        /// <summary>
        /// 特殊菜品货打包菜
        /// </summary>
        public long foodPackId { get; set; } = 0;
        /// <summary>
        /// 打包菜
        /// </summary>
        public int isParcel { get; set; }
        /// <summary>
        /// 打包用量
        /// </summary>
        public decimal foodPackQuantity { get; set; }
        
    }
}
