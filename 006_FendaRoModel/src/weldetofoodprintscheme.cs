/*
 * SqlSugar entity linking a food and a food specification to a print scheme id; with no SugarTable
 * attribute, the table name follows the class name.
 */
using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_foodprintscheme
    ///</summary>
    public class weldetofoodprintscheme
    {
        /// <summary>
        /// Identity key, so the database assigns id on insert.
        /// </summary>
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

        /// <summary>
        /// 菜品id
        /// </summary>           
        [SugarColumn(ColumnName = "foodId", IsNullable = true)]
        public long foodId { get; set; }

        /// <summary>
        /// 菜品规格id
        /// </summary>           
        [SugarColumn(ColumnName = "foodSpecId", IsNullable = true)]
        public long foodSpecId { get; set; }

        /// <summary>
        /// 打印方案id
        /// </summary>           
        [SugarColumn(ColumnName = "printSchemeId", IsNullable = true)]
        public int printSchemeId { get; set; }
    }
}
