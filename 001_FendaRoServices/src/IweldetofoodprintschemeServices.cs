/*
 * Declares the weldetofoodprintscheme operations: bool-returning writes and deletes, a cached
 * list, a paged search and two filtered queries.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodprintschemeServices
    {
        bool InsertAsync(weldetofoodprintscheme entity);
        bool InsertOrUpdate(List<weldetofoodprintscheme> entity);
        bool UpdateAsync(weldetofoodprintscheme entity);
        bool UpdateAsync(List<weldetofoodprintscheme> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodprintscheme> GetCaChe();
        List<weldetofoodprintscheme> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Filters by a long food id.
        /// </summary>
        List<weldetofoodprintscheme> QueryAsync(long foodId);
        /// <summary>
        /// Filters by an int print scheme id and returns a list, not a single record.
        /// </summary>
        List<weldetofoodprintscheme> SelectByPrintSchemeId(int printSchemeId);
    }
}
