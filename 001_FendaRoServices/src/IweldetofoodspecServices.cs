/*
 * Declares the weldetofoodspec operations: bool-returning single and list writes, deletes by one
 * id or an id array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodspecServices
    {
        bool InsertAsync(weldetofoodspec entity);
        bool InsertOrUpdate(List<weldetofoodspec> entity);
        bool UpdateAsync(weldetofoodspec entity);
        bool UpdateAsync(List<weldetofoodspec> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodspec> GetCaChe();
        /// <summary>
        /// count is passed by ref.
        /// </summary>
        List<weldetofoodspec> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
