/*
 * Declares the weldetofoodorderingfeed operations: bool-returning single and list writes, deletes
 * by one id or an id array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderingfeedServices
    {
        bool InsertAsync(weldetofoodorderingfeed entity);
        bool InsertOrUpdate(List<weldetofoodorderingfeed> entity);
        bool UpdateAsync(weldetofoodorderingfeed entity);
        bool UpdateAsync(List<weldetofoodorderingfeed> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodorderingfeed> GetCaChe();
        /// <summary>
        /// count is a ref parameter beside the returned page.
        /// </summary>
        List<weldetofoodorderingfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
