/*
 * Declares the weldetofooddeskfee operations: bool-returning writes, including list-based upsert
 * and batch update, then a cached list, a paged search and a query filtered by type id.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddeskfeeServices
    {
        bool InsertAsync(weldetofooddeskfee entity);
        bool InsertOrUpdate(List<weldetofooddeskfee> entity);
        bool UpdateAsync(weldetofooddeskfee entity);
        bool UpdateAsync(List<weldetofooddeskfee> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddeskfee> GetCaChe();
        List<weldetofooddeskfee> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes a long type id and returns a list.
        /// </summary>
        List<weldetofooddeskfee> QueryAsync(long typeId);
    }
}
