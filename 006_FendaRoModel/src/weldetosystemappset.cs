/*
 * Keeps three printer ids per sysUserId in weldetosystemappset. sysUserId is the primary key, and
 * each printer id defaults to 0 on a newly created instance.
 */
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 	
    ///app设置
    /// </summary>
    [SugarTable("weldetosystemappset")]
    public class weldetosystemappset
    {
        [SugarColumn(ColumnName = "sysUserId", IsPrimaryKey = true)]
        public long sysUserId { get; set; }

        [SugarColumn(ColumnName = "orderingPrtId")]
        public int orderingPrtId { get; set; } = 0;


        [SugarColumn(ColumnName = "prePayPrtId")]
        public int prePayPrtId { get; set; } = 0;


        [SugarColumn(ColumnName = "settlementPrtId")]
        public int settlementPrtId { get; set; } = 0;



    }
}
