/*
 * SqlSugar entity for a bill print template. Its mapped columns hold the bill type, food print
 * type, name, JSON receipt content, report file, comma-separated report field list, task signature
 * and paper type. The properties marked IsIgnore (printer name, food, scheme, selection flag,
 * print count, food sort and pack print type) are neither read from nor written to the table, and
 * only carry values on an in-memory instance. printCount starts at 1 and paperType at 2 until a
 * caller or a loaded row sets them.
 */
using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printbilltemplate
    ///</summary>
    public class weldetoprintbilltemplate
    {
        /// <summary>
        /// 打印机驱动名称
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public string printerName { get; set; }

        /// <summary>
        /// 菜品编号
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public long foodId { get; set; }

        /// <summary>
        /// 打印方案id
        /// </summary>           
        [SugarColumn(IsIgnore = true)]
        public int printSchemeId { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool selectedFlag { get; set; }


        /// <summary>
        /// Identity primary key generated by the database, so leave id unset when inserting a new
        /// template; SqlSugar fills it from the table.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public int id { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>           
        [SugarColumn(ColumnName = "billtypeId", IsNullable = true)]
        public int billtypeId { get; set; }

        /// <summary>
        /// 菜品打印方式（二单/二签）
        /// </summary>           
        [SugarColumn(ColumnName = "foodPrintType")]
        public int foodPrintType { get; set; }


        /// <summary>
        /// 模板名称
        /// </summary>           
        [SugarColumn(ColumnName = "name", IsNullable = true)]
        public string name { get; set; }

        /// <summary>
        /// 小票内容(json)
        /// </summary>           
        [SugarColumn(ColumnName = "content", IsNullable = true)]
        public string content { get; set; }

        /// <summary>
        /// 报表文件名
        /// </summary>           
        [SugarColumn(ColumnName = "reportFile", IsNullable = true)]
        public string reportFile { get; set; }

        /// <summary>
        /// 报表数据(字段范例,用逗号分割)
        /// ?ID,BILLTYPE,BILLNO,CORPID,STOREID,MEMO,COUNTFLAG,TABLEID,TABLENAME,ORDERID,ORDERTYPE,ORDERNO,BATCHTYPE,BATCHID,PRINTTYPE,READONLYFLAG,STATUS,SOURCEID,BUSITYPE,BUSIID,SERIALID,INITFLAG,INITDATE,TRANCODE,TRANNAME,SERVERADDR
        ///</summary>           
        [SugarColumn(ColumnName = "reportData", IsNullable = true)]
        public string reportData { get; set; }

        /// <summary>
        /// 任务签名
        ///</summary>           
        [SugarColumn(ColumnName = "taskSign", IsNullable = true)]
        public string taskSign { get; set; }
        /// <summary>
        /// 打印份数
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int printCount { get; set; } = 1;
        /// <summary>
        /// 出单顺序
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodSort { get; set; } = 0;

        /// <summary>
        /// 出餐打印类型
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodPackPrintType { set; get; } = 0;


        /// <summary>
        /// 纸张类型
        /// </summary>
        [SugarColumn(ColumnName = "paperType", IsNullable = true)]
        public int paperType { get; set; } = 2;
    }
}
