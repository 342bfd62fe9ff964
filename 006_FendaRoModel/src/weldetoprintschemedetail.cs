using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printschemedetail
    ///</summary>
    public class weldetoprintschemedetail
    {
        /// <summary>
        /// 打印内容分单
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodPrintType { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string templateName { get; set; } = "";

        /// <summary>
        /// 单据名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string foodPrintTypeName { get; set; } = "";
        /// <summary>
        /// 模板
        /// </summary>           
        public weldetoprintbilltemplate billtemplate = null;


        /// <summary>
        /// 唯一主键Id
        /// </summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public int id { get; set; }

        /// <summary>
        /// 打印方案Id
        /// </summary>           
        [SugarColumn(ColumnName = "printSchemeId")]
        public int printSchemeId { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>           
        [SugarColumn(ColumnName = "billtypeId")]
        public int billtypeId { get; set; } = 1;

        /// <summary>
        /// 模板Id
        /// </summary>           
        [SugarColumn(ColumnName = "templateId")]
        public int templateId { get; set; }

        /// <summary>
        /// 打印份数
        /// </summary>           
        [SugarColumn(ColumnName = "printCount")]
        public int printCount { get; set; }

        /// <summary>
        /// 是否启用此任务
        /// </summary>           
        [SugarColumn(ColumnName = "selectedFlag")]
        public bool selectedFlag { get; set; } = false;

        /// <summary>
        /// 出单顺序
        /// </summary>           
        [SugarColumn(ColumnName = "foodSort", IsNullable = true)]
        public int foodSort { get; set; }

        /// <summary>
        /// 出餐打印类型
        /// </summary>           
        [SugarColumn(ColumnName = "foodPackPrintType", IsNullable = true)]
        public int foodPackPrintType { get; set; }
    }
}
