/*
 * Declares the weldetoprintbilltemplate operations: bool-returning writes and deletes, a cached
 * list, a paged search and two lookups.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetoprintbilltemplateServices
    {
        bool InsertAsync(weldetoprintbilltemplate entity);
        bool InsertOrUpdate(List<weldetoprintbilltemplate> entity);
        bool UpdateAsync(weldetoprintbilltemplate entity);
        bool UpdateAsync(List<weldetoprintbilltemplate> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Returns one template for an int id, not a list.
        /// </summary>
        weldetoprintbilltemplate SelectById(int id);
        List<weldetoprintbilltemplate> GetCaChe();
        List<weldetoprintbilltemplate> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Filters by a long type id and also takes a weldetosystemsetup, so results can depend on
        /// the settings passed in.
        /// </summary>
        List<weldetoprintbilltemplate> QueryAsync(long typeId, weldetosystemsetup systemsetup);
    }
}
