/*
 * Persists one counter row per numberType in weldetonumberdetail. numberType is the primary key,
 * lastNumber starts at 0, and numberName, numberDate and classId go with it. Nothing here
 * increments the counter.
 */
using SqlSugar;
using System;

namespace FendaRo.Model
{
    /// <summary>
    /// 消水编号
    /// </summary>
    [SugarTable("weldetonumberdetail")]
    public class weldetonumberdetail
    {
        [SugarColumn(ColumnName = "numberType", IsPrimaryKey = true)]
        public int numberType { get; set; }

        [SugarColumn(ColumnName = "lastNumber")]
        public int lastNumber { get; set; } = 0;


        [SugarColumn(ColumnName = "numberName")]
        public string numberName { get; set; }


        [SugarColumn(ColumnName = "numberDate")]
        public DateTime numberDate { get; set; }


        [SugarColumn(ColumnName = "classId")]
        public long classId { get; set; } = 0;
    }
}
