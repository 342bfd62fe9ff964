using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printinfo
    ///</summary>
    public class weldetoprintinfo
    {
        /// <summary>
        /// 打印机Id
        ///</summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// 总店Id
        /// </summary>           
        [SugarColumn(ColumnName = "corpId", IsNullable = true)]
        public int corpId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>           
        [SugarColumn(ColumnName = "storeId", IsNullable = true)]
        public int storeId { get; set; }

        /// <summary>
        /// 打印机名称
        /// </summary>           
        [SugarColumn(ColumnName = "printName", IsNullable = true)]
        public string printName { get; set; }

        /// <summary>
        /// 打印机连接类型
        /// </summary>           
        [SugarColumn(ColumnName = "printType", IsNullable = true)]
        public int printType { get; set; }

        /// <summary>
        /// ip地址
        /// </summary>           
        [SugarColumn(ColumnName = "ipAddress", IsNullable = true)]
        public string ipAddress { get; set; }

        /// <summary>
        /// 打印机品牌
        /// </summary>           
        [SugarColumn(ColumnName = "brand", IsNullable = true)]
        public int brand { get; set; }

        /// <summary>
        /// 纸张规格
        /// </summary>           
        [SugarColumn(ColumnName = "paperWidth", IsNullable = true)]
        public string paperWidth { get; set; }

        /// <summary>
        /// 出单方式(出单机打印/ POS机打印)
        /// </summary>           
        [SugarColumn(ColumnName = "way", IsNullable = true)]
        public int way { get; set; }

        /// <summary>
        /// 打印机蜂鸣数
        /// </summary>           
        [SugarColumn(ColumnName = "buzzingCount", IsNullable = true)]
        public int buzzingCount { get; set; }

        /// <summary>
        /// 蜂鸣方式(提醒/安静/关)
        /// </summary>           
        [SugarColumn(ColumnName = "buzzingType", IsNullable = true)]
        public int buzzingType { get; set; }

        /// <summary>
        /// 走纸行数
        /// </summary>           
        [SugarColumn(ColumnName = "gopaperRows", IsNullable = true)]
        public int gopaperRows { get; set; }

        /// <summary>
        /// 打印重试数 (3为默认)
        /// </summary>           
        [SugarColumn(ColumnName = "retryCount", IsNullable = true)]
        public int retryCount { get; set; }
    }
}
