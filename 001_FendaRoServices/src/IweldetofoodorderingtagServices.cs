/*
 * Declares the weldetofoodorderingtag operations: bool-returning writes and deletes, a cached
 * list, a paged name search and a lookup by type id.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderingtagServices
    {
        bool InsertAsync(weldetofoodorderingtag entity);
        bool InsertOrUpdate(List<weldetofoodorderingtag> entity);
        bool UpdateAsync(weldetofoodorderingtag entity);
        bool UpdateAsync(List<weldetofoodorderingtag> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodorderingtag> GetCaChe();
        List<weldetofoodorderingtag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes a long type id and returns every matching tag as a list.
        /// </summary>
        List<weldetofoodorderingtag> QueryAsync(long typeId);
    }
}
