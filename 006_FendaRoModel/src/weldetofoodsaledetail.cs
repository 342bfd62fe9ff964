/*
 * Sale-detail row for one food line of an order. It holds order and store identity, food, spec and
 * category, price, quantity and several amounts, depart and desk, plus cost figures. For SqlSugar
 * only itemType and billerId are mapped columns. Every other property is IsIgnore, and without
 * SugarTable the table name comes from the class name. The class holds values only and computes
 * none of its amounts.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// weldetofoodsaledetail:weldetofoodsaledetail
    /// </summary>
    public class weldetofoodsaledetail
    {
        /// <summary>
        /// Because id is ignored and nothing else is marked IsPrimaryKey, SqlSugar sees no primary
        /// key for this class.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long? id { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long? orderId { get; set; }
        /// <summary>
        /// The orderDate property only passes values to and from this field. SqlSugar maps
        /// properties, so the field itself is never a column.
        /// </summary>
        private DateTime? _orderDate;

        /// <summary>
        /// Desc: 登入日期
        /// Default:
        /// Nullable:True
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? orderDate
        {
            get { return _orderDate; }
            set { _orderDate = value; }
        }
        [SugarColumn(IsIgnore = true)]
        public string orderNo { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int? corpId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int? storeId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string storeName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long? foodId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long? foodSpecId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string foodCode { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string foodName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string specName { get; set; }
        /// <summary>
        /// foodCategoryId is non-nullable, unlike the ids around it, so it reads 0 when never set.
        /// The same holds for dataType, itemType, costAmount and feedCostAmount.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long foodCategoryId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string foodCategoryName { get; set; }
        /// <summary>
        /// The price, quantity and amount values are decimal?, so null stays distinct from 0. Any
        /// arithmetic on them yields null if an operand is null.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? price { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? quantity { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? amount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? discount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? discountAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? realAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? setPrice { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long? departId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string departName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int? ordertype { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long? deskId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string deskName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string remark { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long? detailId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? realPrice { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? taskAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? feedAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? reduceAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? allAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal? costPrice { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int dataType { get; set; }
        /// <summary>
        /// itemType is one of only two mapped columns. Being a plain int, it holds 0 if never set.
        /// </summary>
        [SugarColumn(ColumnName = "itemType")]
        public int itemType { get; set; }

        /// <summary>
        /// billerId is the other mapped column. As int?, it can carry null to and from the
        /// database.
        /// </summary>
        [SugarColumn(ColumnName = "billerId")]
        public int? billerId { get; set; }
        /// <summary>
        /// costAmount and feedCostAmount default to 0 rather than null, unlike the nullable amounts
        /// above.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal costAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal feedCostAmount { get; set; }
    }
}
