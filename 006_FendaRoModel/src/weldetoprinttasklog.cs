/*
 * SqlSugar entity for a print task log row, holding just a time and a message text.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printtasklog
    ///</summary>
    public class weldetoprinttasklog
    {
        /// <summary>
        /// Identity key, so the database numbers log rows on insert.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// 时间
        /// </summary>           
        [SugarColumn(ColumnName = "createTime", IsNullable = true)]
        public DateTime createTime { get; set; }

        /// <summary>
        /// 描述
        /// </summary>           
        [SugarColumn(ColumnName = "message", IsNullable = true)]
        public string message { get; set; }
    }
}
