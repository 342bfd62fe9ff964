/*
 * Declares insert and update operations, single and batch, for weldetouserintegralrules records,
 * plus a cached full read. It has no delete or paged query.
 */
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetouserintegralrulesServices
    {
        #region 增删改查
        bool InsertAsync(weldetouserintegralrules entity);
        bool InsertOrUpdate(List<weldetouserintegralrules> entity);
        bool UpdateAsync(weldetouserintegralrules entity);
        bool UpdateAsync(List<weldetouserintegralrules> entity);
        #endregion
        #region 查询
        List<weldetouserintegralrules> GetCaChe();
        #endregion
    }
}
