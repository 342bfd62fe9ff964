/*
 * Declares the employee store contract: single and batch insert-or-update, update and delete by
 * id, a cached list, and a name-filtered page query that reports its total through ref count.
 */
using FendaRo.Model;
using System.Collections.Generic;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetoemployee接口
    /// </summary>
    public interface IweldetoemployeeServices
    {
        bool InsertAsync(weldetoemployee entity);
        bool InsertOrUpdate(List<weldetoemployee> entity);

        bool UpdateAsync(weldetoemployee entity);
        bool UpdateAsync(List<weldetoemployee> entity);

        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetoemployee> GetCaChe();

        List<weldetoemployee> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
