/*
 * Declares single and batch insert, update and delete operations for weldetofooddesk records, each
 * returning a bool, plus reads: a cached list, a paged search and a type lookup.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddeskServices
    {
        bool InsertAsync(weldetofooddesk entity);
        bool InsertOrUpdate(List<weldetofooddesk> entity);
        bool UpdateAsync(weldetofooddesk entity);
        bool UpdateAsync(List<weldetofooddesk> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddesk> GetCaChe();
        /// <summary>
        /// count is passed by ref, so an implementation can write a number back to the caller
        /// alongside the returned page.
        /// </summary>
        List<weldetofooddesk> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetofooddesk> QueryAsync(long typeId);
    }
}
