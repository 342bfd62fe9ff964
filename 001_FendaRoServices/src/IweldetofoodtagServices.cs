/*
 * Declares the weldetofoodtag operations: bool-returning writes and deletes, a cached list, a
 * paged name search and a type-id query.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodtagServices
    {
        bool InsertAsync(weldetofoodtag entity);
        bool InsertOrUpdate(List<weldetofoodtag> entity);
        bool UpdateAsync(weldetofoodtag entity);
        bool UpdateAsync(List<weldetofoodtag> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodtag> GetCaChe();
        List<weldetofoodtag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes a long type id and returns a list of tags.
        /// </summary>
        List<weldetofoodtag> QueryAsync(long typeId);
    }
}
