/*
 * Declares the weldetofoodordermaster writes and reads, including two queries that return
 * weldetofoodsalemaster records.
 */
using FendaRo.Model;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    public interface IweldetofoodordermasterServices
    {
        bool InsertAsync(weldetofoodordermaster entity);
        bool InsertOrUpdate(List<weldetofoodordermaster> entity);
        bool UpdateAsync(weldetofoodordermaster entity);
        bool UpdateAsync(List<weldetofoodordermaster> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Filters by a corpId and a stockId.
        /// </summary>
        List<weldetofoodordermaster> SelectByCorpId(int corpId, int stockId);
        List<weldetofoodordermaster> GetCaChe();
        List<weldetofoodordermaster> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// The date range and order type are nullable; the optional sSysUserId, sourceType and
        /// isReport default to 0, -1 and false when omitted.
        /// </summary>
        List<weldetofoodsalemaster> SelectByOrdertype(ref int count, int? pageIndex, int? pageSize, int? ordertype, DateTime? startDate, DateTime? endDate, string str, long sSysUserId=0, int sourceType = -1, bool isReport = false);
        /// <summary>
        /// The predicate is an expression over five types, ordermaster, user, desk, desk category
        /// and sysuser, so callers can filter on any of them together.
        /// </summary>
        List<weldetofoodsalemaster> QueryUpdataMaster(sysuser sysUser, Expression<Func<weldetofoodordermaster, weldetouser, weldetofooddesk, weldetofooddeskcategory, sysuser, bool>> predicate);
    }
}
