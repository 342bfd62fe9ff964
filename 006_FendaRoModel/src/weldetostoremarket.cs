/*
 * Maps a store's market row. Its start and end times are stored as strings, while two ignored
 * DateTime properties hold time values in memory only.
 */
using System;
using System.Security.Cryptography;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 门店市场
    /// </summary>
    public class weldetostoremarket
    {
        /// <summary>
        /// IsIgnore keeps both fields out of every query and save, so other code must fill them.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime starTimeValue { get; set; }
        [SugarColumn(IsIgnore = true)]
        public DateTime endTimeValue { get; set; }

        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        [SugarColumn(ColumnName = "storeId", IsNullable = true)]
        public int storeId { get; set; }

        [SugarColumn(ColumnName = "name", IsNullable = true)]
        public string name { get; set; }

        [SugarColumn(ColumnName = "starTime", IsNullable = true)]
        public string starTime { get; set; }

        [SugarColumn(ColumnName = "endTime", IsNullable = true)]
        public string endTime { get; set; }

        /// <summary>
        /// Nullable bool, so a read can give true, false or null.
        /// </summary>
        [SugarColumn(ColumnName = "status", IsNullable = true)]
        public bool? status { get; set; }

        [SugarColumn(ColumnName = "modifyTime", IsNullable = true)]
        public long? modifyTime { get; set; }
    }
}
