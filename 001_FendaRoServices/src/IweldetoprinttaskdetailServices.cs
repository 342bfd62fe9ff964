/*
 * Declares the operations on weldetoprinttaskdetail records: bool-returning writes and deletes, a
 * cached full list, a paged search, a typed list read, and a per-scheme task query.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetoprinttaskdetailServices
    {
        #region 增删改查
        bool InsertAsync(weldetoprinttaskdetail entity);
        bool InsertOrUpdate(List<weldetoprinttaskdetail> entity);
        bool UpdateAsync(weldetoprinttaskdetail entity);
        bool UpdateAsync(List<weldetoprinttaskdetail> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetoprinttaskdetail> GetCaChe();
        /// <summary>
        /// Unlike the other paged searches, this one also filters on a required int printStatus.
        /// </summary>
        List<weldetoprinttaskdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, int printStatus, string sName);
        /// <summary>
        /// Returns PrintTaskDto objects instead of weldetoprinttaskdetail entities.
        /// </summary>
        List<PrintTaskDto> QueryPrintTask(int printSchemeId); //查询某厨打下的所有任务信息
        List<weldetoprinttaskdetail> QueryAsync(long typeId);
        #endregion
    }
}
