/*
 * Declares the operations on weldetousergrade records. Writes and deletes return bool, and reads
 * return the cached set, a paged search, per corp and store lists, and a typed list.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetousergradeServices
    {
        #region 增删改查
        bool InsertAsync(weldetousergrade entity);
        bool InsertOrUpdate(List<weldetousergrade> entity);
        bool UpdateAsync(weldetousergrade entity);
        bool UpdateAsync(List<weldetousergrade> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetousergrade> SelectByCorpId(int corpId, int storeId);
        #endregion
        #region 查询
        List<weldetousergrade> GetCaChe();
        List<weldetousergrade> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Requires a storeId as well as the long typeId.
        /// </summary>
        List<weldetousergrade> QueryAsync(long typeId, int storeId);
        #endregion
    }
}
