using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// 会员积分规则实体
    /// </summary>
    public class weldetouserintegralrules
    {
        /// <summary>
        /// Desc:序列
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "序列", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:总部id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "总部id")]
        public int? corpId { get; set; }

        /// <summary>
        /// Desc:门店id
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "门店id")]
        public int? storeId { get; set; }

        /// <summary>
        /// 是否启用积分
        /// </summary>
        public bool enableIntegral { get; set; }

        /// <summary>
        /// Desc:是否按菜品档案积分
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "是否按菜品档案积分")]
        public bool isFoodIntegral { get; set; }

        /// <summary>
        /// Desc:消费积分（消费多少元积1分）
        /// Default:
        /// Nullable:False
        /// </summary> 
        [SugarColumn(ColumnDescription = "消费积分（消费多少元积1分）", Length = 10, DecimalDigits = 2)]
        public decimal consumeIntegral { get; set; }

        /// <summary>
        /// Desc:特价菜品积分（消费多少元积1分）
        /// Default:
        /// Nullable:False
        /// </summary> 
        [SugarColumn(ColumnDescription = "特价菜品积分（消费多少元积1分）", Length = 10, DecimalDigits = 2)]
        public decimal specialIntegral { get; set; }

        /// <summary>
        /// Desc:积分抵现金（扣减多少积分抵1元）
        /// Default:
        /// Nullable:False
        /// </summary> 
        [SugarColumn(ColumnDescription = "积分抵现金（扣减多少积分抵1元）", Length = 10, DecimalDigits = 2)]
        public decimal integralToCash { get; set; }

        /// <summary>
        /// Desc:主卡积分时关联卡的积分比例
        /// Default:
        /// Nullable:False
        /// </summary> 
        [SugarColumn(ColumnDescription = "主卡积分时关联卡的积分比例", Length = 10, DecimalDigits = 2)]
        public decimal parentIntegral { get; set; }

        /// <summary>
        /// Desc:修改时间
        /// Default:
        /// Nullable:True
        /// </summary>           
        [SugarColumn(ColumnDescription = "修改时间", IsNullable = true)]
        public long? modifyTime { get; set; }

        /// <summary>
        /// Desc:赠送金额比例
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "赠送金额比例")]
        public int? giftproportion { get; set; }

        /// <summary>
        /// Desc:赠送帐户消费规则（1.优先使用赠送金额,2.优先使用本金,3.赠送金额和本金按比例使用）
        /// Default:1
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "赠送帐户消费规则（1.优先使用赠送金额,2.优先使用本金,3.赠送金额和本金按比例使用）")]
        public int? giftConsumRuleType { get; set; }

        /// <summary>
        /// Desc:本金比例
        /// Default:
        /// Nullable:False
        /// </summary>           
        [SugarColumn(ColumnDescription = "本金比例")]
        public int? rechargeProportion { get; set; }
    }

    /// <summary>
    /// Links a dining area to a print scheme; id is an identity key set by the database. The
    /// summary marks selectedFlag as unused, and it defaults to false.
    /// </summary>
    public class weldetoprintdeskcategory
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// 餐区ID
        /// </summary>
        [SugarColumn(ColumnName = "deskCategoryId", IsNullable = true)]
        public long deskCategoryId { get; set; }

        /// <summary>
        /// 打印方案ID
        /// </summary>
        [SugarColumn(ColumnName = "printSchemeId", IsNullable = true)]
        public int printSchemeId { get; set; }

        /// <summary>
        /// 未使用字段
        /// </summary>
        [SugarColumn(ColumnName = "selectedFlag")]
        public bool selectedFlag { get; set; } = false;
    }
}
