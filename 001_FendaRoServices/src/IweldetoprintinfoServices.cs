/*
 * Declares the operations on weldetoprintinfo records: inserts, updates and deletes that return
 * bool, a cached full list, a paged search by text, and a list read keyed by a long type id.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetoprintinfoServices
    {
        #region 增删改查
        bool InsertAsync(weldetoprintinfo entity);
        bool InsertOrUpdate(List<weldetoprintinfo> entity);
        bool UpdateAsync(weldetoprintinfo entity);
        bool UpdateAsync(List<weldetoprintinfo> entity);
        bool DeleteByIdAsync(long id);
        /// <summary>
        /// Batch delete takes int ids, while the single delete above takes a long id.
        /// </summary>
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetoprintinfo> GetCaChe();
        List<weldetoprintinfo> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetoprintinfo> QueryAsync(long typeId);
        #endregion
    }
}
