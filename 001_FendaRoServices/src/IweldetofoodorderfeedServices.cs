/*
 * Declares the weldetofoodorderfeed operations: bool-returning writes and deletes, a cached list
 * and a paged search.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderfeedServices
    {
        bool InsertAsync(weldetofoodorderfeed entity);
        bool InsertOrUpdate(List<weldetofoodorderfeed> entity);
        bool UpdateAsync(weldetofoodorderfeed entity);
        bool UpdateAsync(List<weldetofoodorderfeed> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Takes a list of order ids and returns the feed records for all of them in one list.
        /// </summary>
        List<weldetofoodorderfeed> SelectByOrderId(List<long> orderIds);
        List<weldetofoodorderfeed> GetCaChe();
        List<weldetofoodorderfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
