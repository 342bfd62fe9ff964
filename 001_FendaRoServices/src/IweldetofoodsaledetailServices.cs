/*
 * Declares the weldetofoodsaledetail operations: bool-returning single and list writes, deletes, a
 * cached list, a paged name search and a query by food id.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodsaledetailServices
    {
        bool InsertAsync(weldetofoodsaledetail entity);
        bool InsertOrUpdate(List<weldetofoodsaledetail> entity);
        bool UpdateAsync(weldetofoodsaledetail entity);
        bool UpdateAsync(List<weldetofoodsaledetail> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodsaledetail> GetCaChe();
        List<weldetofoodsaledetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes a long foodId and returns a list.
        /// </summary>
        List<weldetofoodsaledetail> QueryAsync(long foodId);
    }
}
