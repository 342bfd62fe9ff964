/*
 * Maps one row of a table that records a topping added to an ordered dish, linked by orderId and
 * an optional detailId. The row is a plain SqlSugar entity with no logic of its own.
 */
using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///菜品点击配料信息
    ///</summary>
    public class weldetofoodorderfeed
    {
        /// <summary>
        /// An identity column, so the database assigns the id on insert and any value set
        /// beforehand is not used as the key.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }
        /// <summary>
        /// 点单表本次明细id
        /// </summary>
        [SugarColumn(ColumnName = "detailId", IsNullable = true)]
        public long? detailId { get; set; }

        /// <summary>
        /// 点单表id
        /// </summary>
        [SugarColumn(ColumnName = "orderId", IsNullable = true)]
        public long orderId { get; set; }

        /// <summary>
        /// 配料id
        /// </summary>
        [SugarColumn(ColumnName = "feedId", IsNullable = true)]
        public long? feedId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [SugarColumn(ColumnName = "quantity", IsNullable = true)]
        public decimal quantity { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [SugarColumn(ColumnName = "price", IsNullable = true)]
        public decimal? price { get; set; }

        /// <summary>
        /// 成本 废弃
        /// </summary>
        [SugarColumn(ColumnName = "costPirce", IsNullable = true)]
        public decimal costPirce { get; set; }


    }
}
