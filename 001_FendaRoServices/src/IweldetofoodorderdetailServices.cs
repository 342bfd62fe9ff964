/*
 * Declares the weldetofoodorderdetail writes and reads.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderdetailServices
    {
        bool InsertAsync(weldetofoodorderdetail entity);
        bool InsertOrUpdate(List<weldetofoodorderdetail> entity);
        bool UpdateAsync(weldetofoodorderdetail entity);
        bool UpdateAsync(List<weldetofoodorderdetail> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);

        /// <summary>
        /// Accepts a list of order ids, so details for several orders come back in one call.
        /// </summary>
        List<weldetofoodorderdetail> SelectByOrderId(List<long> orderIds);
        List<weldetofoodorderdetail> GetCaChe();
        List<weldetofoodorderdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Given order ids and a sysuser, returns weldetofoodsaledetail records rather than order
        /// detail records, so the result type differs from the rest of this contract.
        /// </summary>
        List<weldetofoodsaledetail> QueryUpdataDetail(List<long> orderIds, sysuser sysUser);
    }
}
