/*
 * Declares the weldetofooddetailgroup operations: bool-returning single and list writes, deletes
 * by one id or an id array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofooddetailgroupServices
    {
        bool InsertAsync(weldetofooddetailgroup entity);
        bool InsertOrUpdate(List<weldetofooddetailgroup> entity);
        bool UpdateAsync(weldetofooddetailgroup entity);
        bool UpdateAsync(List<weldetofooddetailgroup> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofooddetailgroup> GetCaChe();
        /// <summary>
        /// Page index and size are nullable.
        /// </summary>
        List<weldetofooddetailgroup> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
