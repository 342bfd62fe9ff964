using System;
using System.Collections.Generic;
using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///订单主表(handle)
    ///</summary>
	public class weldetofoodorderingmaster
	{
		/// <summary>
		/// Primary key, but not an identity column, so the caller must assign orderId before
		/// insert.
		/// </summary>
		[SugarColumn(ColumnName = "orderId", IsPrimaryKey = true)]
		public long orderId { get; set; }
		/// <summary>
		/// Desc:门店id
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "storeId")]
		public int storeId { get; set; }
		/// <summary>
		/// Desc:订单号
		/// Default:
		/// Nullable:False
		/// </summary>
		[SugarColumn(ColumnName = "orderNo")]
		public string orderNo { get; set; }

		/// <summary>
		/// 牌号
		/// </summary>
		[SugarColumn(ColumnName = "number", IsNullable = true)]
		public string number { get; set; }

		/// <summary>
		/// 点单日期
		/// </summary>
		[SugarColumn(ColumnName = "orderDate")]
		public DateTime orderDate { get; set; }

		/// <summary>
		/// Number of dish lines, which is different from sumQuantity, the total of line quantities.
		/// </summary>
		[SugarColumn(ColumnName = "foodCount")]
		public int foodCount { get; set; }

		/// <summary>
		/// 就餐人数
		/// </summary>
		[SugarColumn(ColumnName = "person")]
		public int person { get; set; }

		/// <summary>
		/// 客单量
		/// </summary>
		[SugarColumn(ColumnName = "sumQuantity")]
		public decimal sumQuantity { get; set; }

		/// <summary>
		/// 份额
		/// </summary>
		[SugarColumn(ColumnName = "sumAmount")]
		public decimal sumAmount { get; set; }

		/// <summary>
		/// 菜品价格
		/// </summary>
		[SugarColumn(ColumnName = "sumRealAmount")]
		public decimal sumRealAmount { get; set; }

		/// <summary>
		/// 做法价格
		/// </summary>
		[SugarColumn(ColumnName = "sumTaskAmount")]
		public decimal sumTaskAmount { get; set; }

		/// <summary>
		/// 配料价格
		/// </summary>
		[SugarColumn(ColumnName = "sumFeedAmount")]
		public decimal sumFeedAmount { get; set; }

		/// <summary>
		/// 优惠金额
		/// </summary>
		[SugarColumn(ColumnName = "sumDiscountAmount")]
		public decimal sumDiscountAmount { get; set; }

		/// <summary>
		/// 抹零金额
		/// </summary>
		[SugarColumn(ColumnName = "sumFloorAmount")]
		public decimal sumFloorAmount { get; set; }

		/// <summary>
		/// 招待金额
		/// </summary>
		[SugarColumn(ColumnName = "sumFreeAmount")]
		public decimal sumFreeAmount { get; set; }

		/// <summary>
		/// 优惠金额(记录分量信息，总计时会算到sumAllAmount中)
		/// </summary>
		[SugarColumn(ColumnName = "sumReduceAmount")]
		public decimal sumReduceAmount { get; set; }

		/// <summary>
		/// 赠送金额
		/// </summary>
		[SugarColumn(ColumnName = "sumPresentAmount")]
		public decimal sumPresentAmount { get; set; }

		/// <summary>
		/// 应付金额
		/// </summary>
		[SugarColumn(ColumnName = "sumAllAmount")]
		public decimal sumAllAmount { get; set; }

		/// <summary>
		/// 实际金额
		/// </summary>
		[SugarColumn(ColumnName = "sumAllAmount1")]
		public decimal sumAllAmount1 { get; set; }

		/// <summary>
		/// 电话号码
		/// </summary>
		[SugarColumn(ColumnName = "telephone", IsNullable = true)]
		public string telephone { get; set; }

		/// <summary>
		/// 点单类型 10001：堂食  10002：半成品外卖  10003：小程序外卖  10004:sf外卖 (自有体系order类型2004
		/// </summary>
		[SugarColumn(ColumnName = "ordertype", IsNullable = true)]
		public int? ordertype { get; set; }

		/// <summary>
		/// 饭店桌台id
		/// </summary>
		[SugarColumn(ColumnName = "deskId", IsNullable = true)]
		public long deskId { get; set; }

		/// <summary>
		/// 菜品分类id
		/// </summary>
		[SugarColumn(ColumnName = "classId", IsNullable = true)]
		public long classId { get; set; }

		/// <summary>
		/// 点单用户id
		/// </summary>
		[SugarColumn(ColumnName = "userId", IsNullable = true)]
		public long? userId { get; set; }

		/// <summary>
		/// 0未结账 1已结算，2挂账
		/// </summary>
		[SugarColumn(ColumnName = "payStatus", IsNullable = false)]
		public int payStatus { get; set; }

		/// <summary>
		/// Non-nullable order state, separate from payStatus; only the integer is defined here.
		/// </summary>
		[SugarColumn(ColumnName = "status", IsNullable = false)]
		public int status { get; set; }

		/// <summary>
		/// 后台操作员id
		/// </summary>
		[SugarColumn(ColumnName = "sysUserId", IsNullable = true)]
		public int? sysUserId { get; set; }

		/// <summary>
		/// Row creation time; orderDate carries the business date used for the order.
		/// </summary>
		[SugarColumn(ColumnName = "createTime")]
		public DateTime createTime { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		[SugarColumn(ColumnName = "remark", IsNullable = true)]
		public string remark { get; set; }

		/// <summary>
		/// 餐厅名称
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string deskName { get; set; }

		/// <summary>
		/// 会员信息
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public weldetouser member { get; set; }

		/// <summary>
		/// Sold-out dishes found while checking this order, returned in memory only and never
		/// persisted.
		/// </summary>
		[SugarColumn(IsNullable = true, IsIgnore = true)]
		public List<weldetofoodsoldout> soldList { get; set; }

		/// <summary>
		/// 门店名称
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string storeName { get; set; }
    }
}
