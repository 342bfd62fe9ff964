/*
 * Declares the weldetofoodpack operations: bool-returning single and list writes, deletes by one
 * id or an id array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodpackServices
    {
        bool InsertAsync(weldetofoodpack entity);
        bool InsertOrUpdate(List<weldetofoodpack> entity);
        bool UpdateAsync(weldetofoodpack entity);
        bool UpdateAsync(List<weldetofoodpack> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodpack> GetCaChe();
        /// <summary>
        /// The ref count sits beside the page.
        /// </summary>
        List<weldetofoodpack> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
