/*
 * Declares the food category contract: insert, batch insert-or-update, updates, deletes and a
 * cached list. It also declares a page query filtered by name and store that returns its total
 * through ref count, and a list query by a long id and a name.
 */
using FendaRo.Model;
using System.Collections.Generic;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodcategory接口
    /// </summary>
    public interface IweldetofoodcategoryServices
    {
        bool InsertAsync(weldetofoodcategory entity);
        bool InsertOrUpdate(List<weldetofoodcategory> entity);

        bool UpdateAsync(weldetofoodcategory entity);
        bool UpdateAsync(List<weldetofoodcategory> entity);

        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodcategory> GetCaChe();

        List<weldetofoodcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,string sName, FendaRo.Model.weldetostore store);
        List<weldetofoodcategory> QueryAsync(long corpId, string foodName);
    }
}
