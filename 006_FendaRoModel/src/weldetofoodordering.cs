/*
 * Holds one line of an order that is still open, as a SqlSugar entity. Stored columns carry the
 * dish, its prices and its state. Members marked IsIgnore carry display data and child lists that
 * only code can fill. Nothing here computes an amount, so every total is whatever the caller
 * writes before saving. feedList and taskList are not written by an insert or update of this row,
 * so their children have to be saved through their own entities.
 */
using System;
using System.Collections.Generic;
using SqlSugar;

namespace FendaRo.Model
{
    #region base

	/// <summary>
	/// Working line of an order still in progress, with dish, cooking-style and topping rows as
	/// separate itemType values. The stored columns mirror weldetofoodorderdetail, plus state that
	/// only matters before checkout: batchId, callType, itemStatus and unPrint.
	/// </summary>
	public class weldetofoodordering
    {

        /// <summary>
        /// The database assigns this identity key on insert. Feed and task rows point back to a
        /// line through detailId, so the line has to be inserted before its children can refer to
        /// it.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey =true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// IsNullable only affects the column definition. The C# type is a plain int, so an unset
        /// value is written as 0 and never as NULL; the same holds for orderId, foodId and the
        /// other non-nullable value types marked nullable.
        /// </summary>
        [SugarColumn(ColumnName = "rowId", IsNullable = true)]
        public int rowId { get; set; }

        [SugarColumn(ColumnName = "orderId", IsNullable = true)]
        public long orderId { get; set; }

        [SugarColumn(ColumnName = "foodId", IsNullable = true)]
        public long foodId { get; set; }

        [SugarColumn(ColumnName = "foodSpecId", IsNullable = true)]
        public long foodSpecId { get; set; }

        /// <summary>
        /// IsIgnore is not set and IsNullable = false declares these columns NOT NULL, yet the
        /// string properties start as null. number, name and specName must therefore be set before
        /// an insert.
        /// </summary>
        [SugarColumn(ColumnName = "number", IsNullable = false)]
        public string number { get; set; }

        [SugarColumn(ColumnName = "name", IsNullable = false)]
        public string name { get; set; }

        [SugarColumn(ColumnName = "specName", IsNullable = false)]
        public string specName { get; set; }

        [SugarColumn(ColumnName = "quantity")]
        public decimal quantity { get; set; }

        [SugarColumn(ColumnName = "price")]
        public decimal price { get; set; }

        [SugarColumn(ColumnName = "realPrice")]
        public decimal realPrice { get; set; }

        [SugarColumn(ColumnName = "discount")]
        public decimal discount { get; set; }

        [SugarColumn(ColumnName = "amount")]
        public decimal amount { get; set; }

        [SugarColumn(ColumnName = "realAmount")]
        public decimal realAmount { get; set; }

        [SugarColumn(ColumnName = "taskAmount")]
        public decimal taskAmount { get; set; }

        [SugarColumn(ColumnName = "feedAmount")]
        public decimal feedAmount { get; set; }

        /// <summary>
        /// weldetofoodorderdetail has no column with this name, so the value only exists on this
        /// working row.
        /// </summary>
        [SugarColumn(ColumnName = "sourcePrice")]
        public decimal sourcePrice { get; set; }

        [SugarColumn(ColumnName = "allAmount")]
        public decimal allAmount { get; set; }

        [SugarColumn(ColumnName = "itemType")]
        public int itemType { get; set; }

        [SugarColumn(ColumnName = "itemCount")]
        public int itemCount { get; set; }

        [SugarColumn(ColumnName = "dataType")]
        public int dataType { get; set; }

        [SugarColumn(ColumnName = "callType")]
        public int callType { get; set; }

        [SugarColumn(ColumnName = "parcel",IsNullable = true)]
        public string parcel { get; set; }

        [SugarColumn(ColumnName = "taskTitle",IsNullable = true)]
        public string taskTitle { get; set; }

        [SugarColumn(ColumnName = "feedTitle",IsNullable = true)]
        public string feedTitle { get; set; }

        [SugarColumn(ColumnName = "itemStatus",IsNullable = true)]
        public int itemStatus { get; set; }

        [SugarColumn(ColumnName = "foodPackId", IsNullable = true)]
        public long foodPackId { get; set; }

        [SugarColumn(ColumnName = "sourceId", IsNullable = true)]
        public long sourceId { get; set; }

        /// <summary>
        /// This is a stored column here, while weldetofoodorderdetail marks foodPackName IsIgnore,
        /// so the detail table does not keep the pack name.
        /// </summary>
        [SugarColumn(ColumnName = "foodPackName", IsNullable = true)]
        public string foodPackName { get; set; }

        [SugarColumn(ColumnName = "remark", IsNullable = true)]
        public string remark { get; set; }

        [SugarColumn(ColumnName = "foodTypeId", IsNullable = true)]
        public long foodTypeId { get; set; }

        [SugarColumn(ColumnName = "batchId",IsNullable = true)]
        public long batchId { get; set; }

        /// <summary>
        /// The explicit backing field adds no logic. The getter and setter pass the value straight
        /// through, so any decimal, negatives included, is accepted.
        /// </summary>
        private decimal _minDiscount;

        /// <summary>
        /// 菜品折扣 暂无
        /// </summary>
        [SugarColumn(ColumnName = "minDiscount", IsNullable = true)]
        public decimal minDiscount
        {
            get => _minDiscount;
            set => _minDiscount = value;
        }

        [SugarColumn(ColumnName = "setPrice")]
        public decimal? setPrice { get; set; }

        [SugarColumn(ColumnName = "foodPackQuantity")]
        public decimal foodPackQuantity { get; set; }

        [SugarColumn(ColumnName = "billerId", IsNullable = true)]
        public int? billerId { get; set; }

        /// <summary>
        /// Left unset, this property holds DateTime.MinValue rather than NULL, because its type is
        /// not nullable.
        /// </summary>
        [SugarColumn(ColumnName = "createTime",IsNullable = true)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// 打印标识 1未打印，其他已打印
        /// </summary>
        [SugarColumn(ColumnName = "unPrint")]
        public bool? unPrint { get; set; }

        /// <summary>
        /// The pack-group members are not mapped, so they are never read from or written to the
        /// table and only hold what code puts in them.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long packGroupId { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string packGroupName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public bool isSelectSame { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal packGroupQuantity { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal packDetailQuantity { get; set; }

        /// <summary>
        /// Not stored. Each load leaves it at 0 until code computes a value.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal canRefundQty { get; set; }

        [SugarColumn(IsIgnore = true)]
        public string dataTypeTitle { get; set; }

        [SugarColumn(IsIgnore = true)]
        public string foodImage { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int? weighType { get; set; }

        [SugarColumn(IsIgnore = true)]
		public string billerName { get; set; }


		[SugarColumn(IsIgnore = true)]
        public string deskName { get; set; }

		/// <summary>
		/// No initializer, so the list is null until assigned and must be checked before it is
		/// enumerated.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public List<weldetofoodorderingfeed> feedList { get; set; }

		[SugarColumn(IsIgnore = true)]
		public List<weldetofoodorderingtask> taskList { get; set; }

		[SugarColumn(IsIgnore = true)]
		public bool hasGroup { get; set; }

		/// <summary>
		/// IsIgnore takes this member out of the mapping, so IsNullable has no effect on it.
		/// </summary>
		[SugarColumn(IsNullable = true, IsIgnore = true)]
		public int? upSell { get; set; }


	}
    #endregion
}
