/*
 * Declares the weldetofoodorderingmaster operations: bool-returning single and list writes,
 * deletes by one long id or an int array, a cached list and a paged name search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderingmasterServices
    {
        bool InsertAsync(weldetofoodorderingmaster entity);
        bool InsertOrUpdate(List<weldetofoodorderingmaster> entity);
        bool UpdateAsync(weldetofoodorderingmaster entity);
        bool UpdateAsync(List<weldetofoodorderingmaster> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodorderingmaster> GetCaChe();
        /// <summary>
        /// Nullable index and size.
        /// </summary>
        List<weldetofoodorderingmaster> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
