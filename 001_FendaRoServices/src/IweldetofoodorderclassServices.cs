/*
 * Declares the weldetofoodorderclass writes and reads.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderclassServices
    {
        bool InsertAsync(weldetofoodorderclass entity);
        bool InsertOrUpdate(List<weldetofoodorderclass> entity);
        bool UpdateAsync(weldetofoodorderclass entity);
        bool UpdateAsync(List<weldetofoodorderclass> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodorderclass> GetCaChe();
        List<weldetofoodorderclass> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Returns a single ClassDataDto for one class id, not a list of entity records.
        /// </summary>
        ClassDataDto GetClassData(long classId);
        /// <summary>
        /// Takes no arguments and returns weldetofoodorderclass records.
        /// </summary>
        List<weldetofoodorderclass> QueryUpdataOrderClass();
    }
}
