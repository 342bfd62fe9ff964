/*
 * Declares the weldetofoodtotal operations: bool-returning single and list writes, deletes by one
 * long id or an int array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodtotalServices
    {
        bool InsertAsync(weldetofoodtotal entity);
        bool InsertOrUpdate(List<weldetofoodtotal> entity);
        bool UpdateAsync(weldetofoodtotal entity);
        bool UpdateAsync(List<weldetofoodtotal> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodtotal> GetCaChe();
        /// <summary>
        /// Nullable paging.
        /// </summary>
        List<weldetofoodtotal> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
