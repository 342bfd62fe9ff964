/*
 * Declares the weldetofoodsoldout writes, deletes and reads.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodsoldoutServices
    {
        bool InsertAsync(weldetofoodsoldout entity);
        bool InsertOrUpdate(List<weldetofoodsoldout> entity);
        bool UpdateAsync(weldetofoodsoldout entity);
        bool UpdateAsync(List<weldetofoodsoldout> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        /// <summary>
        /// Takes no filter and returns a list.
        /// </summary>
        List<weldetofoodsoldout> QueryFoodSoldouts();
        /// <summary>
        /// Returns one weldetofoodsoldout record for a food id instead of a list.
        /// </summary>
        weldetofoodsoldout QueryFoodSoldoutById(long foodId);
        List<weldetofoodsoldout> GetCaChe();
        /// <summary>
        /// Paged by nullable index and size.
        /// </summary>
        List<weldetofoodsoldout> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
    }
}
