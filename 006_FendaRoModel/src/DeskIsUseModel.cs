using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// One table with its current state; orders holds the orders linked to it and is left null
    /// until something assigns a list.
    /// </summary>
    public class DeskIsUseModel
    {
        /// <summary>
        /// 桌台ID
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 桌台编号
        /// </summary>
        public string number { get; set; }
        /// <summary>
        /// 桌台名字
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 可容纳人数
        /// </summary>
        public int manQty { get; set; }
        /// <summary>
        /// 桌台状态
        /// </summary>
        public int deskStatus { get; set; }
        /// <summary>
        ///关联订单
        /// </summary>
        public List<OrderModel> orders {  get; set; }
    }
}
