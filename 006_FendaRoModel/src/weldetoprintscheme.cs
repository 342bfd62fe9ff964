using SqlSugar;
using System.Collections.Generic;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printscheme
    ///</summary>
    public class weldetoprintscheme
    {
        /// <summary>
        /// 主键
        ///</summary>           
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public int id { get; set; }

        /// <summary>
        /// 打印档位
        ///</summary>           
        [SugarColumn(ColumnName = "gearName", IsNullable = true)]
        public string gearName { get; set; }

        /// <summary>
        /// 打印区域
        /// </summary>           
        [SugarColumn(ColumnName = "region", IsNullable = true)]
        public string region { get; set; }

        /// <summary>
        /// 连打打印机
        /// </summary>           
        [SugarColumn(ColumnName = "printerName", IsNullable = true)]
        public string printerName { get; set; }

        /// <summary>
        /// 打印机 IP
        /// </summary>           
        [SugarColumn(ColumnName = "printerIP", IsNullable = true)]
        public string printerIP { get; set; }

        /// <summary>
        /// 蜂鸣数量(蜂鸣次数)
        /// </summary>           
        [SugarColumn(ColumnName = "buzzingCount", IsNullable = true)]
        public int buzzingCount { get; set; }

        /// <summary>
        /// 蜂鸣方式(响几次，何种状态#参考制度)
        /// </summary>           
        [SugarColumn(ColumnName = "buzzingType", IsNullable = true)]
        public int buzzingType { get; set; }

        /// <summary>
        /// 出单失败重试数
        /// </summary>           
        [SugarColumn(ColumnName = "retryCount", IsNullable = true)]
        public int retryCount { get; set; }

        /// <summary>
        /// 打印机端口
        /// </summary>           
        [SugarColumn(ColumnName = "printPort", IsNullable = true)]
        public string printPort { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>           
        [SugarColumn(ColumnName = "baudrate", IsNullable = true)]
        public int baudrate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>           
        [SugarColumn(ColumnName = "remark", IsNullable = true)]
        public string remark { get; set; }

        /// <summary>
        /// 备用打印Id
        /// </summary>           
        [SugarColumn(ColumnName = "spareSchemeId", IsNullable = true)]
        public int spareSchemeId { get; set; }

        /// <summary>
        /// 类型(1标签打印机，2收银打印机)
        /// </summary>           
        [SugarColumn(ColumnName = "printerType", IsNullable = true)]
        public int printerType { get; set; } = 1;

        /// <summary>
        /// 品牌
        /// </summary>           
        [SugarColumn(ColumnName = "brandId", IsNullable = true)]
        public int brandId { get; set; } = 1;

        /// <summary>
        /// 纸张规格(58,80)
        /// </summary>           
        [SugarColumn(ColumnName = "paperType", IsNullable = true)]
        public int paperType { get; set; } = 2;

        /// <summary>
        /// 打印连接类型(网口,驱动)
        /// </summary>           
        [SugarColumn(ColumnName = "sendPrintWay", IsNullable = true)]
        public int sendPrintWay { get; set; } = 1;

        /// <summary>
        /// 走纸方式
        /// </summary>           
        [SugarColumn(ColumnName = "emptyRows", IsNullable = true)]
        public int emptyRows { get; set; } = 4;

        /// <summary>
        /// 网络连接方式,短连接
        /// </summary>           
        [SugarColumn(ColumnName = "printConnect", IsNullable = true)]
        public int printConnect { get; set; } = 2;

        /// <summary>
        /// 勾选标识(忽略)
        /// </summary>       
        [SugarColumn(IsIgnore = true)]
        public bool Selected { get; set; } = false;


        /// <summary>
        /// 打印机是否连接上了(忽略)
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool Linked { get; set; } = false;

        /// <summary>
        /// 是否默认打印机(忽略)
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool defaultFlag { get; set; } = false;

        /// <summary>
        /// 测试打印 true(忽略)
        /// </summary>          
        [SugarColumn(IsIgnore = true)]
        public bool testPageFlag { get; set; } = false;
        /// <summary>
        /// 子表(忽略)
        /// </summary>
        public List<weldetoprintschemedetail> printschemedetails = null;

        /// <summary>
        /// 状态
        /// </summary>           
        [SugarColumn(ColumnName = "status")]
        public int status { get; set; }

        /// <summary>
        /// 地址
        /// </summary>           
        [SugarColumn(ColumnName = "address")]
        public string address { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>           
        [SugarColumn(ColumnName = "linkPhone")]
        public string linkPhone { get; set; }
    }
}
