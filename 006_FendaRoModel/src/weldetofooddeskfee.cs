/*
 * Maps service fee settings to the weldetofooddeskfee table and gives the table a description for
 * code-first creation. feeType picks the charging scheme from the six listed in its description.
 * feeValue is the amount, stored with two decimal places. unitValue and unit describe the time
 * step used by the time-based scheme. Dish spec ids, desk ids, weekdays and time ranges are kept
 * as plain strings whose format this class does not define. validityType, startDate and endDate
 * bound when a fee applies.
 */
using SqlSugar;
using System;


namespace FendaRo.Model
{
    /// <summary>
    /// 菜品服务费实体类
    /// </summary>
    [SugarTable("weldetofooddeskfee", TableDescription = "服务费设置")]
    public class weldetofooddeskfee
    {
        /// <summary>
        /// Explicit parameterless constructor, so SqlSugar and other callers can create an instance
        /// without arguments.
        /// </summary>
        public weldetofooddeskfee()
        {
        }

        /// <summary>
        /// Primary key without IsIdentity, so the caller must supply a unique id before insert; its
        /// column description is left empty.
        /// </summary>
        [SugarColumn(ColumnDescription = "", IsPrimaryKey = true)]
        public int id { get; set; }

        /// <summary>
        /// 品牌id
        /// </summary>
        [SugarColumn(ColumnDescription = "品牌id")]
        public int corpId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        [SugarColumn(ColumnDescription = "门店Id")]
        public int storeId { get; set; }

        /// <summary>
        /// 服务费名称
        /// </summary>
        [SugarColumn(ColumnDescription = "服务费名称")]
        public string name { get; set; }

        /// <summary>
        /// 服服务费方案（1.按就餐人数，2.按每桌台收取，3.按消费金额收取(菜品惠后价×设置比例)，4.按消费金额收取(菜品价格合计×设置比例)5.按时间收取，6.消费补齐）
        /// </summary>
        
        [SugarColumn(ColumnDescription = "服服务费方案（1.按就餐人数，2.按每桌台收取，3.按消费金额收取(菜品惠后价×设置比例)，4.按消费金额收取(菜品价格合计×设置比例)5.按时间收取，6.消费补齐）")]
        public int feeType { get; set; }

        /// <summary>
        /// 服务费方案收取值
        /// </summary>
        [SugarColumn(ColumnDescription = "服务费方案收取值", DecimalDigits = 2)]
        public decimal feeValue { get; set; }

        /// <summary>
        /// 每x时收取
        /// </summary>
        [SugarColumn(ColumnDescription = "每x时收取", IsNullable = true)]
        public int? unitValue { get; set; }

        /// <summary>
        /// 时间单位（1.小时，2.分钟）
        /// </summary>
        [SugarColumn(ColumnDescription = "时间单位（1.小时，2.分钟）", IsNullable = true)]
        public int? unit { get; set; }

        /// <summary>
        /// 不计入服务费菜品规格id集合
        /// </summary>
        [SugarColumn(ColumnDescription = "不计入服务费菜品规格id集合")]
        public string foodSpecIds { get; set; }

        /// <summary>
        /// No SugarColumn attribute and no IsIgnore, so SqlSugar maps it as an ordinary column
        /// named posChange, unlike the described columns around it.
        /// </summary>
        public bool posChange { get; set; }

        /// <summary>
        /// 0.关闭，1开启
        /// </summary>
        [SugarColumn(ColumnDescription = "0.关闭，1开启")]
        public bool status { get; set; }

        /// <summary>
        /// 出品部门id
        /// </summary>
        [SugarColumn(ColumnDescription = "出品部门id",IsNullable = true)]
        public long? departId { get; set; }

        /// <summary>
        /// 适用桌台id集合
        /// </summary>
        [SugarColumn(ColumnDescription = "适用桌台id集合")]
        public string deskIds { get; set; }

        /// <summary>
        /// 使用有效期类型(0.永久有效；1.自定义有效期)
        /// </summary>
        [SugarColumn(ColumnDescription = "使用有效期类型(0.永久有效；1.自定义有效期)")]
        public bool validityType { get; set; }

        /// <summary>
        /// 自定义开始日期
        /// </summary>
        [SugarColumn(ColumnDescription = "自定义开始日期", IsNullable = true)]
        public DateTime? startDate { get; set; }

        /// <summary>
        /// 自定义结束日期
        /// </summary>
        [SugarColumn(ColumnDescription = "自定义结束日期", IsNullable = true)]
        public DateTime? endDate { get; set; }

        /// <summary>
        /// 生效星期集合（周一至周日）
        /// </summary>
        [SugarColumn(ColumnDescription = "生效星期集合（周一至周日）")]
        public string validityDay { get; set; }

        /// <summary>
        /// 生效时间段集合
        /// </summary>
        [SugarColumn(ColumnDescription = "生效时间段集合")]
        public string validityTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [SugarColumn(ColumnDescription = "更新时间",IsNullable = true)]
        public long? modifyTime { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [SugarColumn(ColumnDescription = "是否删除")]
        public bool isDelete { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [SugarColumn(ColumnDescription = "创建时间")]
        public DateTime createTime { get; set; }

    }
}
