using System;
using SqlSugar;
namespace FendaRo.Model
{
    /// <summary>
    /// Cooking-style or remark tags on an in-progress order. detailId is null for order-level
    /// remarks, and tagType 1 is a cooking style, 2 a remark.
    /// </summary>
    public class weldetofoodorderingtag
    {

        /// <summary>
        /// Desc:主键自增id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:点单主表id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnName = "orderId")]
        public long orderId { get; set; }

        /// <summary>
        /// Desc:点单明细id(做法关联数据，备注非关联数据)
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "detailId", IsNullable = true)]
        public long? detailId { get; set; }

        /// <summary>
        /// Desc:1做法 2备注
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "tagType", IsNullable = true)]
        public int? tagType { get; set; }

        /// <summary>
        /// Desc:做法或备注内容
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnName = "tagContent", IsNullable = true)]
        public string tagContent { get; set; }
    }
}
