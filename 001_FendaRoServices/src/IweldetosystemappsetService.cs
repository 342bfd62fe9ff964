/*
 * Declares one update operation for a weldetosystemappset entry that returns a bool.
 */
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetosystemappsetService
    {
        /// <summary>
        /// 更新处理
        /// </summary>
        /// <returns></returns>
        bool UpdDataInfo(weldetosystemappset entry);
    }
}
