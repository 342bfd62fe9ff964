/*
 * Declares the operations on weldetostoremarket records. Writes and deletes return bool, and reads
 * return the cached set, a paged text search, or a full list.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetostoremarketServices
    {
        #region 增删改查
        bool InsertAsync(weldetostoremarket entity);
        bool InsertOrUpdate(List<weldetostoremarket> entity);
        bool UpdateAsync(weldetostoremarket entity);
        bool UpdateAsync(List<weldetostoremarket> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetostoremarket> GetCaChe();
        List<weldetostoremarket> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes no arguments, so it applies no filter of its own.
        /// </summary>
        List<weldetostoremarket> QueryAsync(); 
        #endregion
    }
}
