/*
 * Declares the weldetofooddetailtask operations: bool-returning writes, deletes by one long id or
 * an int id array, a cached list and paging.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddetailtaskServices
    {
        bool InsertAsync(weldetofooddetailtask entity);
        bool InsertOrUpdate(List<weldetofooddetailtask> entity);
        bool UpdateAsync(weldetofooddetailtask entity);
        bool UpdateAsync(List<weldetofooddetailtask> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddetailtask> GetCaChe();
        /// <summary>
        /// sName is the only filter.
        /// </summary>
        List<weldetofooddetailtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
