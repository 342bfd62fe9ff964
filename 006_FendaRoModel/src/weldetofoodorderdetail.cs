using SqlSugar;

namespace FendaRo.Model
{
	///<summary>
	///菜品明细
	///</summary>
	public class weldetofoodorderdetail
	{
		/// <summary>
		/// 主键，明细id
		/// </summary>
		[SugarColumn(ColumnName = "id",IsPrimaryKey =true)]
		public long id { get; set; }

		/// <summary>
		/// 点单主表id
		/// </summary>
		[SugarColumn(ColumnName = "orderId", IsNullable = false)]
		public long orderId { get; set; }
		/// <summary>
		/// Nullable entry sequence number for the line within its order; a null means no sequence
		/// was assigned.
		/// </summary>
		[SugarColumn(ColumnName = "entryNo", IsNullable = true)]
		public int? entryNo { get; set; }

		/// <summary>
		/// 菜品id
		/// </summary>
		[SugarColumn(ColumnName = "foodId")]
		public long foodId { get; set; }

		/// <summary>
		/// 菜品规格Id
		/// </summary>
		[SugarColumn(ColumnName = "foodSpecId")]
		public long foodSpecId { get; set; }

		/// <summary>
		/// 菜品编码
		/// </summary>
		[SugarColumn(ColumnName = "number",IsNullable =false)]
		public string number { get; set; }

		/// <summary>
		/// 菜品名称
		/// </summary>
		[SugarColumn(ColumnName = "name", IsNullable = false)]
		public string name { get; set; }

		/// <summary>
		/// 菜品规格名称
		/// </summary>
		[SugarColumn(ColumnName = "specName", IsNullable = false)]
		public string specName { get; set; }

		/// <summary>
		/// 转化系数
		/// </summary>
		[SugarColumn(ColumnName = "convert", IsNullable = true)]
		public decimal? convert { get; set; }

		/// <summary>
		/// 数量
		/// </summary>
		[SugarColumn(ColumnName = "quantity")]
		public decimal quantity { get; set; }

		/// <summary>
		/// 菜品价格
		/// </summary>
		[SugarColumn(ColumnName = "price")]
		public decimal price { get; set; }

		/// <summary>
		/// 实际单价 这里的price是指没有折扣之前的
		/// </summary>
		[SugarColumn(ColumnName = "realPrice")]
		public decimal realPrice { get; set; }

		/// <summary>
		/// 折扣
		/// </summary>
		[SugarColumn(ColumnName = "discount")]
		public decimal discount { get; set; }

		/// <summary>
		/// 金额
		/// </summary>
		[SugarColumn(ColumnName = "amount")]
		public decimal amount { get; set; }

		/// <summary>
		/// Line amount after discount, stored next to the pre-discount amount so both totals can be
		/// reported without recalculation.
		/// </summary>
		[SugarColumn(ColumnName = "realAmount")]
		public decimal realAmount { get; set; }

		/// <summary>
		/// 做法价格
		/// </summary>
		[SugarColumn(ColumnName = "taskAmount")]
		public decimal taskAmount { get; set; }

		/// <summary>
		/// 配料价格
		/// </summary>
		[SugarColumn(ColumnName = "feedAmount")]
		public decimal feedAmount { get; set; }

		/// <summary>
		/// 优惠金额
		/// </summary>
		[SugarColumn(ColumnName = "reduceAmount")]
		public decimal reduceAmount { get; set; }

		/// <summary>
		/// 总金额
		/// </summary>
		[SugarColumn(ColumnName = "allAmount")]
		public decimal allAmount { get; set; }

		/// <summary>
		/// 成本单价
		/// </summary>
		[SugarColumn(ColumnName = "costPrice", IsNullable = true)]
		public decimal? costPrice { get; set; }

		/// <summary>
		/// Stored as nullable in the database but typed as a plain decimal, so a NULL column value
		/// cannot round-trip as null through this property.
		/// </summary>
		[SugarColumn(ColumnName = "costAmount", IsNullable = true)]
		public decimal costAmount { get; set; }

		/// <summary>
		/// 设置单价
		/// </summary>
		[SugarColumn(ColumnName = "setPrice", IsNullable = true)]
		public decimal? setPrice { get; set; }

		/// <summary>
		/// Quantity carried from the set meal onto its child lines; sourceId links such a child
		/// back to its parent line.
		/// </summary>
		[SugarColumn(ColumnName = "foodPackQuantity")]
		public decimal foodPackQuantity { get; set; }

		/// <summary>
		/// 源头id(套餐父级，套餐详情父id=套餐明细id
		/// </summary>
		[SugarColumn(ColumnName = "sourceId", IsNullable = true)]
		public long sourceId { get; set; }

		/// <summary>
		/// 类型 1:菜品  2:菜品做法 3：菜品配料 4：加购菜品
		/// </summary>
		[SugarColumn(ColumnName = "itemType")]
		public int itemType { get; set; }

		/// <summary>
		/// 菜品类型 1:普通  2：套餐 3：套餐子项  4：时价 5：称重 6:公款
		///不参与套餐子项数量有几份统计
		/// </summary>
		[SugarColumn(ColumnName = "dataType")]
		public int dataType { get; set; }

		/// <summary>
		/// 打包菜品个数
		/// </summary>
		[SugarColumn(ColumnName = "itemCount")]
		public int itemCount { get; set; }

		/// <summary>
		/// 套餐类型菜品套餐为空
		/// </summary>
		[SugarColumn(ColumnName = "foodPackId", IsNullable = true)]
		public long foodPackId { get; set; }

		/// <summary>
		/// 是为打包的时候统计
		/// </summary>
		[SugarColumn(ColumnName = "foodTypeId", IsNullable = true)]
		public long foodTypeId { get; set; }

		/// <summary>
		/// 是否打包  -1 打包 1不打包
		/// </summary>
		[SugarColumn(ColumnName = "parcel", IsNullable = true)]
		public string parcel { get; set; }

		/// <summary>
		/// Display text for the chosen cooking styles; the priced rows live in the task tables.
		/// </summary>
		[SugarColumn(ColumnName = "taskTitle", IsNullable = true)]
		public string taskTitle { get; set; }

		/// <summary>
		/// Display text for the chosen add-on toppings; the priced rows live in the feed tables.
		/// </summary>
		[SugarColumn(ColumnName = "feedTitle", IsNullable = true)]
		public string feedTitle { get; set; }

		/// <summary>
		/// Free-text remark for this line, kept separately from the order-level remark.
		/// </summary>
		[SugarColumn(ColumnName = "remark", IsNullable = true)]
		public string remark { get; set; }

		/// <summary>
		/// Operator who entered the line; null when no operator is recorded.
		/// </summary>
		[SugarColumn(ColumnName = "billerId", IsNullable = true)]
		public int? billerId { get; set; }

		/// <summary>
		/// 配料成本总价
		/// </summary>
		[SugarColumn(ColumnName = "feedCostAmount", IsNullable = true)]
		public decimal feedCostAmount { get; set; }

		/// <summary>
		/// IsIgnore: filled in by queries for display and never written to the table.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string typeName { get; set; }
		/// <summary>
		/// Order number copied from the master row for display; not stored on the detail row.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string orderNo { get; set; }
		/// <summary>
		/// Set meal name filled for display; foodPackId is the stored link.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string foodPackName { get; set; }



	}
}
