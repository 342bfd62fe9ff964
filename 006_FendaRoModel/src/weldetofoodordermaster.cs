/*
 * Maps the header row of a finished order for SqlSugar. Members with a ColumnName, and members
 * with no SugarColumn attribute, are stored; members marked IsIgnore are never read or written.
 * Several members have initializers, so a new instance starts with empty moreName and sPresent,
 * zero modifyTime, sourceType and takeOutStatus, and isPresent set to false rather than unset.
 */
using System;
using SqlSugar;

namespace FendaRo.Model
{
	#region base

	/// <summary>
	/// Completed order header. Column names match weldetofoodorderingmaster so a finished order can
	/// be copied across, with cost, upload, print, credit and write-off fields added.
	/// </summary>
	public class weldetofoodordermaster
	{
		/// <summary>
		/// Starts as an empty string instead of null, so it can be concatenated or measured on a
		/// new instance without a null check.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string moreName { get; set; } = "";

		[SugarColumn(IsIgnore = true)]
		public string deskName { get; set; }

		[SugarColumn(IsIgnore = true)]
		public string sysUserNumber { get; set; }
		[SugarColumn(IsIgnore = true)]
		public string sysUserName { get; set; }


		/// <summary>
		/// Not mapped and has no initializer, so it stays null unless code attaches a member.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public weldetouser member { get; set; }

		[SugarColumn(IsIgnore = true)]
		public string dayseq { get; set; }
		/// <summary>
		/// Not stored. Like xyxBalance below, it holds 0 until code assigns a value.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public decimal amountReceivable { get; set; }
		[SugarColumn(IsIgnore = true)]
		public decimal xyxBalance { get; set; }


		/// <summary>
		/// A primary key without IsIdentity, so the caller must supply the id before insert. A
		/// value that already exists will clash with that row.
		/// </summary>
		[SugarColumn(ColumnName = "orderId", IsPrimaryKey = true)]
		public long orderId { get; set; }

		[SugarColumn(ColumnName = "orderNo", IsNullable = true)]
		public string orderNo { get; set; }

		[SugarColumn(ColumnName = "number", IsNullable = true)]
		public string number { get; set; }

		[SugarColumn(ColumnName = "orderDate")]
		public DateTime orderDate { get; set; }

		[SugarColumn(ColumnName = "storeId")]
		public int storeId { get; set; }

		/// <summary>
		/// Stored here, whereas weldetofoodorderingmaster marks storeName IsIgnore, so the name has
		/// to be filled in from elsewhere before this row is saved.
		/// </summary>
		[SugarColumn(ColumnName = "storeName")]
		public string storeName { get; set; }

		/// <summary>
		/// weldetofoodorderingmaster has no field with this name, so it is set separately.
		/// </summary>
		[SugarColumn(ColumnName = "corpId")]
		public int corpId { get; set; }

		[SugarColumn(ColumnName = "person")]
		public int person { get; set; }

		[SugarColumn(ColumnName = "classId",IsNullable = true)]
		public long classId { get; set; }

		[SugarColumn(ColumnName = "sumQuantity")]
		public decimal sumQuantity { get; set; }

		[SugarColumn(ColumnName = "sumAmount")]
		public decimal sumAmount { get; set; }

		[SugarColumn(ColumnName = "sumRealAmount")]
		public decimal sumRealAmount { get; set; }

		[SugarColumn(ColumnName = "sumTaskAmount")]
		public decimal sumTaskAmount { get; set; }

		[SugarColumn(ColumnName = "sumFeedAmount")]
		public decimal sumFeedAmount { get; set; }

		[SugarColumn(ColumnName = "sumFreeAmount")]
		public decimal sumFreeAmount { get; set; }

		[SugarColumn(ColumnName = "sumReduceAmount")]
		public decimal sumReduceAmount { get; set; }
		[SugarColumn(ColumnName = "sumPresentAmount")]
		public decimal sumPresentAmount { get; set; }

		[SugarColumn(ColumnName = "sumDiscountAmount")]
		public decimal sumDiscountAmount { get; set; }

