using System;

using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 菜品配菜分组
    /// </summary>
    public class weldetofooddetailgroup
    {
        /// <summary>
        /// Desc:序列
        /// </summary>          
        [SugarColumn(ColumnDescription = "序列", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:品牌id
        /// </summary>          
        [SugarColumn(ColumnDescription = "品牌id")]
        public int corpId { get; set; }

        /// <summary>
        /// Desc:门店id
        /// </summary>          
        [SugarColumn(ColumnDescription = "门店id")]
        [SplitField]
        public int storeId { get; set; }

        /// <summary>
        /// Desc:菜品id
        /// </summary>          
        [SugarColumn(ColumnDescription = "菜品id")]
        public long foodId { get; set; }

        /// <summary>
        /// Desc:分组id
        /// </summary>          
        [SugarColumn(ColumnDescription = "分组id")]
        public long groupId { get; set; }

        /// <summary>
        /// Desc:创建时间
        /// </summary>          
        [SugarColumn(ColumnDescription = "创建时间")]
        public DateTime createTime { get; set; }

        /// <summary>
        /// Desc:更新时间
        /// </summary>          
        [SugarColumn(ColumnDescription = "更新时间", IsNullable = true)]
        public DateTime? updateTime { get; set; }
        /// <summary>
        /// Desc:是否删除
        /// </summary>          
        [SugarColumn(ColumnDescription = "是否删除")]
        public bool isDelete { get; set; } = false;
        /// <summary>
        /// Desc:1：数量不限，2：数量必选，3范围
        /// </summary>          
        [SugarColumn(ColumnDescription = "1：数量不限，2：数量必选，3范围", IsNullable = true)]
        public int selectType { get; set; }

        /// <summary>
        /// Desc:必选数量
        /// </summary>          
        [SugarColumn(ColumnDescription = "必选数量", IsNullable = true)]
        public int? minQuantity { get; set; }

        /// <summary>
        /// Desc:最多可选数量
        /// </summary>          
        [SugarColumn(ColumnDescription = "最多可选数量", IsNullable = true)]
        public int? maxQuantity { get; set; }
        /// <summary>
        /// Desc:是否可选择相同菜品
        /// </summary>          
        [SugarColumn(ColumnDescription = "是否可选择相同菜品")]
        public bool isSelectSame { get; set; } = false;
        /// <summary>
        /// Desc:配菜数量随菜品点餐数量增加或减少
        /// </summary>          
        [SugarColumn(ColumnDescription = "配菜数量随菜品点餐数量增加或减少")]
        public bool isAddByfoodCount { get; set; } = false;
        /// <summary>
        /// Desc:收取金额方式（1：明细合计，最高价明细）
        /// </summary>          
        [SugarColumn(ColumnDescription = "收取金额方式（1：明细合计，最高价明细）", IsNullable = true)]
        public int? collectType { get; set; }

        /// <summary>
        /// Desc:修改时间
        /// </summary>          
        [SugarColumn(ColumnDescription = "修改时间", IsNullable = true)]
        public long? modifyTime { get; set; }
    }
}
