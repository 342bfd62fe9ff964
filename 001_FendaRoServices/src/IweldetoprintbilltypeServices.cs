/*
 * Declares the operations on weldetoprintbilltype records. Single and list inserts, updates and
 * deletes each return a plain bool rather than a Task. Reads return the whole cached set, a list
 * for a long type id, or one record for an int type.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetoprintbilltypeServices
    {
        #region 增删改查
        bool InsertAsync(weldetoprintbilltype entity);
        bool InsertOrUpdate(List<weldetoprintbilltype> entity);
        bool UpdateAsync(weldetoprintbilltype entity);
        bool UpdateAsync(List<weldetoprintbilltype> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        #endregion
        #region 查询
        List<weldetoprintbilltype> GetCaChe();
        List<weldetoprintbilltype> QueryAsync(long typeId);
        weldetoprintbilltype SelectByType(int type);
        #endregion
    }
}
