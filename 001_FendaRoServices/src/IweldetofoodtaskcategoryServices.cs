/*
 * Declares the weldetofoodtaskcategory operations: bool-returning writes and deletes, a cached
 * list, a paged search and a scoped lookup.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodtaskcategoryServices
    {
        bool InsertAsync(weldetofoodtaskcategory entity);
        bool InsertOrUpdate(List<weldetofoodtaskcategory> entity);
        bool UpdateAsync(weldetofoodtaskcategory entity);
        bool UpdateAsync(List<weldetofoodtaskcategory> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Takes both an int corpId and an int storeId and returns a list of categories.
        /// </summary>
        List<weldetofoodtaskcategory> SelectByCorpId(int corpId,int storeId);
        List<weldetofoodtaskcategory> GetCaChe();
        List<weldetofoodtaskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
