/*
 * Declares the operations on weldetoprintdeskcategory records: bool-returning writes and deletes,
 * a cached full list, a paged search and two filtered list reads.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetoprintdeskcategoryServices
    {
        #region 增删改查
        bool InsertAsync(weldetoprintdeskcategory entity);
        bool InsertOrUpdate(List<weldetoprintdeskcategory> entity);
        bool UpdateAsync(weldetoprintdeskcategory entity);
        bool UpdateAsync(List<weldetoprintdeskcategory> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetoprintdeskcategory> GetCaChe();
        /// <summary>
        /// count is passed by ref so the implementation can write back a total alongside the
        /// returned page, and null pageIndex or pageSize is allowed.
        /// </summary>
        List<weldetoprintdeskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetoprintdeskcategory> QueryAsync(long foodId);
        List<weldetoprintdeskcategory> SelectByPrintSchemeId(int printSchemeId);
        #endregion
    }
}
