/*
 * Declares the operations on weldetouserbalance records. Writes and deletes return bool, and reads
 * return the cached set, a paged search, a typed list, and rows for a corp and store pair.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetouserbalanceServices
    {
        #region 增删改查
        bool InsertAsync(weldetouserbalance entity);
        bool InsertOrUpdate(List<weldetouserbalance> entity);
        bool UpdateAsync(weldetouserbalance entity);
        bool UpdateAsync(List<weldetouserbalance> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// A read placed in the write region. It returns every row for the given corp and store
        /// ids.
        /// </summary>
        List<weldetouserbalance> SelectByCorpId(int corpId, int storeId);
        #endregion
        #region 查询
        List<weldetouserbalance> GetCaChe();
        List<weldetouserbalance> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetouserbalance> QueryAsync(long typeId);
        #endregion
    }
}
