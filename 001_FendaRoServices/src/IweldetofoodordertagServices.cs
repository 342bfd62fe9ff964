/*
 * Declares the weldetofoodordertag operations: bool-returning single and list writes, deletes, a
 * cached list, a paged name search and a type-id query.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodordertagServices
    {
        bool InsertAsync(weldetofoodordertag entity);
        bool InsertOrUpdate(List<weldetofoodordertag> entity);
        bool UpdateAsync(weldetofoodordertag entity);
        bool UpdateAsync(List<weldetofoodordertag> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodordertag> GetCaChe();
        List<weldetofoodordertag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Filters by a long type id.
        /// </summary>
        List<weldetofoodordertag> QueryAsync(long typeId);
    }
}
