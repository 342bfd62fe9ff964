/*
 * Maps promotion rows with SqlSugar. There is no SugarTable attribute, so the table takes the
 * class name. Each row holds scheme-level columns (status, time window, weekdays, appointType,
 * discountType) next to item-level ones (discountRulesId, foodOrCategoryId and the three prices),
 * so one object can describe both a scheme and one of its targeted items.
 */
using SqlSugar;
using System;


namespace FendaRo.Model
{
    /// <summary>
    /// 促销方案
    /// </summary>
    public class weldetodiscountrules
    {
        /// <summary>
        /// Primary key without IsIdentity, so the database does not generate it; the caller must
        /// set a unique value before inserting.
        /// </summary>
        [SugarColumn(ColumnDescription = "序列", IsPrimaryKey = true)]
        public long id { get; set; }

        [SugarColumn(ColumnDescription = "总店id")]
        public int corpId { get; set; }

        [SugarColumn(ColumnDescription = "门店id")]
        public int storeId { get; set; }

        [SugarColumn(ColumnDescription = "促销状态(0未审核，1已审核，2停用)")]
        public int status { get; set; }

        [SugarColumn(ColumnDescription = "方案编码", Length = 100)]
        public string programmeCode { get; set; }

        [SugarColumn(ColumnDescription = "方案名称", Length = 100)]
        public string programmeName { get; set; }

        [SugarColumn( ColumnDescription = "促销人群（0全部 1非会员 2会员）")]
        public int discountUserType { get; set; }


        /// <summary>
        /// Nullable, so a rule can be saved with no start or end bound at all.
        /// </summary>
        [SugarColumn(ColumnDescription = "促销开始时间", IsNullable=true)]
        public DateTime? startTime { get; set; }


        [SugarColumn(ColumnDescription = "促销结束时间", IsNullable = true)]
        public DateTime? endTime { get; set; }


        /// <summary>
        /// Stored as free text in a column of up to 100 characters; nothing in this class checks or
        /// splits the day list.
        /// </summary>
        [SugarColumn(Length = 100, ColumnDescription = "一个星期哪几天有优惠(比如,1,2,6代表星期一，二,六）")]
        public string weekValues { get; set; }


        [SugarColumn(ColumnDescription = "指定方式（0.全部,1.菜品，2.类别）")]
        public int appointType { get; set; }



        [SugarColumn(ColumnDescription = "促销模式（1特价，2折扣，3买一送一，4第二份半价)")]
        public int discountType { get; set; }

        [SugarColumn(ColumnDescription = "修改时间截", IsNullable = true)]
        public long? modifyTime { get; set; }


        [SugarColumn(ColumnDescription = "是否促销所有门店")]
        public byte isAllUseStore { get; set; }

        [SugarColumn(ColumnDescription = "关联weldetodiscountrules表的id")]
        public long discountRulesId { get; set; }


        /// <summary>
        /// Holds a dish spec id or a category id, depending on this row's appointType.
        /// </summary>
        [SugarColumn(ColumnDescription = "菜品规格Id或分类Id,根据主表字段appointType")]
        public long foodOrCategoryId { get; set; }


        [SugarColumn(ColumnDescription = "特价价格", Length = 10, DecimalDigits = 2)]
        public decimal discountPrice { get; set; } = 0.00M;

        /// <summary>
        /// A new object starts at 99, the top of the 1–99 range in the column description, until
        /// code assigns a value.
        /// </summary>
        [SugarColumn(ColumnDescription = "折扣值(1-99)", Length = 10, DecimalDigits = 2)]
        public decimal discountValue { get; set; } = 99M;

        /// <summary>
        /// Nullable in type and column, but the initializer makes a new object hold 0.00, not null;
        /// it is null only if set so or loaded from a NULL column.
        /// </summary>
        [SugarColumn(ColumnDescription = "零售原单价", Length = 10, DecimalDigits = 2, IsNullable = true)]
        public decimal? posPrice { get; set; } = 0.00M;
    }
}
