using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// 会员类别
    /// </summary>
    [SqlSugar.SugarTable("base_customer_category")]
    public class CustomerCategory
    {
        /// <summary>
        /// Identity key assigned by the database on insert.
        /// </summary>
        [SqlSugar.SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// Parent category id, which lets categories nest into a tree. Having no column attribute,
        /// it maps by its property name.
        /// </summary>
        public long parentId { get; set; }

        public string fullName { get; set; }
        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool isDelete { get; set; }
        /// <summary>
        /// 创建用户id
        /// </summary>
        public Int64 createUserId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createTime { get; set; }
        /// <summary>
        /// 更新用户id
        /// </summary>
        public Int64 updateUserId { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime updateTime { get; set; }
    }


}
