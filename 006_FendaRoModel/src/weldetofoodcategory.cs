/*
 * Maps store dish category rows in the weldetofoodcategory table. Every property names its column
 * explicitly. parentId is a required long on every row, and modifyTime and sort may be absent. The
 * key is supplied by the caller, not generated by the database.
 */
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 门店菜品类别表实体类
    /// </summary>
    [SqlSugar.SugarTable("weldetofoodcategory")]
    public class weldetofoodcategory
    {
        /// <summary>
        /// Primary key without IsIdentity, so a unique id must be set before insert.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        [SugarColumn(ColumnName = "corpId", IsNullable = false)]
        public int corpId { get; set; }

        [SugarColumn(ColumnName = "storeId", IsNullable = false)]
        public int storeId { get; set; }

        [SugarColumn(ColumnName = "parentId", IsNullable = false)]
        public long parentId { get; set; }

        [SugarColumn(ColumnName = "name", IsNullable = false)]
        public string name { get; set; }

        [SugarColumn(ColumnName = "byName", IsNullable = true)]
        public string byName { get; set; }

        /// <summary>
        /// Nullable int, so a row can leave this unset rather than holding 0.
        /// </summary>
        [SugarColumn(ColumnName = "appletShow", IsNullable = true)]
        public int? appletShow { get; set; }

        [SugarColumn(ColumnName = "helpCode", IsNullable = true)]
        public string helpCode { get; set; }

        [SugarColumn(ColumnName = "departId", IsNullable = true)]
        public long? departId { get; set; }

        [SugarColumn(ColumnName = "upIcon", IsNullable = true)]
        public string upIcon { get; set; }

        [SugarColumn(ColumnName = "icon", IsNullable = true)]
        public string icon { get; set; }

        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool? isDelete { get; set; }

        /// <summary>
        /// Change timestamp as a long, matching the time fields used in weldetoexchange.
        /// </summary>
        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long? modifyTime { get; set; }

        /// <summary>
        /// Nullable, so a category can be saved without any sort position.
        /// </summary>
        [SugarColumn(ColumnName = "sort", IsNullable = true)]
        public int? sort { get; set; }
    }
}
