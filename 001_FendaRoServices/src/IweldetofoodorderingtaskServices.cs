/*
 * Declares the weldetofoodorderingtask operations: bool-returning single and list writes, deletes
 * by one id or an id array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderingtaskServices
    {
        bool InsertAsync(weldetofoodorderingtask entity);
        bool InsertOrUpdate(List<weldetofoodorderingtask> entity);
        bool UpdateAsync(weldetofoodorderingtask entity);
        bool UpdateAsync(List<weldetofoodorderingtask> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodorderingtask> GetCaChe();
        /// <summary>
        /// Paging has a ref count.
        /// </summary>
        List<weldetofoodorderingtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
