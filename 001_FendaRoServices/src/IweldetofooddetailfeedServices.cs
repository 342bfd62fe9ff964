/*
 * Declares the weldetofooddetailfeed operations: bool-returning writes for one or many records,
 * deletes by id, a cached list and a paged name search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddetailfeedServices
    {
        bool InsertAsync(weldetofooddetailfeed entity);
        bool InsertOrUpdate(List<weldetofooddetailfeed> entity);
        bool UpdateAsync(weldetofooddetailfeed entity);
        bool UpdateAsync(List<weldetofooddetailfeed> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddetailfeed> GetCaChe();
        /// <summary>
        /// count is a ref int, so the implementation can write a value back to the caller.
        /// </summary>
        List<weldetofooddetailfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
