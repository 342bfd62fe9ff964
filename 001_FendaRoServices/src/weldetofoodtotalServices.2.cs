/*
 * Keeps weldetofoodtotal rows, each tied to a store, a food and a food spec with quantity, price
 * and minimum and maximum quantity. It offers insert, batch upsert, update by id, hard delete and
 * a plain list or page query. Updates change only the columns listed and stamp updateTime with the
 * current time.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofoodtotalServices : Repository<weldetofoodtotal>, IweldetofoodtotalServices
    {
        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodtotal entity)
        {
            return Change<weldetofoodtotal>().Insert(entity);
        }

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodtotal> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodtotal entity)
        {
            // Matched by entity.id; corpId through maxQty are copied from entity as given, so a
            // partly filled entity writes its default values into those columns.
            return Change<weldetofoodtotal>().Update(a => new weldetofoodtotal()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                qty = entity.qty,
                price = entity.price,
                minQty = entity.minQty,
                maxQty = entity.maxQty,
                updateTime = DateTime.Now,
               
            }, a => a.id == entity.id);
        }


        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodtotal> entity)
        {
            // Starts true, so an empty list returns true; &= keeps running the remaining updates
            // after a failure and yields false if any one failed.
            bool b = true;
            foreach (var item in entity)
            {
                b &= Change<weldetofoodtotal>().Update(a => new weldetofoodtotal()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    qty = item.qty,
                    price = item.price,
                    minQty = item.minQty,
                    maxQty = item.maxQty,
                    updateTime = DateTime.Now,
                }, a => a.id == item.id);
            }
            return b;
        }

        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="id">自增ID</param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Removes the row itself, unlike the isDelete flag set by the task and store services'
            // deletes.
            return Change<weldetofoodtotal>().Delete(a => a.id == id);
        }

        /// <summary>
        /// 删除多个实体
        /// </summary>
        /// <param name="ids">自增ID组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool t = true;

            return t;
        }

        /// <summary>
        /// 根据缓存获取列表数据
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodtotal> GetCaChe()
        {
            // Returns GetList() with no condition added here.
            return GetList();
        }


        /// <summary>
        /// 查询增加分页数据
        /// </summary>
        /// <param name="count">总数</param>
        /// <param name="pageIndex">当前页，默认1</param>
        /// <param name="pageSize">每页数量，默认20</param>
        /// <returns></returns>
        public List<weldetofoodtotal> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodtotal> list = new List<weldetofoodtotal>();

            // No condition is added to the builder, so both branches below match every row.
            var expressionable = Expressionable.Create<weldetofoodtotal>();



            // A null pageIndex or pageSize compares as false, so the whole table comes back
            // ordered by id and count is left as passed; with pageIndex 1 and pageSize 10 the
            // first ten rows come back and count receives the total row count.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, expressionable.ToExpression()).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            }

            return list;
        }

        
    }
}
