/*
 * Declares the operations on weldetostore records. Writes and deletes return bool, and reads
 * return the cached set or one page of a text search.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetostoreServices
    {
        #region 增删改查
        bool InsertAsync(weldetostore entity);
        bool InsertOrUpdate(List<weldetostore> entity);
        bool UpdateAsync(weldetostore entity);
        bool UpdateAsync(List<weldetostore> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetostore> GetCaChe();
        /// <summary>
        /// The total is handed back through ref count.
        /// </summary>
        List<weldetostore> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        #endregion
    }
}
