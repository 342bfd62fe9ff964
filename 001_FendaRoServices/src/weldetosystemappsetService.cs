/*
 * Updates the app print settings kept for each system user.
 */
using FendaRo.Repository;
using SqlSugar;
using FendaRo.Model;
using FendaRo.Library;

namespace FendaRo.Services
{
    public class weldetosystemappsetService : Repository<weldetosystemappset>, IweldetosystemappsetService
    {
        /// <summary>
        /// 执行修改数据操作
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public bool UpdDataInfo(weldetosystemappset entry)
        {
            // Sets orderingPrtId, prePayPrtId and settlementPrtId on every row with
            // entry.sysUserId and leaves all other columns unchanged.
            bool returnValue = base.Update(a => new weldetosystemappset
            {
                orderingPrtId = entry.orderingPrtId,
                prePayPrtId = entry.prePayPrtId,
                settlementPrtId = entry.settlementPrtId
            }, a => a.sysUserId == entry.sysUserId);
            return returnValue;
        }
    }
}
