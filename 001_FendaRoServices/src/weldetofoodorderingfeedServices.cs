/*
 * Adds, updates, deletes and lists extras rows that carry a stockId, working through the
 * repository base one row or a list at a time. Single and batch updates rewrite detailId, stockId,
 * feedId and quantity on the row with a matching id, leaving orderId and every other column
 * unchanged. Reads return the rows of one order, or the whole table either in full or one page at
 * a time.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofoodorderingfeedServices : Repository<weldetofoodorderingfeed>, IweldetofoodorderingfeedServices
    {
        public bool InsertAsync(weldetofoodorderingfeed entity)
        {
            return base.Change<weldetofoodorderingfeed>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodorderingfeed> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodorderingfeed entity)
        {
            return base.Change<weldetofoodorderingfeed>().Update(a => new weldetofoodorderingfeed
            {
                detailId = entity.detailId,
                stockId = entity.stockId,
                feedId = entity.feedId,
                quantity = entity.quantity,

            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodorderingfeed> entity)
        {
            // state becomes false once any item's update fails and stays false; an
            // empty list returns true.
            bool state = true;
            foreach (var item in entity)
            {
                state &= base.Change<weldetofoodorderingfeed>().Update(a => new weldetofoodorderingfeed
                {
                    detailId = item.detailId,
                    stockId = item.stockId,
                    feedId = item.feedId,
                    quantity = item.quantity,

                }, a => a.id == item.id);
            }
            return state;
        }


        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodorderingfeed>().DeleteById((object)id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is true only if every delete succeeds; an empty array does nothing and
            // returns true.
            bool state = true;
            foreach (var item in ids)
            {
                state &= base.Change<weldetofoodorderingfeed>().DeleteById(item);
            }
            return state;
        }


        public List<weldetofoodorderingfeed> QueryByOrderId(long id)
        {
            // The orderId filter runs in the query, while the sort by id is applied afterwards in
            // memory on the returned list.
            var list = base.Change<weldetofoodorderingfeed>().GetList(o => o.orderId == id).OrderBy(p => p.id).ToList();
            return list;
        }

        public List<weldetofoodorderingfeed> GetCaChe()
        {
            return base.GetList();
        }

        public List<weldetofoodorderingfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodorderingfeed> list = new List<weldetofoodorderingfeed>();
            Expressionable<weldetofoodorderingfeed> expressionable = Expressionable.Create<weldetofoodorderingfeed>();

            // With a null pageIndex or pageSize the comparison is false, so the else branch runs,
            // as it also does for pageIndex 0 or pageSize 0.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList fetches a single page and sets count to the total number of matching
                // rows; pageIndex 2 with pageSize 10 returns rows 11 to 20. Rows are sorted by id
                // before the page is cut.
                list = base.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                // When no valid paging is given, every row is returned sorted by id and count
                // keeps the value passed in.
                list = base.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy((a => a.id)).ToList();
            }
            return list;
        }
    }
}
