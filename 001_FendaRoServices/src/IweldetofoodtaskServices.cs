/*
 * Declares the weldetofoodtask operations: bool-returning writes and deletes, a cached list and a
 * paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodtaskServices
    {
        bool InsertAsync(weldetofoodtask entity);
        bool InsertOrUpdate(List<weldetofoodtask> entity);
        bool UpdateAsync(weldetofoodtask entity);
        bool UpdateAsync(List<weldetofoodtask> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodtask> GetCaChe();
        /// <summary>
        /// Filters by a long task type id; storeId is optional and defaults to 0.
        /// </summary>
        List<weldetofoodtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long taskTypeId, string sName, int storeId = 0);
    }
}
