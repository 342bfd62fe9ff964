/*
 * Reads and writes per-store system settings. One call changes a store's orderNumberType, and the
 * others list the settings rows that have positive store ids or fetch a single row.
 */
using FendaRo.Repository;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using FendaRo.Model;
using FendaRo.Library;

namespace FendaRo.Services
{
    public class weldetosystemsetupService : Repository<weldetosystemsetup>, IweldetosystemsetupService
    {
        /// <summary>
        /// 执行修改数据操作
        /// </summary>
        /// <param name="systemsetup"></param>
        /// <returns></returns>
        public bool UpdDataInfo(weldetosystemsetup systemsetup)
        {
            // Only orderNumberType changes, on every row whose storeId equals systemsetup.storeId;
            // the other values in systemsetup are ignored.
            bool returnValue = base.Update(a => new weldetosystemsetup
            {
                orderNumberType = systemsetup.orderNumberType
            }, a => a.storeId == systemsetup.storeId);
            return returnValue;
        }
        public List<weldetosystemsetup> SelectDataAll()
        {
            List<weldetosystemsetup> returnValue = new List<weldetosystemsetup>();

            var where = Expressionable.Create<weldetosystemsetup>();
            where = where.And(a => a.storeId > 0);

            // Rows with storeId 0 or below are left out, and the rest come back in storeId order.
            returnValue = base.AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.storeId).ToList();
            return returnValue;
        }
        public weldetosystemsetup SelectDataFirst()
        {
            // Returns the first row with a positive id, whichever store it belongs to.
            weldetosystemsetup returnValue = base.GetFirst(p => p.id > 0);
            return returnValue;
        }
    }
}
