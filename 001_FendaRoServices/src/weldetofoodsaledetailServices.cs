/*
 * Stores, updates, deletes and lists sold-item rows. Edits go through
 * Change<weldetofoodsaledetail>() and match rows on id. Reads go through AsQueryable, either
 * filtered by foodId or paged. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SqlSugar;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using Yitter.IdGenerator;


namespace FendaRo.Services
{
    public class weldetofoodsaledetailServices : Repository<weldetofoodsaledetail>, IweldetofoodsaledetailServices
    {
        /// <summary>
        /// Inserts one row and returns the bool from Insert. Despite the name, it runs
        /// synchronously.
        /// </summary>
        public bool InsertAsync(weldetofoodsaledetail entity)
        {
            return this.Change<weldetofoodsaledetail>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodsaledetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Writes every listed column from entity onto the row whose id equals entity.id. id is not
        /// in the list, so the key is never changed.
        /// </summary>
        public bool UpdateAsync(weldetofoodsaledetail entity)
        {
            return this.Change<weldetofoodsaledetail>().Update(a => new weldetofoodsaledetail()
            {

                orderId = entity.orderId,
                orderDate = entity.orderDate,
                orderNo = entity.orderNo,
                corpId = entity.corpId,
                storeId = entity.storeId,
                storeName = entity.storeName,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                foodCode = entity.foodCode,
                foodName = entity.foodName,
                specName = entity.specName,
                foodCategoryId = entity.foodCategoryId,
                foodCategoryName = entity.foodCategoryName,
                price = entity.price,
                quantity = entity.quantity,
                amount = entity.amount,
                discount = entity.discount,
                discountAmount = entity.discountAmount,
                realAmount = entity.realAmount,
                departId = entity.departId,
                departName = entity.departName,
                ordertype = entity.ordertype,
                deskId = entity.deskId,
                deskName = entity.deskName,
                remark = entity.remark,
                detailId = entity.detailId,
                realPrice = entity.realPrice,
                taskAmount = entity.taskAmount,
                feedAmount = entity.feedAmount,
                reduceAmount = entity.reduceAmount,
                allAmount = entity.allAmount,
                costPrice = entity.costPrice

            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Sends one separate update statement per item, using the same column list as the
        /// single-item overload.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodsaledetail> entity)
        {
            // Starts as true, so an empty list returns true. A failed pass clears it, so the value
            // returned is false if any update fails.
            bool result = true;
            foreach (var item in entity)
            {
                result &= this.Change<weldetofoodsaledetail>().Update(a => new weldetofoodsaledetail()
                {

                    orderId = item.orderId,
                    orderDate = item.orderDate,
                    orderNo = item.orderNo,
                    corpId = item.corpId,
                    storeId = item.storeId,
                    storeName = item.storeName,
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    foodCode = item.foodCode,
                    foodName = item.foodName,
                    specName = item.specName,
                    foodCategoryId = item.foodCategoryId,
                    foodCategoryName = item.foodCategoryName,
                    price = item.price,
                    quantity = item.quantity,
                    amount = item.amount,
                    discount = item.discount,
                    discountAmount = item.discountAmount,
                    realAmount = item.realAmount,
                    departId = item.departId,
                    departName = item.departName,
                    ordertype = item.ordertype,
                    deskId = item.deskId,
                    deskName = item.deskName,
                    remark = item.remark,
                    detailId = item.detailId,
                    realPrice = item.realPrice,
                    taskAmount = item.taskAmount,
                    feedAmount = item.feedAmount,
                    reduceAmount = item.reduceAmount,
                    allAmount = item.allAmount,
                    costPrice = item.costPrice

                }, a => a.id == item.id);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            return this.Change<weldetofoodsaledetail>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts as true, so an empty array returns true. A failed delete clears it, so the
            // result is false if any delete fails.
            bool result = true;
            foreach (var id in ids)
            {
                result &= this.Change<weldetofoodsaledetail>().DeleteById(id);
            }

            return result;
        }

        /// <summary>
        /// Returns every stored row, with no filter, ordering or paging.
        /// </summary>
        public List<weldetofoodsaledetail> GetCaChe()
        {
            return base.GetList();
        }

        public List<weldetofoodsaledetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodsaledetail>();

            var whereExpression = Expressionable.Create<weldetofoodsaledetail>();

            // A null or zero pageIndex or pageSize makes this false, and every row is returned. In
            // the paged branch ToPageList fills count with the total number of rows.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = base.AsQueryable().WhereIF(true, whereExpression.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // The unpaged branch sorts by ascending id and never writes count, so the caller
                // gets back the value it passed in.
                list = base.AsQueryable().WhereIF(true, whereExpression.ToExpression()).OrderBy(a => a.id).ToList();
            }

            return list;
        }


        /// <summary>
        /// A foodId of 0 or less skips the filter and returns every row in ascending id order. A
        /// positive foodId returns only that food's rows, in the same order.
        /// </summary>
        public List<weldetofoodsaledetail> QueryAsync(long foodId)
        {
            var list = new List<weldetofoodsaledetail>();
            var whereExpression = Expressionable.Create<weldetofoodsaledetail>();
            if (foodId > 0)
            {
                whereExpression = whereExpression.And(a => a.foodId == foodId);
            }

            list = base.AsQueryable().WhereIF(true, whereExpression.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }

        public List<weldetofoodsaledetail> SelectAll()
        {
            return null;
        }
    }

}
