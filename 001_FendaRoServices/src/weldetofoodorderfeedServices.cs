/*
 * Adds, updates, deletes and lists the extras recorded against ordered dishes, working through the
 * repository base one row or a list at a time. Updates rewrite detailId, orderId, feedId, quantity
 * and price on the row with a matching id. Reads return either the rows for a set of order ids or
 * the whole table.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofoodorderfeedServices : Repository<weldetofoodorderfeed>, IweldetofoodorderfeedServices
    {
        public bool InsertAsync(weldetofoodorderfeed entity)
        {
            return base.Change<weldetofoodorderfeed>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodorderfeed> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodorderfeed entity)
        {
            // Only the columns named in this initializer are written, and only on the row whose id
            // equals entity.id; the id and any other column are left as they are.
            return base.Change<weldetofoodorderfeed>().Update(a => new weldetofoodorderfeed
            {
                detailId = entity.detailId,
                orderId = entity.orderId,
                feedId = entity.feedId,
                quantity = entity.quantity,
                price = entity.price

            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodorderfeed> entity)
        {
            // state stays true only if every item is updated; an
            // empty list does no work and returns true.
            bool state = true;
            foreach (var item in entity)
            {
                state &= base.Change<weldetofoodorderfeed>().Update(a => new weldetofoodorderfeed
                {
                    detailId = item.detailId,
                    orderId = item.orderId,
                    feedId = item.feedId,
                    quantity = item.quantity,
                    price = item.price

                }, a => a.id == item.id);
            }
            return state;
        }

        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodorderfeed>().DeleteById((object)id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            // As with the batch update, the result is true only if every delete succeeds, and an
            // empty array returns true.
            bool state = true;
            foreach (var item in ids)
            {
                state &= base.Change<weldetofoodorderfeed>().DeleteById(item);
            }
            return state;
        }


        public List<weldetofoodorderfeed> SelectByOrderId(List<long> orderIds)
        {
            // The Contains call on the id list is turned by SqlSugar into a filter on orderId, so
            // the rows of every listed order come back from one query.
            var list = base.AsQueryable().Where(p => orderIds.Contains(p.orderId)).ToList();
            return list;
        }

        public List<weldetofoodorderfeed> GetCaChe()
        {
            return base.GetList();
        }

        public List<weldetofoodorderfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodorderfeed> list = new List<weldetofoodorderfeed>();
            Expressionable<weldetofoodorderfeed> expressionable = Expressionable.Create<weldetofoodorderfeed>();
            // No condition is added to the expression, so the whole table is returned, sorted
            // ascending by id.
            list = base.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy((a => a.id)).ToList();

            return list;
        }
    }
}
