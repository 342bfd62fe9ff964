/*
 * Provides data access for weldetofoodorderingtask rows through the inherited repository, covering
 * insert, update, delete and read operations. Most writes go through
 * Change<weldetofoodorderingtask>(), while reads use GetList or AsQueryable. The batch methods
 * make one call per item and AND the results together. It also totals an order's task prices,
 * scaling some of them by the ordered quantity.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodorderingtaskServices : Repository<weldetofoodorderingtask>, IweldetofoodorderingtaskServices
    {
        public weldetofoodorderingtaskServices() : base(null)
        {
        }

        public bool InsertAsync(weldetofoodorderingtask entity)
        {
            return Change<weldetofoodorderingtask>().Insert(entity);

        }
        public bool InsertOrUpdate(List<weldetofoodorderingtask> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetofoodorderingtask entity)
        {

            // Only detailId and tastId are written, to the row whose id matches, so other columns
            // keep their stored values.
            return Change<weldetofoodorderingtask>().Update(a => new weldetofoodorderingtask() { detailId = entity.detailId, tastId = entity.tastId }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodorderingtask> entity)
        {
            bool isTrue = true;

            foreach (var item in entity)
            {
                // Every item is still updated after a failure, but one false makes the overall
                // result false; an empty list returns true.
                isTrue &= Change<weldetofoodorderingtask>().Update(a => new weldetofoodorderingtask() { detailId = item.detailId, tastId = item.tastId }, a => a.id == item.id);
            }

            return isTrue;
        }



        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodorderingtask>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var r = true;
            foreach (var item in ids)
            {
                // Same AND pattern as the batch update: every id is attempted, any failure yields
                // false, and an empty array yields true.
                r &= Change<weldetofoodorderingtask>().DeleteById(item);
            }

            return r;
        }


        /// <summary>
        /// 根据订单id查询订单的任务详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<weldetofoodorderingtask> QueryByOrderId(long id)
        {
            var d = Change<weldetofoodorderingtask>().GetList(a => a.orderId == id).OrderBy(p => p.id).ToList();
            return d;
        }


        public List<weldetofoodorderingtask> GetCaChe()
        {
            var result = GetList();

            return result;
        }

        public List<weldetofoodorderingtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var result = new List<weldetofoodorderingtask>();

            var wheres = Expressionable.Create<weldetofoodorderingtask>(); //创建表达式


            // A null pageIndex or pageSize makes these comparisons false, so the else branch
            // returns all rows and leaves count unchanged. For pageIndex 2 and pageSize 10,
            // ToPageList returns rows 11–20 by id and sets count to the total.
            if (pageIndex >= 1 && pageSize > 0)
            {
                result = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                result = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.id).ToList();
            }

            return result;
        }

        /// <summary>
        /// 查询套菜任务中价格
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public decimal GetOrderingTaskAmount(weldetofoodordering entity)
        {
            decimal price = 0;
            var tasklist = AsQueryable().Where(p => p.orderId == entity.orderId).ToList();

            if (tasklist == null || tasklist.Count == 0)
            {
                return 0;
            }
            else
            {
                foreach (var item in tasklist)
                {
                    // An addPriceWay of 1 adds the price once, and 2 multiplies it by the
                    // quantity; any other value adds nothing. Tasks priced 5 (way 1) and 3 (way 2)
                    // with quantity 4 give 5 + 12 = 17.
                    if (item.addPriceWay == 1)
                        price += item.taskPrice;
                    else if (item.addPriceWay == 2)
                        price += item.taskPrice * entity.quantity;
                }
            }
            return price;
        }


    }
}
