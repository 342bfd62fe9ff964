/*
 * Maps one payment record of an order for SqlSugar. Stored columns hold the payment method,
 * amounts, response code and write-off fields. Members marked IsIgnore carry the display name,
 * store and corp ids, change and coupons, which exist only in memory.
 */
using System.Collections.Generic;
using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///订单支付流水
    ///</summary>
	public class weldetofoodorderpayment
	{
		/// <summary>
		/// Not an identity column, so the caller must assign a unique id before insert.
		/// </summary>
		[SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
		public long id { get; set; }

		[SugarColumn(ColumnName = "orderId", IsNullable = true)]
		public long orderId { get; set; }

		[SugarColumn(ColumnName = "paymentId", IsNullable = true)]
		public int paymentId { get; set; }
		[SugarColumn(ColumnName = "paymentCode", IsNullable = true)]
		public string paymentCode { get; set; }

		[SugarColumn(ColumnName = "responseCode", IsNullable = true)]
		public string responseCode { get; set; }

		[SugarColumn(ColumnName = "payAmount", IsNullable = true)]
		public decimal payAmount { get; set; }
		[SugarColumn(ColumnName = "takeAmount")]
		public decimal takeAmount { get; set; }

		// 核销支付
		/// <summary>
		/// 核销方式
		/// </summary>
		[SugarColumn(ColumnDescription = "核销方式")]
		public int? writtenOffPId { get; set; }

		/// <summary>
		/// 核销code或其他业务字段
		/// </summary>
		[SugarColumn(ColumnDescription = "核销编码")]
		public string writtenOffPCode { get; set; }

		/// <summary>
		/// 返回码
		/// </summary>
		[SugarColumn(ColumnDescription = "核销返回码")]
		public string writtenOffPResCode { get; set; }

		[SugarColumn(IsIgnore = true)]
		public string payName { get; set; }

		[SugarColumn(IsIgnore = true)]
		public string btnTitle { get; set; }

		[SugarColumn(IsIgnore = true)]
		public int status { get; set; }

		[SugarColumn(IsIgnore = true)]
		public int corpId { get; set; }

		[SugarColumn(IsIgnore = true)]
		public int storeId { get; set; }

		/// <summary>
		/// 找零金额
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public decimal getBackAmount { get; set; }

		/// <summary>
		/// Not stored and has no initializer, so the list stays null until code assigns one.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public List<weldetofoodcouponuser> couponList { get; set; }

		// 会员卡支付类型支付项目描述
		[SugarColumn(IsIgnore = true)]
		public string goods { get; set; }

		/// <summary>
		/// Not stored, and kept apart from the stored paymentCode column. It starts as an empty
		/// string, never null.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string payCode { get; set; } = "";
	}
}
