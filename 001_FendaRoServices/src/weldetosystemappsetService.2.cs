/*
 * Updates a user's printer settings: UpdDataInfo writes orderingPrtId, prePayPrtId and
 * settlementPrtId onto every row whose sysUserId equals entry.sysUserId and leaves other columns
 * as they are.
 */
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
namespace FendaRo.Services
{
    public class weldetosystemappsetService : Repository<weldetosystemappset>, IweldetosystemappsetService
    {
        public bool UpdDataInfo(weldetosystemappset entry)
        {
            
            var isSucceed = this.Update(a => new weldetosystemappset
            {
                orderingPrtId=entry.orderingPrtId,
                prePayPrtId=entry.prePayPrtId,
                settlementPrtId=entry.settlementPrtId
            }, a => a.sysUserId == entry.sysUserId);

            return isSucceed;
        }

    }
}
