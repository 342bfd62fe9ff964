/*
 * SqlSugar entity for a member grade kept per store and corp: a title, upgrade thresholds for
 * people developed, amount spent and amount recharged, a discount rule and a priority order. id is
 * a primary key without IsIdentity, so the caller must assign it. discountType starts at 0 and
 * discountValue at 100, and the inline comment names two kinds: unt for a discount and rmb for a
 * fixed amount. The thresholds are ints, while the discount value is decimal. storeId carries the
 * SqlSugar SplitField attribute, which marks it as the split-table key.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_user_grade
    ///</summary>
    public class weldetousergrade
    {
        /// <summary>
        /// 等级ID
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// 子店ID
        /// </summary>           
        [SugarColumn(ColumnName = "storeId")]
        [SplitField]
        public int? storeId { get; set; }

        /// <summary>
        /// 总店ID
        /// </summary>           
        [SugarColumn(ColumnName = "corpId")]
        public int? corpId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>           
        [SugarColumn(ColumnName = "title", IsNullable = true)]
        public string title { get; set; }

        /// <summary>
        /// 是否开启自动升级(默认关闭)
        /// </summary>           
        [SugarColumn(ColumnName = "isOpenUpgrade", IsNullable = true)]
        public bool? isOpenUpgrade { get; set; }

        /// <summary>
        /// 发展人数
        /// </summary>           
        [SugarColumn(ColumnName = "developNum", IsNullable = true)]
        public int developNum { get; set; }

        /// <summary>
        /// 消费金额
        /// </summary>           
        [SugarColumn(ColumnName = "expenditureMoney", IsNullable = true)]
        public int expenditureMoney { get; set; }

        /// <summary>
        /// 充值金额
        /// </summary>
        [SugarColumn(ColumnName = "rechargeAmount", IsNullable = true)]
        public int rechargeAmount { get; set; }
        /// <summary>
        /// 类型
        /// </summary>//unt折扣/rmb固定金额
        [SugarColumn(ColumnName = "discountType")]
        public int discountType { get; set; }= 0;
        /// <summary>
        /// 折扣/现金
        /// </summary>
        [SugarColumn(ColumnName = "discountValue")]
        public decimal discountValue { get; set; } = 100;
        /// <summary>
        /// 优先排序
        /// </summary>           
        [SugarColumn(ColumnName = "prioritySortId", IsNullable = true)]
        public int prioritySortId { get; set; }

        /// <summary>
        /// Nullable in both the property and the column. modifyTime below is also a nullable long,
        /// but it starts at 0 rather than null.
        /// </summary>
        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime? createTime { get; set; }

        /// <summary>
        /// The column is not nullable, so every row needs true or false; a new instance gets false
        /// from the bool default unless it is set.
        /// </summary>
        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool isDelete { get; set; }

        /// <summary>
        /// 创建默认
        /// </summary>           
        [SugarColumn(ColumnName = "isDefault", IsNullable = true)]
        public bool? isDefault { get; set; } = false;

        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long? modifyTime { get; set; } = 0;
    }
}
