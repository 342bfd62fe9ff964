/*
 * Declares the operations on weldetouser records. Writes and deletes return bool, and reads cover
 * the cached set, a filtered paged search, per corp and store lists, and one user by id.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetouserServices
    {
        #region 增删改查
        bool InsertAsync(weldetouser entity);
        bool InsertOrUpdate(List<weldetouser> entity);
        bool UpdateAsync(weldetouser entity);
        bool UpdateAsync(List<weldetouser> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetouser> GetCaChe();
        /// <summary>
        /// Besides the search text, the page is filtered by a long typeId and an int storeId.
        /// </summary>
        List<weldetouser> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long typeId, string sName, int storeId);
        List<weldetouser> SelectByCorpId(int corpId, int storeId);
        List<weldetouser> QueryAsync(long typeId);
        /// <summary>
        /// Returns one weldetouser, not a list.
        /// </summary>
        weldetouser SelectUserById(long id);
        #endregion
    }
}
