/*
 * Stores and reads food-ordering task rows through the inherited repository. Each write and most
 * reads first call base.Change for the row type and then act on the object it returns, while the
 * paging query and the amount calculation use base.AsQueryable directly. Batch updates and deletes
 * run one statement per item and combine the results. GetOrderingTaskAmount adds up the task
 * prices for one order to give an extra charge.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    public class weldetofoodorderingtaskServices : Repository<weldetofoodorderingtask>, IweldetofoodorderingtaskServices
    {
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodorderingtask entity)
        {
            var _db = base.Change<weldetofoodorderingtask>();
            return _db.Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodorderingtask> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodorderingtask entity)
        {
            var _db = base.Change<weldetofoodorderingtask>();

            // Only detailId and tastId are written, on the row whose id matches entity.id; no
            // other column of the entity is sent to the database.
            return _db.Update(a => new weldetofoodorderingtask { detailId = entity.detailId, tastId = entity.tastId }, a => a.id == entity.id);
        }
        public bool UpdateAsync(List<weldetofoodorderingtask> entity)
        {
            // The result is false if any update fails, and an empty list gives true.
            var falg = true;
            foreach (var item in entity)
            {
                var _db = base.Change<weldetofoodorderingtask>();

                // One update is issued per item, each setting only detailId and tastId for the row
                // whose id matches.
                falg &= _db.Update(a => new weldetofoodorderingtask { detailId = item.detailId, tastId = item.tastId }, a => a.id == item.id);
            }
            return falg;
        }


        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            var _db = base.Change<weldetofoodorderingtask>();
            return _db.DeleteById(id);
        }

        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any delete fails, and an empty array gives true.
            bool falg = true;
            foreach (int id in ids)
            {
                var _db = base.Change<weldetofoodorderingtask>();
                // Each id is deleted on its own, so the ids before a failed delete stay deleted.
                falg &= _db.DeleteById(id);
            }
            return falg;
        }

        /// <summary>
        /// 查询一个列表
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<weldetofoodorderingtask> QueryByOrderId(long id)
        {
            // The rows for the order are loaded first and then sorted by id in memory with LINQ,
            // not in the database.
            var model = base.Change<weldetofoodorderingtask>().GetList(a => a.orderId == id).OrderBy(p => p.id).ToList();
            return model;
        }

        /// <summary>
        /// 查询所有记录
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderingtask> GetCaChe()
        {
            // No filter is applied, so every row of the table is returned.
            return base.GetList();
        }

        /// <summary>
        /// 根据条件查询一个带分页的数据列表
        /// </summary>
        /// <param name="count">总记录数</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="sName">关键字查询</param>
        /// <returns></returns>
        public List<weldetofoodorderingtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodorderingtask>();

            Expressionable<weldetofoodorderingtask> whereExpress = Expressionable.Create<weldetofoodorderingtask>();

            // A null pageIndex or pageSize makes this comparison false, so the else branch returns
            // all rows and leaves count as passed. For example, pageIndex 2 and pageSize 10 return
            // rows 11 to 20 and set count to the total row count.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Rows are sorted by id in the query, before the page is taken.
                list = base.AsQueryable().WhereIF(true, whereExpress.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToPageList((int)pageIndex, (int)pageSize, ref count);
            }
            else
            {
                list = base.AsQueryable().WhereIF(true, whereExpress.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToList();
            }
            return list;
        }

        public decimal GetOrderingTaskAmount(weldetofoodordering entity)
        {
            decimal amount = decimal.Zero;
            // All task rows that share the order id of the given entity are loaded.
            var ls = base.AsQueryable().Where(p => p.orderId == entity.orderId).ToList();
            if (ls == null || ls.Count == 0)
            {
                return decimal.Zero;
            }
            foreach (var item in ls)
            {
                // With addPriceWay 1 the price is added once. With 2 it is multiplied by the
                // ordered quantity, and any other value adds nothing. For example, a task at 5
                // with way 1 and a task at 3 with way 2, at quantity 4, give 5 + 12 = 17.
                if (item.addPriceWay == 1)
                    amount = amount + item.taskPrice;
                else if (item.addPriceWay == 2)
                {
                    amount = amount + (item.taskPrice * entity.quantity);
                }
            }
            return amount;
        }
    }
}
