/*
 * Declares the food item contract: single and batch insert-or-update, single and batch updates, a
 * separate batch price update, deletes, a cached list, and several queries. Each page query
 * returns one page and reports the total match count through ref count.
 */
using FendaRo.Model;
using SqlSugar;
using System.Collections.Generic;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetofood接口
    /// </summary>
    public interface IweldetofoodServices
    {
        bool InsertAsync(weldetofood entity);
        bool InsertOrUpdate(List<weldetofood> entity);

        bool UpdateAsync(weldetofood entity);
        bool UpdateAsync(List<weldetofood> entity);
        bool UpdatePriceAsync(List<weldetofood> entity);

        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofood> GetCaChe();

        List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,string sName);
        /// <summary>
        /// foodTypeId is required; the other filters default to an empty name, zero printer type,
        /// scheme and bill type, and a null store.
        /// </summary>
        List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long foodTypeId, string sName="",int sPrinterType=0, int printSchemeId=0, int billType=0,weldetostore store=null);
        /// <summary>
        /// The caller builds the SqlSugar expression over food and food spec, so it supplies the
        /// whole filter for this page query.
        /// </summary>
        List<weldetofood> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, Expressionable<weldetofood,weldetofoodspec> @where);
        List<weldetofood> QueryAsync(long typeId, string foodName);
    }
}
