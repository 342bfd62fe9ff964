/*
 * Adds, updates, deletes and lists the detail lines of settled orders, in the same shape as the
 * extras service. QueryUpdataDetail projects an order's lines into the sale-detail shape that
 * PosRemoteServices.A_UpLoadData sends up together with QueryUpdataMaster's rows.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    /// <summary>
    /// Every write goes through base.Change&lt;weldetofoodorderdetail&gt;() and every read through
    /// base.AsQueryable() or base.GetList(); each method hands back the bool or list of that base
    /// call with no checks of its own.
    /// </summary>
    public class weldetofoodorderdetailServices : Repository<weldetofoodorderdetail>, IweldetofoodorderdetailServices
    {
        /// <summary>
        /// The call runs synchronously and returns the insert's bool result directly.
        /// </summary>
        public bool InsertAsync(weldetofoodorderdetail entity)
        {
            return base.Change<weldetofoodorderdetail>().Insert(entity);
        }

        /// <summary>
        /// The whole list goes to the base InsertOrUpdate in one call, and the result is whatever
        /// the base reports.
        /// </summary>
        public bool InsertOrUpdate(List<weldetofoodorderdetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Columns left out of this update, such as foodTypeId, setPrice, costPrice, costAmount,
        /// feedCostAmount, itemType and billerId, keep their stored values, so setting them on
        /// entity has no effect here.
        /// </summary>
        public bool UpdateAsync(weldetofoodorderdetail entity)
        {
            // Writes the line's dish, quantity and amount columns on the row whose id matches.
            return base.Change<weldetofoodorderdetail>().Update(a => new weldetofoodorderdetail
            {
                orderId = entity.orderId,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                number = entity.number,
                name = entity.name,
                specName = entity.specName,
                quantity = entity.quantity,
                price = entity.price,
                realPrice = entity.realPrice,
                discount = entity.discount,
                amount = entity.amount,
                realAmount = entity.realAmount,
                taskAmount = entity.taskAmount,
                feedAmount = entity.feedAmount,
                reduceAmount = entity.reduceAmount,
                allAmount = entity.allAmount,
                dataType = entity.dataType,
                remark = entity.remark
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Updates one line at a time through the single-row overload, one statement per line.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodorderdetail> entity)
        {
            // True only when every line was updated; an empty list returns true.
            bool state = true;
            foreach (var item in entity)
            {
                // The update is called before && so every line is still written after an earlier
                // failure; with state first, short-circuiting would skip the remaining lines once
                // one failed.
                state = UpdateAsync(item) && state;
            }
            return state;
        }

        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodorderdetail>().DeleteById((object)id);
        }

        /// <summary>
        /// Deletes one id at a time rather than in a batch; an empty array deletes nothing and
        /// returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool state = true;
            foreach (var item in ids)
            {
                // As in the list update, the delete comes before && so a failed id does not stop
                // the later ones; for example, ids {5, 6} with 5 failing still deletes 6 and
                // returns false.
                state = base.Change<weldetofoodorderdetail>().DeleteById(item) && state;
            }
            return state;
        }

        public List<weldetofoodorderdetail> SelectByOrderId(List<long> orderIds)
        {
            // Returns the lines whose orderId is in the list, with no sort, so rows come in
            // whatever order the database gives.
            return base.AsQueryable().Where(p => orderIds.Contains(p.orderId)).ToList();
        }

        public List<weldetofoodorderdetail> GetCaChe()
        {
            // Reads the full table on every call; nothing is kept between calls.
            return base.GetList();
        }

        public List<weldetofoodorderdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            // No condition is built from sName, so the whole table comes back sorted by id.
            Expressionable<weldetofoodorderdetail> expressionable = Expressionable.Create<weldetofoodorderdetail>();
            // WhereIF with true always applies the expression, which holds no conditions here;
            // sorting by id gives a repeatable order.
            return base.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id).ToList();
        }

        /// <summary>
        /// 查询待上传的细单：订单的明细行，带上主单的日期、单号、门店、桌台，以及菜品分类与出品部门
        /// </summary>
        public List<weldetofoodsaledetail> QueryUpdataDetail(List<long> orderIds, sysuser sysUser)
        {
            // Left joins, so a line whose order, desk, category or dish row is gone is still sent.
            return base.AsQueryable()
                .LeftJoin<weldetofoodordermaster>((a, b) => a.orderId == b.orderId)
                .LeftJoin<weldetofooddesk>((a, b, d) => b.deskId == d.id)
                .LeftJoin<weldetofoodcategory>((a, b, d, c) => a.foodTypeId == c.id)
                .LeftJoin<weldetofood>((a, b, d, c, f) => a.foodId == f.id)
                .Where((a, b, d, c, f) => orderIds.Contains(a.orderId))
                .Select((a, b, d, c, f) => new weldetofoodsaledetail
                {
                    id = a.id,
                    detailId = a.id,
                    orderId = a.orderId,
                    orderDate = b.orderDate,
                    orderNo = b.orderNo,
                    corpId = b.corpId,
                    storeId = b.storeId,
                    storeName = sysUser.storeName,
                    ordertype = b.ordertype,
                    deskId = b.deskId,
                    deskName = d.name,
                    foodId = a.foodId,
                    foodSpecId = a.foodSpecId,
                    foodCode = a.number,
                    foodName = a.name,
                    specName = a.specName,
                    foodCategoryId = a.foodTypeId,
                    foodCategoryName = c.name,
                    departId = f.departId,
                    price = a.price,
                    quantity = a.quantity,
                    amount = a.amount,
                    discount = a.discount,
                    realAmount = a.realAmount,
                    setPrice = a.setPrice,
                    realPrice = a.realPrice,
                    taskAmount = a.taskAmount,
                    feedAmount = a.feedAmount,
                    reduceAmount = a.reduceAmount,
                    allAmount = a.allAmount,
                    costPrice = a.costPrice,
                    costAmount = a.costAmount,
                    feedCostAmount = a.feedCostAmount,
                    dataType = a.dataType,
                    itemType = a.itemType,
                    billerId = a.billerId,
                    remark = a.remark
                })
                .With(SqlWith.NoLock)
                .ToList();
        }
    }
}
