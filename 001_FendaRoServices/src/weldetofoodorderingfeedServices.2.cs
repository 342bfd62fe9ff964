using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodorderingfeedServices
    /// </summary>	
    public class weldetofoodorderingfeedServices : Repository<weldetofoodorderingfeed>, IweldetofoodorderingfeedServices
    {
        public bool InsertAsync(weldetofoodorderingfeed entity)
        {
            return Change<weldetofoodorderingfeed>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodorderingfeed> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodorderingfeed entity)
        {
            // Writes only detailId, stockId, feedId and quantity for the matching id; orderId is
            // left as stored.
            return Change<weldetofoodorderingfeed>().Update(m => new weldetofoodorderingfeed
            {
                detailId = entity.detailId,
                stockId  = entity.stockId,
                feedId   = entity.feedId,
                quantity = entity.quantity
            }, m => m.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodorderingfeed> entity)
        {
            // The flag is false if any row's update fails, so an earlier failed update cannot
            // end in true; an empty list gives true.
            var reault = true;
            foreach (var item in entity)
            {
                reault &= Change<weldetofoodorderingfeed>().Update(m => new weldetofoodorderingfeed
                {
                    detailId = item.detailId,
                    stockId  = item.stockId,
                    feedId   = item.feedId,
                    quantity = item.quantity
                }, m => m.id == item.id);
            }
            return reault;
        }


        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodorderingfeed>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            // Each int id is widened to long for the lookup; the returned value is false if any
            // delete fails, and an empty array yields true.
            foreach (int i in ids) result &= Change<weldetofoodorderingfeed>().DeleteById(i);
            return result;
        }

        /// <summary>
        /// 根据订单编号查询饲料
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<weldetofoodorderingfeed> QueryByOrderId(long id)
        {
            //获取饲料
            var food = Change<weldetofoodorderingfeed>().GetList(a => a.orderId == id).OrderBy(p => p.id).ToList();
            return food;
        }

        public List<weldetofoodorderingfeed> GetCaChe()
        {
            return GetList();
        }

        public List<weldetofoodorderingfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodorderingfeed>();
            var exp = Expressionable.Create<weldetofoodorderingfeed>();

            // Paging applies only when both values are present and positive; a null or zero value
            // falls through to the full list and leaves count untouched.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Sorting by id happens before the page is cut, so it decides which rows form the page.
                list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToList();
            }

            return list;
        }
    }
}
