/*
 * Declares only bool-returning writes, deletes and a cached list for weldetofoodordering records;
 * unlike most sibling contracts, it has no paged or filtered query.
 */
using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    public interface IweldetofoodorderingServices
    {
        bool InsertAsync(weldetofoodordering entity);
        bool InsertOrUpdate(List<weldetofoodordering> entity);
        bool UpdateAsync(weldetofoodordering entity);
        bool UpdateAsync(List<weldetofoodordering> entity);
        bool DeleteByIdAsync(long id);
        bool DeleteByIdsAsync(int[] ids);
        List<weldetofoodordering> GetCaChe();
    }
}
