using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// 优惠券领取记录表
    /// </summary>
    public class weldetofoodcouponuser
    {
        /// <summary>
        /// Desc:序号
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "序号", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:总店Id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "总店Id")]
        public int corpId { get; set; }

        /// <summary>
        /// Desc:门店id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "门店id")]
        public int storeId { get; set; }

        /// <summary>
        /// Desc:绑定会员Id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "绑定会员Id", IsNullable = true)]
        public long userId { get; set; }

        /// <summary>
        /// Desc:优惠卷Id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "优惠卷Id")]
        public long couponId { get; set; }

        /// <summary>
        /// Desc:发放时间
        /// Default:
        /// Nullable:False
        /// </summary> 
        [SugarColumn(ColumnDescription = "发放时间", SerializeDateTimeFormat = "yyyy-MM-dd", IsNullable = true)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// Desc:使用状态
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "使用状态")]
        public int status { get; set; }

        /// <summary>
        /// Desc:备注
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(Length = 50, ColumnDescription = "备注", IsNullable = true)]
        public string remark { get; set; }

        /// <summary>
        /// Desc:微信用户id
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "微信用户id", IsNullable = true)]
        public int userWxId { get; set; }

        /// <summary>
        /// Desc:优惠券码
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "优惠券码", Length = 20)]
        public string couponCode { get; set; }

        /// <summary>
        /// Desc:创建人id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "创建人id")]
        public int createUserId { get; set; }

        /// <summary>
        /// Desc:使用时间
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "使用时间", IsNullable = true)]
        public DateTime? useTime { get; set; }

        /// <summary>
        /// Desc:使用密码
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(Length = 16, ColumnDescription = "使用密码", IsNullable = true)]
        public string password { get; set; }

        /// <summary>
        /// Desc:发放时间
        /// Default:
        /// Nullable:True
        /// </summary> 
        [SugarColumn(ColumnDescription = "发放时间", SerializeDateTimeFormat = "yyyy-MM-dd", IsNullable = true)]
        public DateTime? distributionDate { get; set; }


        /// <summary>
        /// Desc:领取时间
        /// Default:
        /// Nullable:True
        /// </summary> 
        [SugarColumn(ColumnDescription = "领取时间", SerializeDateTimeFormat = "yyyy-MM-dd", IsNullable = true)]
        public DateTime? collectionTime { get; set; }

        /// <summary>
        /// 优惠券领取起始时间
        /// </summary>
        [SugarColumn(ColumnDescription = "开始领取时间", SerializeDateTimeFormat = "yyyy-MM-dd", IsNullable = true)]
        public DateTime? collectionStartDate { get; set; }

        /// <summary>
        /// 优惠券领取截止时间
        /// </summary>
        [SugarColumn(ColumnDescription = "结束领取时间", SerializeDateTimeFormat = "yyyy-MM-dd", IsNullable = true)]
        public DateTime? collectionEndDate { get; set; }

        /// <summary>
        /// 优惠券名称
        /// </summary>
        [SugarColumn(ColumnDescription = "优惠券名称",IsIgnore = true)]
        public string couponName { get; set; }

        /// <summary>
        /// 优惠券类型 （1.代金券 ;2.商品兑换券;3.折扣券)
        /// </summary>
        [SugarColumn(ColumnDescription = "优惠券类型 （1.代金券 ;2.商品兑换券;3.折扣券)", IsIgnore = true)]
        public int? typeId { get; set; }

        /// <summary>
        /// 券面值
        /// </summary>
        [SugarColumn(ColumnDescription = "卷面值", IsIgnore = true)]
        public decimal? parValue { get; set; }

        /// <summary>
        /// 使用有效期类型(0.自定义日期；1.相对有效期)
        /// </summary>
        [SugarColumn(ColumnDescription = "使用有效期类型(0.自定义日期；1.相对有效期)", IsIgnore = true)]
        public int? validityType { get; set; }

        /// <summary>
        /// 优惠券开始有效期
        /// </summary>
        [SugarColumn(ColumnDescription = "优惠券开始有效期", IsIgnore = true)]
        public DateTime? startDate { get; set; }

        /// <summary>
        /// 优惠券结束有效期
        /// </summary>
        [SugarColumn(ColumnDescription = "优惠券结束有效期", IsIgnore = true)]
        public DateTime? endDate { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        [SugarColumn(ColumnDescription = "会员名称", IsIgnore = true)]
        public string userName { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [SugarColumn(ColumnDescription = "会员卡号", IsIgnore = true)]
        public string number { get; set; }

        /// <summary>
        /// 有效天数
        /// </summary>
        [SugarColumn(ColumnDescription = "有效天数", IsIgnore = true)]
        public int? validDay { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        [SugarColumn(ColumnDescription = "分类名称", IsIgnore = true)]
        public string typeName { get; set; }

        /// <summary>
        /// 优惠券说明
        /// </summary>
        [SugarColumn(ColumnDescription = "优惠券说明", IsIgnore = true)]
        public string description { get; set; }
    }
}
