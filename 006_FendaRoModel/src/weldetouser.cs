using System;
using SqlSugar;

namespace FendaRo.Model
{
	/// <summary>
    /// 用户基础信息表
    /// </summary>
    public class weldetouser
	{
		/// <summary>
		/// With no SugarTable attribute, SqlSugar maps this class to a table named weldetouser, and
		/// renaming the class points it at another table. Every stored property names its column
		/// explicitly except enableCredit, creditLimit and creditAmount, whose columns take the
		/// property names. Renaming any of those three renames its column.
		/// </summary>
		[SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
		public Int64 id { get; set; }

		[SugarColumn(ColumnName = "userName", IsNullable = true)]
		public string userName { get; set; }

		[SugarColumn(ColumnName = "staffId", IsNullable = false)]
		public int? staffId { get; set; }

		[SugarColumn(ColumnName = "creatorId", IsNullable = true)]
		public Int64? creatorId { get; set; }

        /// <summary>
		/// 系统用户ID
		/// </summary>
		[SugarColumn(ColumnName = "sysUserId", IsNullable = false)]
		public Int64? sysUserId { get; set; }

		[SugarColumn(ColumnName = "passWord", IsNullable = true)]
		public string passWord { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
		[SugarColumn(ColumnName = "mobile", IsNullable = true)]
		public string mobile { get; set; }

		[SugarColumn(ColumnName = "sex", IsNullable = false)]
		public int? sex { get; set; }

		[SugarColumn(ColumnName = "birthday", IsNullable = true)]
		public DateTime? birthday { get; set; }

		[SugarColumn(ColumnName = "avatarImage", IsNullable = true)]
		public string avatarImage { get; set; }

		[SugarColumn(ColumnName = "nickName", IsNullable = true)]
		public string nickName { get; set; }

        /// <summary>
        /// 现余额
        /// </summary>
        [SugarColumn(ColumnName = "balance")]
        public decimal balance { get; set; }

        /// <summary>
        /// 赠送余额
        /// </summary>
        [SugarColumn(ColumnName = "giftBalance", IsNullable = false)]
        public decimal? giftBalance { get; set; }

        /// <summary>
        /// 现积分
        /// </summary>
        [SugarColumn(ColumnName = "point", IsNullable = false)]
        public int? point { get; set; }

		/// <summary>
        /// 会员等级
        /// </summary>
		[SugarColumn(ColumnName = "grade", IsNullable = false)]
		public Int64? grade { get; set; }

		[SugarColumn(ColumnName = "createTime", IsNullable = false)]
		public DateTime? createTime { get; set; }

		/// <summary>
		/// Raw SQL and string-built queries must use this column name exactly as written here.
		/// </summary>
		[SugarColumn(ColumnName = "updataTime", IsNullable = true)]
		public DateTime? updataTime { get; set; }

		[SugarColumn(ColumnName = "status", IsNullable = true)]
		public int? status { get; set; }

		[SugarColumn(ColumnName = "parentId", IsNullable = false)]
		public Int64 parentId { get; set; }

		/// <summary>
        /// 会员标识。 0会员 ；1店员
        /// </summary>
		[SugarColumn(ColumnName = "userWx", IsNullable = false)]
		public int userWx { get; set; }

		[SugarColumn(ColumnName = "isDelete", IsNullable = false)]
		public bool isDelete { get; set; }

        /// <summary>
        /// 餐台数量
        /// </summary>
        [SugarColumn(ColumnName = "quantity", IsNullable = false)]
        public int? quantity { get; set; }
        /// <summary>
        /// 分店ID
        /// </summary>
        [SugarColumn(ColumnName = "storeId", IsNullable = false)]
        [SplitField]
		public int? storeId { get; set; }

		/// <summary>
        /// 投放渠道【0：普通门店；1美团外卖；2，饿了么】 为-1默认不限制
        /// </summary>
		[SugarColumn(ColumnName = "corpId", IsNullable = false)]
		public int corpId { get; set; }

        [SugarColumn(ColumnName = "userCategoryId", IsNullable = false)]
        public Int64? userCategoryId { get; set; }

        /// <summary>
        /// 开通来源
        /// </summary>
        [SugarColumn(ColumnName = "source", IsNullable = true)]
		public int? source { get; set; }

		/// <summary>
        /// 退出分享
        /// </summary>
		[SugarColumn(ColumnName = "shareFlag", IsNullable = true)]
		public bool? shareFlag { get; set; }

		/// <summary>
        /// 最新同步时间戳
        /// </summary>
		[SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
		public long? modifyTime { get; set; }

        /// <summary>
        /// 会员开始日期
        /// </summary>
        [SugarColumn(ColumnName = "starDate", IsNullable = true)]
        public DateTime? starDate { get; set; }

        /// <summary>
        /// 会员结束日期
        /// </summary>
        [SugarColumn(ColumnName = "endDate", IsNullable = true)]
        public DateTime? endDate { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [SugarColumn(ColumnName = "number", IsNullable = true)]
        public string number { get; set; }

        /// <summary>
        /// 可赊账
        /// </summary>
        [SugarColumn(ColumnDescription = "可赊账")]
        public bool enableCredit { get; set; }

        /// <summary>
        /// 赊账额度
        /// </summary>
        [SugarColumn(ColumnDescription = "赊账额度", DecimalDigits = 2)]
        public decimal creditLimit { get; set; }

        /// <summary>
        /// 赊账未核算金额
        /// </summary>
        [SugarColumn(ColumnDescription = "赊账未核算金额", DecimalDigits = 2)]
        public decimal creditAmount { get; set; }

        /// <summary>
        /// From here to the end of the class every property is ignored by SqlSugar. None of them is
        /// ever saved, and after a plain query the ints and decimals read 0 and the strings null.
        /// Callers have to fill them after loading.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int type { get; set; }

        [SugarColumn(IsIgnore = true)]
        public int childNum { get; set; }

        [SugarColumn(IsIgnore = true)]
        public string parentNickName { get; set; }

        [SugarColumn(IsIgnore = true)]
        public string staffName { get; set; }

        [SugarColumn(IsIgnore = true)]
        public string storeName { get; set; }

        [SugarColumn(IsIgnore = true)]
        public string gradeName { get; set; }

        [SugarColumn(IsIgnore = true)]
        public int totalPoint { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal totalConsume { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal discountValue { get; set; }
        [SugarColumn(IsIgnore = true)]
        public int discountType { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string userNumber { get; set; }

        [SugarColumn(IsIgnore = true)]
        public int currentPoint { get; set; }

        [SugarColumn(IsIgnore = true)]
        public decimal rechargeBalance { get; set; }

        /// <summary>
        /// 信用额 （ 可欠款 ）
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal creditMoney { get; set; }
    }

    /// <summary>
    /// Unlike the other classes in this file, this one names its table explicitly. type takes the
    /// codes listed on it. A revoked payment shows in payStatus 2 and a refunded record in status
    /// 2, which are separate from type, so checks for a still-valid movement have to read both
    /// fields.
    /// </summary>
    [SugarTable("weldetouserbalance", TableDescription = "用户余额表")]
    public class weldetouserbalance
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public Int64 id { get; set; }
        [SugarColumn(ColumnName = "orderId", IsNullable = true)]
        public string orderId { get; set; }

        [SugarColumn(ColumnName = "userId")]
        public Int64 userId { get; set; }

        /// <summary>
        /// 1.自动充值;4.储值卡支付;5.联合卡支付;8.储值卡退款;9联合卡退款
        ///22.会员开储值卡支付方式付款;23.会员开联合卡支付方式付款;24会员加储值卡支付方式付款
        ///21.会员转储值;31.会员调储值;32.会员转积分;
        ///50.个性奖励收入;55.预制卡现金发放
        ///51.领导奖励收入;60.补单发放;61.整机培训费用;62.微信软件培训费
        /// </summary>
        [SugarColumn(ColumnName = "type")]
        public int type { get; set; }

        /// <summary>
        /// 分店ID
        /// </summary>
        [SugarColumn(ColumnName = "storeId")]
        public int storeId { get; set; }
        /// <summary>
        /// 使用金额
        /// </summary>
        [SugarColumn(ColumnName = "money", DecimalDigits = 2)]
        public decimal money { get; set; }

        /// <summary>
        /// The gift part of each movement is kept apart from money, just as weldetouser keeps
        /// giftBalance apart from balance. Adding the two pots together would lose that split.
        /// </summary>
        [SugarColumn(ColumnName = "giftAmount", DecimalDigits = 2)]
        public decimal giftAmount { get; set; }

        [SugarColumn(ColumnName = "balance", DecimalDigits = 2)]
        public decimal balance { get; set; }

        [SugarColumn(ColumnName = "giftBalance", DecimalDigits = 2)]
        public decimal giftBalance { get; set; }
        [SugarColumn(ColumnName = "sourceId", IsNullable = true)]
        public Int64 sourceId { get; set; }

        [SugarColumn(ColumnName = "classId", IsNullable = true)]
        public Int64 classId { get; set; }

        [SugarColumn(ColumnName = "memo", IsNullable = true)]
        public string memo { get; set; }

        [SugarColumn(ColumnName = "createTime")]
        public DateTime createTime { get; set; }

        /// <summary>
        /// 投放渠道【0 = 普通门店，1 = 美团外卖，2 = 饿了么】
        /// </summary>
        [SugarColumn(ColumnName = "corpId")]
        public int corpId { get; set; }

        [SugarColumn(ColumnName = "cardItemId")]
        public int cardItemId { get; set; }

        [SugarColumn(ColumnName = "quantity")]
        public int quantity { get; set; }

        [SugarColumn(ColumnName = "balanceQuantity")]
        public int balanceQuantity { get; set; }
        /// <summary>
        /// 系统用户ID
        /// </summary>
        [SugarColumn(ColumnName = "sysUserId")]
        public int sysUserId { get; set; }

        /// <summary>
        /// 代客储值支付方式ID
        /// </summary>
        [SugarColumn(ColumnName = "paymentId")]
        public int paymentId { get; set; }

        /// <summary>
        /// 储值支付方式名称
        /// </summary>
        [SugarColumn(ColumnName = "paymentCode")]
        public string paymentCode { get; set; }

        /// <summary>
        /// 支付时间
        /// </summary>
        [SugarColumn(ColumnName = "paymentTime")]
        public DateTime paymentTime { get; set; }

        /// <summary>
        /// 储值支付状态【1：正常；2，撤销】
        /// </summary>
        [SugarColumn(ColumnName = "payStatus")]
        public int payStatus { get; set; }

        /// <summary>
        /// 记录状态【1：正常；2，已退款】
        /// </summary>
        [SugarColumn(ColumnName = "status")]
        public int status { get; set; }

        /// <summary>
        /// These display fields are ignored by SqlSugar: they are never written, and a plain query
        /// leaves them empty or 0.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string refundOpr { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string payName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal realAmount { get; set; }
        [SugarColumn(IsIgnore = true)]
        public string sysUserName { get; set; }
        [SugarColumn(IsIgnore = true)]
        public long grade { get; set; }

    }

    /// <summary>
    /// 用户类别
    /// </summary>
    public class weldetousercategory
	{
		/// <summary>
		/// With no SugarTable attribute, this class maps to a table of its own name. Lists order
		/// sort from high to low, so a category with sort 10 comes before one with sort 2.
		/// </summary>
		[SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
		public Int64 id { get; set; }

		[SugarColumn(ColumnName = "corpId")]
		public int corpId { get; set; }

		[SugarColumn(ColumnName = "storeId", IsNullable = true)]
		public int? storeId { get; set; }

		[SugarColumn(ColumnName = "name")]
		public string name { get; set; }

		[SugarColumn(ColumnName = "createTime", IsNullable = true)]
		public DateTime? createTime { get; set; }

		[SugarColumn(ColumnName = "sharingCode", IsNullable = true)]
		public string sharingCode { get; set; }

		/// <summary>
        /// 排序 数值越大 越靠前
        /// </summary>
		[SugarColumn(ColumnName = "sort", IsNullable = true)]
		public int sort { get; set; } = 0;

		/// <summary>
        /// 背景图
        /// </summary>
		[SugarColumn(ColumnName = "imageUrl", IsNullable = true)]
		public string imageUrl { get; set; } = "";

		/// <summary>
        /// 是否显示
        /// </summary>
		[SugarColumn(ColumnName = "isShow", IsNullable = true)]
		public bool isShow { get; set; } = true;

		/// <summary>
        /// 0不删 1删
        /// </summary>
		[SugarColumn(ColumnName = "isDelete", IsNullable = true)]
		public bool isDelete { get; set; } = false;

		[SugarColumn(ColumnName = "modifyTime")]
		public long modifyTime { get; set; } = 0;

		/// <summary>
		/// Both start as true, so a category built in code has them on unless they are cleared
		/// before saving.
		/// </summary>
		[SugarColumn(ColumnName = "isDeposit")]
		public bool isDeposit { get; set; } = true;
		[SugarColumn(ColumnName = "isIntegral")]
		public bool isIntegral { get; set; } = true;
	}

    /// <summary>
    /// 充值规则
    /// </summary>
    public class weldetouserdepositrules
    {
        /// <summary>
        /// This class also has no SugarTable attribute, so its table name follows the class name. A
        /// corpId of -1 lifts the channel restriction, while 0, 1 and 2 pick one channel.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public Int64 id { get; set; }
        /// <summary>
        /// 投放渠道【0：普通门店；1美团外卖；2，饿了么】 为-1默认不限制
        /// </summary>
        [SugarColumn(ColumnName = "corpId")]
        public int corpId { get; set; }
        /// <summary>
        /// SplitField marks the property whose value SqlSugar uses to pick the physical table when
        /// splitting is enabled for the entity, as on weldetouser.storeId. Changing a stored row's
        /// storeId therefore does not move the row.
        /// </summary>
        [SugarColumn(ColumnName = "storeId")]
        [SplitField]
        public int storeId { get; set; }

        /// <summary>
        /// 充值类别【1：储值卡；2：(作废)会员费；3：优惠券】
        /// </summary>
        [SugarColumn(ColumnName = "depositType")]
        public int depositType { get; set; }

        /// <summary>
        /// 充值金额 多少钱 储值卡专用
        /// </summary>
        [SugarColumn(ColumnName = "depositMoney")]
        public decimal depositMoney { get; set; }

        /// <summary>
        /// 赠送金额 送多少钱  储值卡专用 
        /// </summary>
        [SugarColumn(ColumnName = "giveMoney")]
        public decimal giveMoney { get; set; }

        /// <summary>
        /// 赠送积分  送多少积分 
        /// </summary>
        [SugarColumn(ColumnName = "giveIntegral")]
        public int giveIntegral { get; set; }

        /// <summary>
        /// 上级奖励积分  会员返积分  会员必填
        /// </summary>
        [SugarColumn(ColumnName = "upGiveIntegral")]
        public int upGiveIntegral { get; set; }

        /// <summary>
        /// 二级会员奖励积分  发展上级推广员奖励 会员必填
        /// </summary>
        [SugarColumn(ColumnName = "twoUpGiveIntegral")]
        public int twoUpGiveIntegral { get; set; }

        /// <summary>
        /// 充值规则状态【0：禁用；1，启用】
        /// 禁用，不可再使用的充值规则
        /// </summary>
        [SugarColumn(ColumnName = "depositRuleStatus")]
        public int depositRuleStatus { get; set; }

        [SugarColumn(ColumnName = "isAccumulation")]
        public int isAccumulation { get; set; }

        /// <summary>
        /// 开始时间
        /// 开始日期 ，为空代表不限制 会员卡专用
        /// </summary>
        [SugarColumn(ColumnName = "startTime", IsNullable = false)]
        public DateTime? startTime { get; set; }

        /// <summary>
        /// 结束时间
        /// 结束日期 ，为空代表不限制 会员卡专用
        /// </summary>
        [SugarColumn(ColumnName = "endTime", IsNullable = true)]
        public DateTime? endTime { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool isDelete { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime? createTime { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        [SugarColumn(ColumnName = "remark", IsNullable = true)]
        public string remark { get; set; }
        /// <summary>
        /// 充值赠送的优惠券id
        /// </summary>
        [SugarColumn(ColumnName = "couponId", IsNullable = true)]
        public long? couponId { get; set; }
        /// <summary>
        /// 充值赠送的优惠券数量
        /// </summary>
        [SugarColumn(ColumnName = "couponCount", IsNullable = true)]
        public int? couponCount { get; set; }
        /// <summary>
        /// 用户类型标识
        /// </summary>
        [SugarColumn(ColumnName = "userCategoryId", IsNullable = true)]
        public long? userCategoryId { get; set; }
        /// <summary>
        /// 最新同步时间戳
        /// </summary>
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long modifyTime { get; set; } = 0;

        /// <summary>
        /// With no ColumnName, the column takes the property name. A rule built in code starts with
        /// an empty string here, not null.
        /// </summary>
        [SugarColumn(ColumnDescription = "限制参与充值活动的用户等级对象", IsNullable = true)]
        public string userGrades { get; set; } = string.Empty;

    }
}