		[SugarColumn(ColumnName = "sumFloorAmount")]
		public decimal sumFloorAmount { get; set; }

		[SugarColumn(ColumnName = "sumAllAmount")]
		public decimal sumAllAmount { get; set; }

		[SugarColumn(ColumnName = "sumAllAmount1")]
		public decimal sumAllAmount1 { get; set; }

		[SugarColumn(ColumnName = "changeAmount")]
		public decimal changeAmount { get; set; }

		[SugarColumn(ColumnName = "telephone", IsNullable = true)]
		public string telephone { get; set; }

		/// <summary>
		/// A plain int here, while weldetofoodorderingmaster declares ordertype as int?, so copying
		/// a null across needs a chosen default.
		/// </summary>
		[SugarColumn(ColumnName = "ordertype")]
		public int ordertype { get; set; }

		/// <summary>
		/// Not nullable here, unlike the deskId column in weldetofoodorderingmaster, which is
		/// marked IsNullable.
		/// </summary>
		[SugarColumn(ColumnName = "deskId")]
		public long deskId { get; set; }

		[SugarColumn(ColumnName = "userId", IsNullable = true)]
		public long? userId { get; set; }
		[SugarColumn(ColumnName = "userPoint", IsNullable = true)]
		public int? userPoint { get; set; }

		[SugarColumn(ColumnName = "payStatus")]
		public int payStatus { get; set; }
		[SugarColumn(ColumnName = "status")]
		public int status { get; set; }
		[SugarColumn(ColumnName = "sysUserId", IsNullable = true)]
		public int? sysUserId { get; set; }

		/// <summary>
		/// 下单时间
		/// </summary>
		[SugarColumn(ColumnName = "createTime")]
		public DateTime createTime { get; set; }

		/// <summary>
		/// 修改时间
		/// </summary>
		[SugarColumn(ColumnDescription = "修改时间")]
		public long modifyTime { get; set; } = 0;





		/// <summary>
		/// Nullable, so three states can be read back: true, false, and null for a row where the
		/// column was never set.
		/// </summary>
		[SugarColumn(ColumnName = "isUpload", IsNullable = true)]
		public bool? isUpload { get; set; }

		[SugarColumn(ColumnName = "remark", IsNullable = true)]
		public string remark { get; set; }

		/// <summary>
		/// These three have no SugarColumn attribute, so SqlSugar maps each one by its property
		/// name and stores it as a column of the same name.
		/// </summary>
		public decimal sumCostAmount { get; set; }
		public decimal sumFeedCostAmount { get; set; }
		public decimal sumAllCostAmount { get; set; }

		[SugarColumn(ColumnName = "isPrint",IsNullable = true)]
		public bool? isPrint { get; set; }

		[SugarColumn(ColumnName = "isCredit", IsNullable = true)]
		public bool? isCredit { get; set; }

		/// <summary>
		/// 核销状态
		/// </summary>
		[SugarColumn(ColumnName = "writtenOff", IsNullable = true)]
		public bool? writtenOff { get; set; }

		/// <summary>
		/// 核销计算时间
		/// </summary>
		[SugarColumn(ColumnName = "writtenOffTime", IsNullable = true)]
		public DateTime? writtenOffTime { get; set; }

		/// <summary>
		/// Not stored, and initialized to an empty string, so it is never null on a new instance.
		/// </summary>
		[SugarColumn(IsIgnore = true)]
		public string sPresent { get; set; } = "";

		[SugarColumn(IsIgnore = true)]
		public bool isPresent { get; set; } = false;

		/// <summary>
		/// 来源方式
		/// </summary>
		[SugarColumn(ColumnName = "sourceType")]
		public int sourceType { get; set; } = 0;

		/// <summary>
		/// 取单排队状态：0-未取单（还未制作成功）， 1-已制作（等待提醒拿餐）， 2-已取单（已拿走）
		/// </summary>
		public int takeOutStatus { get; set; } = 0;


	}
	#endregion
}
