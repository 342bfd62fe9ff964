using System;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 菜品销售统计报表使用(作用：使用SqlSugar自带Sql语句查询复杂表)
    /// </summary>
    public class Reportsweldetofoodordering:weldetofoodordering
    {
        /// <summary>
        /// 退菜数量
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal refQuantity { get; set; }

        /// <summary>
        /// 退菜金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal refAmount { get; set; }

        /// <summary>
        /// 赠送数量
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal giveQuantity { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal giveAmount { get; set; }

        /// <summary>
        /// 销售总数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal saleQuantity { get; set; }

        /// <summary>
        /// 销售金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal saleAmount { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal reduceAmount { get; set; }
        
        /// <summary>
        /// 菜品类型名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string foodTypeName { get; set; } = "";
    }
    
    /// <summary>
    /// 使用支付，支付核对和支付方式报表使用(作用：使用SqlSugar自带Sql语句查询复杂表)
    /// </summary>
    public class Reportsweldetofoodorderpayment : weldetofoodorderpayment
    {
        /// <summary>
        /// 流水号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string orderNo { get; set; }

        /// <summary>
        /// 支付方式名
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string paymentName { get; set; }

        /// <summary>
        /// 总笔数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int? count { get; set; }

        /// <summary>
        /// 退款金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? refundAmount { get; set; }

        /// <summary>
        /// 退款笔数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int? refundCount { get; set; }

        /// <summary>
        /// 支付方式ID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int? paymentId { get; set; }
    }

    /// <summary>
    /// 账单使用(作用：使用SqlSugar自带Sql语句查询复杂表)
    /// </summary>
    public class Reportsweldetofoodordermaster : weldetofoodordermaster
    {
        /// <summary>
        /// 订单总额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? orderAmount { get; set; }

        /// <summary>
        /// 订单总人数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? orderCount { get; set; }

        /// <summary>
        /// 账单折扣
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? strDiscountOrder { get; set; }

        /// <summary>
        /// 单头折扣
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? endDiscountOrder { get; set; }

        /// <summary>
        /// 人头开始
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? strDiscountPeople { get; set; }

        /// <summary>
        /// 人头结束
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? endDiscountPeople { get; set; }
    }

    /// <summary>
    /// 会员消费统计报表
    /// </summary>
    public class ReportUserClass : weldetofoodordermaster
    {
        /// <summary>
        /// 会员名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string name { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? sumAllAmount { get; set; }

        /// <summary>
        /// 实收金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? sumRealAmount { get; set; }

        /// <summary>
        /// 账户余额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? balance { get; set; }
    }

    /// <summary>
    /// 会员消费统计报表
    /// </summary>
    public class ReportUserMaster : weldetofoodordermaster
    {
        /// <summary>
        /// 操作员ID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int sysUserId { get; set; }
    }
    /// <summary>
    /// 会员消费统计报表
    /// </summary>
    public class ReportUserBalance
    {
        /// <summary>
        /// 账户余额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? balance { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int sysUserId { get; set; }
    }
    /// <summary>
    /// 交易明细report类
    /// </summary>
    public class ReportSummarizeTrade : weldetofoodordermaster
    {
        /// <summary>
        /// 总金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? orderAmount { get; set; }
        /// <summary>
        /// 总单数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? orderCount { get; set; }
        /// <summary>
        /// 备注   优惠金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal? orderReduceDiscount { get; set; }
    }
    /// <summary>
    /// 会员消费统计报表
    /// </summary>
    public class ReportBalance
    {
        /// <summary>
        /// 充值序列UUID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long id { get; set; }
        /// <summary>
        /// 充值时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? createTime { get; set; }
        /// <summary>
        /// 充值时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? paymentTime { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string userName { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string mobile { get; set; }
        /// <summary>
        /// 会员编号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string usernumber { get; set; }
        /// <summary>
        /// 充值类型
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int type { get; set; }
        /// <summary>
        /// 充值状态
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int status { get; set; }

        /// <summary>
        /// 状态称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string statusName { get; set; }

        /// <summary>
        /// 类型名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string typeName { get; set; }

        /// <summary>
        /// 充值方式
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string payment { get; set; }

        /// <summary>
        /// 当前充值金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? money { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? giftAmount { get; set; }
        /// <summary>
        /// 充值操作员
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string sysUser { get; set; }

        /// <summary>
        /// 退款操作员
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string refundOpr { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string memo { get; set; }

        /// <summary>
        /// 本金余额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? balance { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? giftBalance { get; set; }
    }
    /// <summary>
    /// 会员消费统计报表
    /// </summary>
    public class ReportOrderDetail: weldetofoodorderdetail
    {
        /// <summary>
        /// 班次号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string classNumber { get; set; }

        /// <summary>
        /// 所属分店
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string storeName { get; set; }

        /// <summary>
        /// 桌位号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string deskNo { get; set; }

        /// <summary>
        /// 会员编号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string userNumber { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string userMobile { get; set; }

        /// <summary>
        /// 消费积分
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal point { get; set; }

        /// <summary>
        /// 消费时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? createTime { get; set; }
    }
    /// <summary>
    /// 交易明细report类
    /// </summary>
    public class ReportPoint
    {
        /// <summary>
        /// 充值序列UUID
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public long id { get; set; }
        
        /// <summary>
        /// 充值时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime? createTime { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string userName { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string mobile { get; set; }
        /// <summary>
        /// 会员编号
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string usernumber { get; set; }
        /// <summary>
        /// 充值类型
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int type { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string typeName { get; set; }
        /// <summary>
        /// 实付金额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Decimal? payAmount { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string sysUser { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string memo { get; set; }

        /// <summary>
        /// 积分数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int num { get; set; }
        /// <summary>
        /// 当前余额
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int balance { get; set; }
    }
}
