using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 子店支付方式（让子店可以添加需要的支付方式
    /// </summary>
    [SugarTable("weldetopayments")]
    public class weldetopayments
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public int id { get; set; }

        /// <summary>
        /// 总店ID
        /// </summary>
        [SugarColumn(ColumnName = "corpId", IsNullable = false)]
        public int corpId { get; set; }

        /// <summary>
        /// 子店ID
        /// </summary>
        [SugarColumn(ColumnName = "storeId", IsNullable = false)]
        public int storeId { get; set; }

        /// <summary>
        ///支付代码
        /// </summary>
        [SugarColumn(ColumnName = "code")]
        public string code { get; set; }

        /// <summary>
        /// 支付名称
        /// </summary>
        [SugarColumn(ColumnName = "name")]
        public string name { get; set; }

        /// <summary>
        /// 是否线上支付
        /// </summary>
        [SugarColumn(ColumnName = "isOnline")]
        public bool isOnline { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        [SugarColumn(ColumnDescription = "参数", IsNullable = true)]
        public string parameters { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [SugarColumn(ColumnDescription = "排序")]
        public int sort { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [SugarColumn(ColumnDescription = "方式描述", IsNullable = true)]
        public string memo { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        [SugarColumn(ColumnDescription = "是否启用")]
        public bool isEnable { get; set; }
    }

}
