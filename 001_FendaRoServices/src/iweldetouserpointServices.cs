/*
 * Declares the operations on weldetouserpoint records. Writes and deletes return bool, and reads
 * return the cached set, a paged text search, a typed list, and rows for a corp and store.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetouserpointServices
    {
        #region 增删改查
        bool InsertAsync(weldetouserpoint entity);
        bool InsertOrUpdate(List<weldetouserpoint> entity);
        bool UpdateAsync(weldetouserpoint entity);
        bool UpdateAsync(List<weldetouserpoint> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Although it sits among the writes, it only reads rows by corp and store ids.
        /// </summary>
        List<weldetouserpoint> SelectByCorpId(int corpId, int storeId);
        #endregion
        #region 查询
        List<weldetouserpoint> GetCaChe();
        List<weldetouserpoint> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetouserpoint> QueryAsync(long typeId);
        #endregion
    }
}
