/*
 * Declares the weldetofooddeskcategory operations: bool-returning insert, update, upsert and
 * delete calls, a cached list, a paged name search and a full query.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddeskcategoryServices
    {
        bool InsertAsync(weldetofooddeskcategory entity);
        bool InsertOrUpdate(List<weldetofooddeskcategory> entity);
        bool UpdateAsync(weldetofooddeskcategory entity);
        bool UpdateAsync(List<weldetofooddeskcategory> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddeskcategory> GetCaChe();
        List<weldetofooddeskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// QueryAsync takes no filter, unlike the desk contract, where QueryAsync takes a type id.
        /// </summary>
        List<weldetofooddeskcategory> QueryAsync();
    }
}
