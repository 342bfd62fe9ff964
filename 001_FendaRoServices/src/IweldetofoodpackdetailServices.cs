/*
 * Declares the weldetofoodpackdetail operations: bool-returning single and list writes, deletes by
 * one long id or an int array, a cached list and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodpackdetailServices
    {
        bool InsertAsync(weldetofoodpackdetail entity);
        bool InsertOrUpdate(List<weldetofoodpackdetail> entity);
        bool UpdateAsync(weldetofoodpackdetail entity);
        bool UpdateAsync(List<weldetofoodpackdetail> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodpackdetail> GetCaChe();
        /// <summary>
        /// sName is the only filter.
        /// </summary>
        List<weldetofoodpackdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
