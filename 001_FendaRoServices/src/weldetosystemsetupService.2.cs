/*
 * Reads and edits per-store system settings: UpdDataInfo changes only orderNumberType on rows
 * matched by storeId, SelectDataAll lists rows with storeId above 0 in storeId order, and
 * SelectDataFirst returns one row.
 */
using System.Collections.Generic;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
namespace FendaRo.Services
{
    public class weldetosystemsetupService : Repository<weldetosystemsetup>, IweldetosystemsetupService
    {
        public bool UpdDataInfo(weldetosystemsetup systemsetup)
        {
           
            var isSucceed = this.Update(a => new weldetosystemsetup
            {
                orderNumberType=systemsetup.orderNumberType,
               
            }, a => a.storeId == systemsetup.storeId);

            return isSucceed;
        }
              
        public List<weldetosystemsetup> SelectDataAll()
        {
            List<weldetosystemsetup> list = new List<weldetosystemsetup>();
            var expressionable = Expressionable.Create<weldetosystemsetup>();
            expressionable = expressionable.And(a => a.storeId > 0);
            

            list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.storeId, OrderByType.Asc).ToList();
            return list;
        }

        /// <summary>
        /// 查询第一条数据，返回单个实例
        /// </summary>
        /// <returns></returns>
        public weldetosystemsetup SelectDataFirst()
        {
            // No order is given, so which row with an id above 0 comes back is up to the database;
            // with no such row the result is null.
            var weldetosystemsetup = GetFirst(p => p.id > 0);
            return weldetosystemsetup;
        }


    }
}
