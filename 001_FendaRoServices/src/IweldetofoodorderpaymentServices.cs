/*
 * Declares the weldetofoodorderpayment operations: bool-returning writes and deletes, a cached
 * list and lookups by order id.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderpaymentServices
    {
        bool InsertAsync(weldetofoodorderpayment entity);
        bool InsertOrUpdate(List<weldetofoodorderpayment> entity);
        bool UpdateAsync(weldetofoodorderpayment entity);
        bool UpdateAsync(List<weldetofoodorderpayment> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Takes many order ids at once and returns their payments in one list.
        /// </summary>
        List<weldetofoodorderpayment> SelectByOrderId(List<long> orderIds);
        List<weldetofoodorderpayment> GetCaChe();
        /// <summary>
        /// Takes a single order id.
        /// </summary>
        List<weldetofoodorderpayment> QueryAsync(long orderId);
    }
}
