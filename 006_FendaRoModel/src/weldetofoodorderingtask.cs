using System;
using SqlSugar;

namespace FendaRo.Model
{
	///<summary>
	///菜品点击做法信息
	///</summary>
	public class weldetofoodorderingtask
	{

		/// <summary>
		/// Desc:主键id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
		public long id { get; set; }
		/// <summary>
		/// Desc:点菜表id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "orderId")]
		public long orderId { get; set; }
		/// <summary>
		/// Desc:菜品点菜明细id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "detailId")]
		public long detailId { get; set; }

		/// <summary>
		/// Desc:做法子项id
		/// Default:
		/// Nullable:True
		/// </summary>
		[SugarColumn(ColumnName = "tastId",IsNullable =true)]
		public long tastId { get; set; }
		/// <summary>
		/// Desc:数量
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "quantity")]
		public int quantity { get; set; }
		/// <summary>
		/// Pricing mode for the cooking style, stored as an integer; taskPrice is the amount it
		/// contributes.
		/// </summary>
		[SugarColumn(ColumnName = "addPriceWay")]
		public int addPriceWay { get; set; }
		/// <summary>
		/// Price of the cooking style per unit; multiply by quantity for the line's share of
		/// taskAmount.
		/// </summary>
		[SugarColumn(ColumnName = "taskPrice")]
		public decimal taskPrice { get; set; }
	}
}
