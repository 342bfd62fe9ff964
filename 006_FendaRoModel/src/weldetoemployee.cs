/*
 * Maps staff rows with SqlSugar. Without a SugarTable attribute, the table is named after the
 * class. Each property names its column explicitly. Only sex and isDelete are declared
 * non-nullable; every other column, apart from the key, allows NULL when SqlSugar creates the
 * table code-first.
 */
using SqlSugar;
using System;


namespace FendaRo.Model {
    /// <summary>
    /// 服务员
    /// </summary>
    public class weldetoemployee {

        /// <summary>
        /// Identity key: the database assigns it on insert, so new objects can leave it at 0.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public int id { get; set; }

        [SugarColumn(ColumnName = "parentId", IsNullable = true)]
        public int parentId { get; set; }

        [SugarColumn(ColumnName = "storeId", IsNullable = true)]
        public int storeId { get; set; }

        [SugarColumn(ColumnName = "departmentId", IsNullable = true)]
        public int departmentId { get; set; }

        [SugarColumn(ColumnName = "name", IsNullable = true)]
        public string name { get; set; }

        [SugarColumn(ColumnName = "mobile", IsNullable = true)]
        public string mobile { get; set; }


        [SugarColumn(ColumnName = "sex", IsNullable = false)]
        public int sex { get; set; }

        /// <summary>
        /// Kept as a string, not a DateTime, so no date format is checked or enforced here.
        /// </summary>
        [SugarColumn(ColumnName = "birthday", IsNullable = true)]
        public string birthday { get; set; }

        [SugarColumn(ColumnName = "nickName", IsNullable = true)]
        public string nickName { get; set; }

        [SugarColumn(ColumnName = "isDelete", IsNullable = false)]
        public bool isDelete { get; set; }

        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime createTime { get; set; }
        /// <summary>
        /// 地市
        /// </summary>
        [SqlSugar.SugarColumn(ColumnName = "areaName", IsNullable = true)]
        public string areaName { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "hobby", IsNullable = true)]
        public string hobby { get; set; }

        [SqlSugar.SugarColumn(ColumnName = "wechatNumber", IsNullable = true)]
        public string wechatNumber { get; set; }
    }
}
