using System;
using SqlSugar;

namespace FendaRo.Model
{
	///<summary>
	///点菜订单配料表
	///</summary>
	public class weldetofoodorderingfeed
	{

		/// <summary>
		/// Desc:主键自增id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
		public long id { get; set; }
		/// <summary>
		/// Desc:点菜订单表id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "orderId")]
		public long orderId { get; set; }
		/// <summary>
		/// Desc:点菜订单明细id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "detailId")]
		public long detailId { get; set; }
		/// <summary>
		/// Desc:此菜子项所属套餐库存id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "stockId")]
		public int stockId { get; set; }
		/// <summary>
		/// Desc:配料子项id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "feedId")]
		public long feedId { get; set; }
		/// <summary>
		/// Desc:数量
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "quantity")]
		public int quantity { get; set; }
		/// <summary>
		/// Desc:价格
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "feedPrice")]
		public decimal feedPrice { get; set; }
	}
}
