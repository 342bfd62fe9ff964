/*
 * Declares the operations on weldetousercategory records. Writes and deletes return bool, and
 * reads take a store id in the paged search and the typed list.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetousercategoryServices
    {
        #region 增删改查
        bool InsertAsync(weldetousercategory entity);
        bool InsertOrUpdate(List<weldetousercategory> entity);
        bool UpdateAsync(weldetousercategory entity);
        bool UpdateAsync(List<weldetousercategory> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// The second argument here is named stockId, while the reads below name theirs storeId.
        /// </summary>
        List<weldetousercategory> SelectByCorpId(int corpId, int stockId);
        #endregion
        #region 查询
        List<weldetousercategory> GetCaChe();
        List<weldetousercategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName, int storeId);
        List<weldetousercategory> QueryAsync(long typeId, int storeId);
        #endregion
    }
}
