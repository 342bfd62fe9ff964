/*
 * Declares the discount rule contract: a single insert, a batch insert-or-update, a cached list,
 * and a list query by a long id.
 */
using FendaRo.Model;
using System.Collections.Generic;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetodiscountrules接口
    /// </summary>
    public interface IweldetodiscountrulesServices
    {
        bool InsertAsync(weldetodiscountrules entity);
        bool InsertOrUpdate(List<weldetodiscountrules> entity);
        List<weldetodiscountrules> GetCaChe();

        List<weldetodiscountrules> QueryAsync(long id);
    }
}
