/*
 * Maps one row of the base_customer table to a SqlSugar entity. Properties with a SugarColumn
 * attribute bind to the column it names. The soft-delete flag and the four audit properties have
 * no attribute, so SqlSugar maps them by their own property names. SexName is left out of every
 * query and insert, so it stays null after a load unless code sets it.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// 客户
    /// </summary>
    [SqlSugar.SugarTable("base_customer")]
    public class Customer
    {
        /// <summary>
        /// Identity key: the database assigns it on insert, so a new Customer can leave it at 0 and
        /// read the generated value back afterwards.
        /// </summary>
        [SqlSugar.SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "custNumber", IsNullable = false)]
        public string custNumber { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "custName", IsNullable = false)]
        public string custName { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "custSex", IsNullable = true)]
        public int custSex { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "custPhone", IsNullable = false)]
        public string custPhone { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "categoryId", IsNullable = false)]
        public int categoryId { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "custAddress", IsNullable = true)]
        public string custAddress { get; set; }

        [SqlSugar.SugarColumn(IsIgnore = true)]
        public string SexName { get; set; }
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
