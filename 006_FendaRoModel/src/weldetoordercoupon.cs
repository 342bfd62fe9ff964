using System;
using SqlSugar;
namespace FendaRo.Model
{
    //外卖优惠券定义模型

    public class CouponModel
    {
        /// <summary>
        /// The coupon definition; it may be null if the caller has not set it.
        /// </summary>
        public weldetofoodcoupon couponInfo { get; set; }
        /// <summary>
        /// The user's holding of the coupon; it may be null if the caller has not set it.
        /// </summary>
        public weldetofoodcouponuser couponUser { get; set; }
    }

    /// <summary>
    /// 优惠券表
    /// </summary>
    public class weldetofoodcoupon
    {
        /// <summary>
        /// 订单优惠券构造
        /// </summary>
        public weldetofoodcoupon()
        {

        }


        /// <summary>
        /// desc:序号
        /// default:0
        /// nullable:False
        /// </summary>    
        [SugarColumn(ColumnDescription = "序号",IsPrimaryKey =true)]
        public long id { get; set; }
        /// <summary>
        /// desc:品牌id
        /// default:0
        /// nullable:False
        /// </summary>    
        [SugarColumn(ColumnDescription = "品牌id")]
        public int corpId { get; set; }
        /// <summary>
        /// desc:门店id
        /// default:0
        /// nullable:False
        /// </summary>   
        [SugarColumn(ColumnDescription = "门店id")]

        [SplitField]
        public int storeId { get; set; }
        /// <summary>
        /// desc:优惠券名称
        /// default:0
        /// nullable:False
        /// </summary>   
        [SugarColumn(ColumnDescription = "优惠券名称", Length = 30)]
        public string name { get; set; }

        /// <summary>
        /// desc:优惠券类型 （1.代金券 ;2.商品兑换券;3.折扣券)
        /// default:0
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "优惠券类型 （1.代金券 ;2.商品兑换券;3.折扣券)", IsNullable = true)]
        public int? typeId { get; set; }
        /// <summary>
        /// desc:卷面值
        /// default:0
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "卷面值", IsNullable = true)]
        public decimal? parValue { get; set; }


        /// <summary>
        /// desc:使用有效期类型(0.自定义日期；1.相对有效期)
        /// default:0
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "使用有效期类型(0.自定义日期；1.相对有效期)", IsNullable = true)]
        public int? validityType { get; set; }
        /// <summary>
        /// desc:优惠券开始有效期
        /// default:0
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "优惠券开始有效期", IsNullable = true)]
        public DateTime? startDate { get; set; }


        /// <summary>
        /// desc:优惠券结束有效期 
        /// default:0
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "优惠券结束有效期", IsNullable = true)]
        public DateTime? endDate { get; set; }
        /// <summary>
        /// desc:有效天数
        /// default:0
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "有效天数", IsNullable = true)]
        public int? validDay { get; set; }


        /// <summary>
        /// desc:可用周期值
         /// default:0
        /// nullable:false
        /// </summary>         
        [SugarColumn(ColumnDescription = "可用周期值",  Length = 100,IsNullable = true)]
        public string cycelValue { get; set; } = "";

        /// <summary>
        /// desc:可用周期
        ///  default:0 每天 1周 2月
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "可用周期( 0.每天；1.周（周一至周日);2.月（1-31号）)" , IsNullable = true)]
        public int? cycleType { get; set; }


        /// <summary>
        /// desc:适用商品类型
        ///  （0:全部商品，1：指定适用商品，2：指定不适用商品）
        /// default:1
        /// nullable:false
        /// </summary>   
        [SugarColumn(ColumnDescription = "适用商品类型（0:全部商品，1：指定适用商品，2：指定不适用商品）", IsNullable = true)]
        public int? foodRange { get; set; }


       /// <summary>
       /// desc:适用/不适用商品id集合
       ///  
       /// default:0 
       /// nullable:True
       /// </summary>   
        [SugarColumn(ColumnDescription = "适用/不适用商品id集合", ColumnDataType = "text", IsNullable = true)]
        public string foodIds { get; set; }


        /// <summary>
        /// desc:适用/不适用商品SPEC id集合
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "适用/不适用商品规格id集合", ColumnDataType = "text", IsNullable = true)]
        public string foodSpecIds { get; set; }

        /// <summary>
        /// desc:适用/不适用商品 typeid集合
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "适用/不适用商品分类id集合", ColumnDataType = "text", IsNullable = true)]
        public string foodTypeIds { get; set; }

        /// <summary>
        /// desc:指定方式
        ///  （1.菜品，2.类别）
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "指定方式（1.菜品，2.类别））", IsNullable = true)]
        public int? appointType { get; set; }
        /// <summary>
        /// desc:最低消费额
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "最低消费额", IsNullable = true)]
        public decimal? lowAmount { get; set; }

        /// <summary>
        /// desc:是否删除  
        /// default:false 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "是否删除", IsNullable = true)]
        public bool isDelete { get; set; }
        /// <summary>
        /// desc:部分渠道（1.收银pos，2.扫码点餐，3.自营外卖）
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "部分渠道（1.收银pos，2.扫码点餐，3.自营外卖）" , Length =10,IsNullable = true)]
        public string channelValue { get; set; }


        /// <summary>
        /// desc:是否可重复使用  
        /// default:false 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "是否可重复使用")]
        public bool reusable { get; set; }


        /// <summary>
        /// desc:优惠券说明
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "优惠券说明", Length =200, IsNullable = true)]

        public string description { get; set; }

        /// <summary>
        /// desc:优惠券备注
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "优惠券备注",  Length =200,IsNullable = true)]

        public string remark { get; set; }
        /// <summary>
        /// desc:新增时间
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "新增时间",IsNullable = true)]
        public DateTime? createTime { get; set; }
        /// <summary>
        /// desc:修改时间
        ///  
        /// default:0 
        /// nullable:True
        /// </summary>   
        [SugarColumn(ColumnDescription = "修改时间",IsNullable = true)]
        public DateTime? updateTime { get; set; }
    }


}
