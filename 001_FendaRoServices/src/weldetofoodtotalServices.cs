/*
 * Stores and reads dish set totals, each holding a quantity, a price and minimum and maximum
 * quantities for a store's dish and spec. Inserts, updates and deletes go through
 * Change<weldetofoodtotal>(), and reads go through the base repository's queryable. Unlike the
 * other services in this code, removal deletes the row rather than setting a flag.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FendaRo.Services
{
    public class weldetofoodtotalServices : Repository<weldetofoodtotal>, IweldetofoodtotalServices
    {
        public bool InsertAsync(weldetofoodtotal entity)
        {
            return Change<weldetofoodtotal>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodtotal> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Overwrites corpId through maxQty on the row with entity.id and sets updateTime to the
        /// current local time.
        /// </summary>
        public bool UpdateAsync(weldetofoodtotal entity)
        {
            return Change<weldetofoodtotal>().Update(a => new weldetofoodtotal
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                qty = entity.qty,
                price = entity.price,
                minQty = entity.minQty,
                maxQty = entity.maxQty,
                updateTime = DateTime.Now
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Writes the same columns for each item in turn. result is false if any item's update fails
        /// and stays true for an empty list.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodtotal> entity)
        {
            bool result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetofoodtotal>().Update(a => new weldetofoodtotal
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    qty = item.qty,
                    price = item.price,
                    minQty = item.minQty,
                    maxQty = item.maxQty,
                    updateTime = DateTime.Now
                }, a => a.id == item.id);
            }
            return result;
        }

        /// <summary>
        /// Physically deletes the row matching id, so no later update can restore it.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodtotal>().Delete(a => a.id == id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool result = true;

            return result;
        }

        public List<weldetofoodtotal> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// No conditions are added, so the filter matches every row. With a positive pageIndex and
        /// pageSize, count receives the total row count and the page keeps the database's order.
        /// When either argument is null or not positive, all rows come back sorted by id.
        /// </summary>
        public List<weldetofoodtotal> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var modelList = new List<weldetofoodtotal>();
            var where = Expressionable.Create<weldetofoodtotal>();

            if (pageIndex >= 1 && pageSize > 0)
            {
                modelList = (from f in base.AsQueryable()
                                 .WhereIF(true, @where.ToExpression())
                                 .ToPageList(pageIndex.Value, pageSize.Value, ref count)
                             select f).ToList();
            }
            else
            {
                modelList = base.AsQueryable()
                            .WhereIF(true, where.ToExpression())
                            .OrderBy(a => a.id)
                            .ToList();
            }
            return modelList;
        }
    }
}
