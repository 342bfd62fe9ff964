/*
 * Declares the operations on weldetoprintschemedetail rows. Writes and deletes return bool, and
 * reads look rows up by print scheme, by template or by a scheme and bill type pair.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetoprintschemedetailServices
    {
        #region 增删改查
        bool InsertAsync(weldetoprintschemedetail entity);
        bool InsertOrUpdate(List<weldetoprintschemedetail> entity);
        bool UpdateAsync(weldetoprintschemedetail entity);
        bool UpdateAsync(List<weldetoprintschemedetail> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetoprintschemedetail> GetCaChe();

        List<weldetoprintschemedetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes a long scheme id, while SelectByPrintSchemeId below takes an int.
        /// </summary>
        List<weldetoprintschemedetail> QueryByPrintSchemeId(long id);
        
        List<weldetoprintschemedetail> QueryByTemplateAsync(int templateId);
        /// <summary>
        /// Needs both ids to pick out a single row, so one scheme can hold one row per bill type
        /// id.
        /// </summary>
        weldetoprintschemedetail SelectById(int printSchemeId, int billtypeId);
        List<weldetoprintschemedetail> SelectByTemplateId(int templateId);
        List<weldetoprintschemedetail> SelectByPrintSchemeId(int printSchemeId);
        #endregion
    }
}
