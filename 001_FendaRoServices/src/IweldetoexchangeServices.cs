/*
 * Declares the exchange record contract: a cached list plus insert, lookup by long id and update;
 * the Async-named members return plain values, not tasks.
 */
using FendaRo.Model;
using System.Collections.Generic;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetoexchange接口
    /// </summary>
    public interface IweldetoexchangeServices
    {
        /// <summary>
        /// 缓存
        /// </summary>
        /// <returns></returns>
        List<weldetoexchange> GetCaChe();
        bool InsertAsync(weldetoexchange entity);
        weldetoexchange GetById(long id);
        bool UpdateAsync(weldetoexchange entity);
    }
}
