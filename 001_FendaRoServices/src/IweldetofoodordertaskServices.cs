/*
 * Declares the weldetofoodordertask operations: bool-returning writes and deletes, a cached list
 * and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodordertaskServices
    {
        bool InsertAsync(weldetofoodordertask entity);
        bool InsertOrUpdate(List<weldetofoodordertask> entity);
        bool UpdateAsync(weldetofoodordertask entity);
        bool UpdateAsync(List<weldetofoodordertask> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Accepts a list of order ids, so tasks for several orders come back in one list.
        /// </summary>
        List<weldetofoodordertask> SelectByOrderId(List<long> orderIds);
        List<weldetofoodordertask> GetCaChe();
        List<weldetofoodordertask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
