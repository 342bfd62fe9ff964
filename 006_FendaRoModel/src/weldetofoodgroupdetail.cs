using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 菜品分组详情表
    /// </summary>
    public class weldetofoodgroupdetail
    {
        /// <summary>
        /// Desc:序列
        /// </summary>          
        [SugarColumn(ColumnDescription = "序列", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// Desc:门店id
        /// </summary>          
        [SugarColumn(ColumnDescription = "门店id")]
        [SplitField]
        public int storeId { get; set; }

        /// <summary>
        /// Desc:分组内菜品id
        /// </summary>          
        [SugarColumn(ColumnDescription = "分组内菜品id")]
        public long foodId { get; set; }

        /// <summary>
        /// Desc:分组内菜品规格id
        /// </summary>          
        [SugarColumn(ColumnDescription = "分组内菜品规格id")]
        public long foodSpecId { get; set; }

        /// <summary>
        /// Desc:分组id
        /// </summary>          
        [SugarColumn(ColumnDescription = "分组id")]
        public long groupId { get; set; }

        /// <summary>
        /// Desc:修改时间
        /// </summary>          
        [SugarColumn(ColumnDescription = "修改时间", IsNullable = true,IsIgnore =true)]
        public long? modifyTime { get; set; }
        /// <summary>
        /// Desc:菜品分组名称
        /// </summary>          
        [SugarColumn(ColumnDescription = "菜品分组名称",  IsNullable = true)]
        public string name { get; set; }
    }
}
