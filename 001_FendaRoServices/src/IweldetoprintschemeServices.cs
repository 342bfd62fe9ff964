/*
 * Declares the operations on weldetoprintscheme records. Writes and deletes return bool, and reads
 * cover one record by id, filtered lists, the cached set and a paged search.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetoprintschemeServices
    {
        #region 增删改查
        bool InsertAsync(weldetoprintscheme entity);
        bool InsertOrUpdate(List<weldetoprintscheme> entity);
        bool UpdateAsync(weldetoprintscheme entity);
        bool UpdateAsync(List<weldetoprintscheme> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询

        weldetoprintscheme SelectById(int id);
        /// <summary>
        /// Returns a list, not one record, matched on a printer name together with three int
        /// filters.
        /// </summary>
        List<weldetoprintscheme> SelectByName(string printerName, int printerType, int brandId, int sendPrintWay);
        List<weldetoprintscheme> GetCaChe();
        List<weldetoprintscheme> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        List<weldetoprintscheme> QueryAsync(long typeId);
        #endregion
    }
}
