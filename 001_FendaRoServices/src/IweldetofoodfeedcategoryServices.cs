/*
 * Declares the weldetofoodfeedcategory operations: bool-returning single and list writes, deletes
 * by one id or many, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodfeedcategoryServices
    {
        bool InsertAsync(weldetofoodfeedcategory entity);
        bool InsertOrUpdate(List<weldetofoodfeedcategory> entity);
        bool UpdateAsync(weldetofoodfeedcategory entity);
        bool UpdateAsync(List<weldetofoodfeedcategory> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodfeedcategory> GetCaChe();
        /// <summary>
        /// Pages by nullable index and size, with a ref count.
        /// </summary>
        List<weldetofoodfeedcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
