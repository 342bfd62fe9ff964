/*
 * Declares the operations on weldetouserdepositrules records. Writes and deletes return bool, and
 * reads return the cached set, a paged search, a typed list, and rules found by amount.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetouserdepositrulesServices
    {
        #region 增删改查
        bool InsertAsync(weldetouserdepositrules entity);
        bool InsertOrUpdate(List<weldetouserdepositrules> entity);
        bool UpdateAsync(weldetouserdepositrules entity);
        bool UpdateAsync(List<weldetouserdepositrules> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetouserdepositrules> GetCaChe();
        /// <summary>
        /// Matches rules on a decimal amount within one corp and store, and it can return several
        /// rules.
        /// </summary>
        List<weldetouserdepositrules> SelectByMoney(int corpId, int storeId, decimal Money);
        List<weldetouserdepositrules> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetouserdepositrules> QueryAsync(long typeId);
        #endregion
    }
}
