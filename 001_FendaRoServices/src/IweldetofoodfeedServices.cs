/*
 * Declares the weldetofoodfeed operations: bool-returning writes and deletes, a cached list and a
 * paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodfeedServices
    {
        bool InsertAsync(weldetofoodfeed entity);
        bool InsertOrUpdate(List<weldetofoodfeed> entity);
        bool UpdateAsync(weldetofoodfeed entity);
        bool UpdateAsync(List<weldetofoodfeed> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodfeed> GetCaChe();
        /// <summary>
        /// Adds a type id filter and an optional storeId, which defaults to 0 when omitted.
        /// </summary>
        List<weldetofoodfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,long typeId, string sName, int storeId = 0);
    }
}
