/*
 * Reads and writes weldetofoodorderfeed rows on top of the Repository base class. Inserts, updates
 * and deletes are issued through Change<weldetofoodorderfeed>(), while the queries use
 * AsQueryable() or GetList(). The list and id-array variants call the single-row operation once
 * per item and AND the results together, so one failure makes the whole call return false.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodorderfeedServices
    /// </summary>	
    public class weldetofoodorderfeedServices : Repository<weldetofoodorderfeed>, IweldetofoodorderfeedServices
    {
        public bool InsertAsync(weldetofoodorderfeed entity)
        {
            // Returns the insert call's bool result directly, without reading back any generated
            // id.
            return Change<weldetofoodorderfeed>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodorderfeed> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodorderfeed entity)
        {
            // The update sets only detailId, orderId, feedId, quantity and price, on the row whose
            // id equals entity.id; columns outside this expression are left as stored.
            return Change<weldetofoodorderfeed>().Update(m => new weldetofoodorderfeed
            {
                detailId = entity.detailId,
                orderId  = entity.orderId,
                feedId   = entity.feedId,
                quantity = entity.quantity,
                price    = entity.price
            }, m => m.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodorderfeed> entity)
        {
            // Each pass folds into the flag, so the result is false if any update fails; an empty
            // list returns true.
            var reault = true;
            foreach (var item in entity)
            {
                reault &= Change<weldetofoodorderfeed>().Update(m => new weldetofoodorderfeed
                {
                    detailId = item.detailId,
                    orderId  = item.orderId,
                    feedId   = item.feedId,
                    quantity = item.quantity,
                    price    = item.price
                }, m => m.id == item.id);
            }

            return reault;
        }


        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodorderfeed>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            // Ids arrive as int and are widened per call; the result is false if any delete fails,
            // and an empty array returns true.
            foreach (int i in ids) result &= Change<weldetofoodorderfeed>().DeleteById(i);
            return result;
        }

        /// <summary>
        /// 根据订单编号查询
        /// </summary>
        /// <param name="orderIds"></param>
        /// <returns></returns>
        public List<weldetofoodorderfeed> SelectByOrderId(List<long> orderIds)
        {
            // orderIds.Contains is turned into a membership test on orderId, so the list holds
            // every row whose orderId appears in orderIds.
            var list = AsQueryable().Where(p => orderIds.Contains(p.orderId)).ToList();
            return list;
        }

        public List<weldetofoodorderfeed> GetCaChe()
        {
            return GetList();
        }

        public List<weldetofoodorderfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodorderfeed>();
            // No conditions are added to exp, so the WhereIF filter below matches every row. The
            // result is the whole table, ordered by id.
            var exp = Expressionable.Create<weldetofoodorderfeed>();

            //绑定查询延迟
            list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }
    }
}
