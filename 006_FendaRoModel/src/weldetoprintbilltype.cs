/*
 * SqlSugar entity for a print bill type, with id, name, tagId and one pair of layouts per paper
 * width: content58/reportFile58 and content80/reportFile80. id is a primary key without
 * IsIdentity, so the caller must supply it. Every other property is marked IsIgnore. These hold
 * in-memory values only, such as the selection flag, template name and id, scheme id, food print
 * type and sort, and their display names, and they default to false, an empty string or 0.
 * printCount is a string, not a number, in the "3/3" form its comment gives.
 */
using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printbilltype
    ///</summary>
    public class weldetoprintbilltype
    {
        /// <summary>
        /// 小票份数（3/3,代表第2份(厨房)和第3份打印)
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string printCount { get; set; }


        /// <summary>
        /// Id
        ///</summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public int id { get; set; }

        /// <summary>
        /// 单据名称
        /// </summary>           
        [SugarColumn(ColumnName = "name")]
        public string name { get; set; }

        /// <summary>
        /// 单据标识
        /// </summary>           
        [SugarColumn(ColumnName = "tagId")]
        public int tagId { get; set; }

        /// <summary>
        /// Receipt content for the 58 layout; the column is nullable, so a bill type can have only
        /// one width filled in.
        /// </summary>
        [SugarColumn(ColumnName = "content58", IsNullable = true)]
        public string content58 { get; set; }

        /// <summary>
        /// Receipt content for the 80 layout, paired with reportFile80 the way content58 pairs with
        /// reportFile58.
        /// </summary>
        [SugarColumn(ColumnName = "content80", IsNullable = true)]
        public string content80 { get; set; }

        /// <summary>
        /// 58布局的(带背景的自定义模板)
        ///</summary>           
        [SugarColumn(ColumnName = "reportFile58", IsNullable = true)]
        public string reportFile58 { get; set; }

        /// <summary>
        /// 80布局的(带背景的自定义模板)
        ///</summary>           
        [SugarColumn(ColumnName = "reportFile80", IsNullable = true)]
        public string reportFile80 { get; set; }

        /// <summary>
        /// 是否选中(忽略)
        /// </summary>        
        [SugarColumn(IsIgnore = true)]
        public bool selectedFlag { get; set; } = false;

        /// <summary>
        /// 模板名称(忽略)
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string templateName { get; set; } = "";

        /// <summary>
        /// 打印方案Id(忽略)
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int printSchemeId { get; set; } = 0;

        /// <summary>
        /// 模板Id(忽略)
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int templateId { get; set; } = 0;

        /// <summary>
        /// 模板类型
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int billtypeId { get; set; } = 0;
        /// <summary>
        /// 打印内容分单
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodPrintType { get; set; } = 0;

        /// <summary>
        /// 单据名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string foodPrintTypeName { get; set; } = "";
        /// <summary>
        /// 出单顺序
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodSort { get; set; } = 0;
        /// <summary>
        /// 出单顺序名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string foodSortName { get; set; } = "";
    }
}
