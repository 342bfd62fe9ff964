using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    /// <summary>
    /// Contract for system setup. It exposes an update and two reads, with no insert or delete.
    /// </summary>
    public interface IweldetosystemsetupService
    {
        /// <summary>
        /// 更新处理
        /// </summary>
        /// <param name="sysPayment"></param>
        /// <returns></returns>
        bool UpdDataInfo(weldetosystemsetup sysPayment);


        /// <summary>
        /// 查询全部
        /// </summary>
        /// <returns></returns>
        List<weldetosystemsetup> SelectDataAll();


        /// <summary>
        /// 查询第一条
        /// </summary>
        /// <returns></returns>
        weldetosystemsetup SelectDataFirst();
    }
}
