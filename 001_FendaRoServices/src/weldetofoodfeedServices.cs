/*
 * Manages extra ingredients: inserts, updates limited to listed columns, soft deletes, a filtered
 * listing, and two lookups used when an order is placed. QueryFromOrdering joins the store's
 * general ingredients with those a dish requires, read through weldetofooddetailfeedServices, and
 * attaches each one's category name. It then marks the ingredients an order line already holds,
 * read through weldetofoodorderingfeedServices, with that link's id and quantity. QueryForSelected
 * returns the given ids already marked as selected.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofoodfeedServices : Repository<weldetofoodfeed>, IweldetofoodfeedServices
    {
        /// <summary>
        /// 写入实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodfeed entity)
        {
            return base.Change<weldetofoodfeed>().Insert(entity);
        }

        /// <summary>
        /// 写入实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodfeed> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodfeed entity)
        {
            // Writes the listed columns to the row with the same id. isDelete is included, so
            // passing false restores a soft-deleted ingredient; columns not listed keep their
            // stored values.
            return base.Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
            {
                corpId=entity.corpId,
                storeId=entity.storeId,
                feedTypeId=entity.feedTypeId,
                name=entity.name,
                price=entity.price,
                purPrice=entity.purPrice,
                departAsType=entity.departAsType,
                departId=entity.departId,
                helpCode=entity.helpCode,
                pinYin=entity.pinYin,
                warrantyDate=entity.warrantyDate,
                warrantyType=entity.warrantyType,
                code=entity.code,
                isPrint=entity.isPrint,
                changePrice=entity.changePrice,
                discounts=entity.discounts,
                status=entity.status,
                image=entity.image,
                currencyFlag=entity.currencyFlag,
                updateTime=entity.updateTime,
                isDelete=entity.isDelete
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodfeed> entity)
        {
            // Starts true, so an empty list runs no update and reports success.
            bool result = true;
            foreach (var item in entity)
            {
                // isDelete is left out here, so the batch update cannot delete or restore an
                // ingredient. Each item is its own update, matched by id.
                result &= base.Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    feedTypeId = item.feedTypeId,
                    name = item.name,
                    price = item.price,
                    purPrice = item.purPrice,
                    departAsType = item.departAsType,
                    departId = item.departId,
                    helpCode = item.helpCode,
                    pinYin = item.pinYin,
                    warrantyDate = item.warrantyDate,
                    warrantyType = item.warrantyType,
                    code = item.code,
                    isPrint = item.isPrint,
                    changePrice = item.changePrice,
                    discounts = item.discounts,
                    status = item.status,
                    image = item.image,
                    currencyFlag = item.currencyFlag,
                    updateTime = item.updateTime
                }, a => a.id == item.id);
            }
            return result;
        }

        /// <summary>
        /// 伪删除一个实体
        /// </summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: the row stays, and only isDelete and updateTime (DateTime.Now) change.
            return base.Change<weldetofoodfeed>().Update(a => new weldetofoodfeed() {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }

        /// <summary>
        /// 伪删除一个实体
        /// </summary>
        /// <param name="ids">主键ID数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts true, so an empty array reports success without running any update.
            bool result = true;
            foreach(var id in ids)
            {
                result &= base.Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }
            return result;
        }

        /// <summary>
        /// 查询所有对象
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodfeed> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// 查询所有对象
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long typeId, string sName,int storeId=0)
        {
            List<weldetofoodfeed> result = new List<weldetofoodfeed>();

            // The conditions are built once, so both branches below apply the same filter, and
            // soft-deleted rows are always excluded.
            Expressionable<weldetofoodfeed> where = Expressionable.Create<weldetofoodfeed>();
            where = where.And(a => a.isDelete == false);
          
            // The keyword matches any part of either name or pinYin, so one search term covers
            // both fields.
            if (!string.IsNullOrEmpty(sName))//关键词
            {
                where = where.And(a => a.name.Contains(sName) || a.pinYin.Contains(sName));
            }
            // A typeId of zero or below means every category. Likewise storeId 0, the default,
            // means every store.
            if (typeId > 0) where = where.And(a => a.feedTypeId == typeId);
            if (storeId > 0) where = where.And(a => a.storeId == storeId);//门店
            // Paging needs pageIndex of at least 1 and a positive pageSize. A null value fails the
            // comparison and falls to the full list, and count is then left unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // count receives the total number of matching rows across all pages, not the
                // number of rows returned.
                var queryResultPage = base.AsQueryable()
                                  .WhereIF(true, where.ToExpression())
                                  .OrderBy(a => a.name, OrderByType.Asc)
                                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
                // Pages are taken in name order, and this page's rows are sorted by name again in memory.
                result = queryResultPage.OrderBy(a => a.name).ToList();
            }
            else
            {
                result = base.AsQueryable()
                     .WhereIF(true, where.ToExpression()
                     ).OrderBy(a=>a.name,OrderByType.Asc).ToList();
            }


            return result;
        }

        /// <summary>
        /// 开单前，附加配料的查询
        /// </summary>
        /// <param name="orderingId"></param>
        /// <param name="foodId"></param>
        /// <returns></returns>
        public List<weldetofoodfeed> QueryFromOrdering(long orderingId,long foodId,int storeId=0)
        {
            // The dish's required ingredients: the list from GetList is filtered by foodId in
            // memory, which yields the feedIds that must be offered for this dish.
            var reqList = new weldetofooddetailfeedServices().GetList().Where(p => p.foodId == foodId).ToList();//此菜必须的配料

            List<weldetofoodfeed> result = new List<weldetofoodfeed>();
            Expressionable<weldetofoodfeed> where = Expressionable.Create<weldetofoodfeed>();
            where = where.And(a => a.isDelete == false);
            // With required ingredients, a row qualifies when it is a general ingredient
            // (currencyFlag 1) of storeId or its id is a required feedId. && binds tighter than
            // ||, so a required ingredient from another store still appears, and the whole
            // condition is still combined with isDelete == false. storeId 0 here matches only rows
            // whose storeId is 0, unlike QueryPageAsync.
            if (reqList.Count > 0)
            {
                var taskIds=reqList.Select(p=>p.feedId).ToList();
                where = where.And(a => a.currencyFlag==1 && a.storeId==storeId || taskIds.Contains(a.id));//门店

            }
            else
            {
                where = where.And(a => a.currencyFlag == 1 && a.storeId == storeId);//门店
            }

            // The left join keeps ingredients with no matching category, and their feedTypeName is
            // then null. The projection sets orderingFeedId to 0 and selectedFlag to false, so the
            // step below decides them, and rows are ordered by feedTypeId.
            result = base.AsQueryable()
                 .WhereIF(true, where.ToExpression())
                  .LeftJoin<weldetofoodfeedcategory>((f, s) => f.feedTypeId == s.id)
                  .Select((f, s) => new weldetofoodfeed() { id= f.id, name=f.name, feedTypeId=f.feedTypeId, feedTypeName=s.name, orderingFeedId= 0,selectedFlag=false,price=f.price})
                 .OrderBy(f => f.feedTypeId, OrderByType.Asc).ToList();

            //加载已绑定的信息
            if(orderingId > 0)
            {
                // Only links whose detailId equals orderingId are read, filtered in memory on the
                // list GetList returns. An orderingId of 0 or below skips this step, so nothing is
                // marked.
                var orderingReqList = new weldetofoodorderingfeedServices().GetList().Where(p => p.detailId == orderingId).ToList();//已绑定的配料

                if (orderingReqList.Count > 0)
                {
                    foreach(var item in result)
                    {
                        // For example, a link with feedId 7, id 31 and quantity 2 gives the
                        // ingredient with id 7 orderingFeedId 31, selectedFlag true and quantity
                        // 2. If several links share a feedId, only the first is used. Ingredients
                        // with no link keep their projected values.
                        var model = orderingReqList.Where(p => p.feedId == item.id).FirstOrDefault();
                        if (model != null)
                        {
                            item.orderingFeedId = model.id;
                            item.selectedFlag = true;
                            item.quantity =Convert.ToInt32(model.quantity);
                        }
                    }
                }
            }
           

            return result;
        }

        /// <summary>
        /// 开单前，配料查询
        /// </summary>
        /// <param name="ids">配料ID</param>
        /// <returns></returns>
        public List<weldetofoodfeed> QueryForSelected(List<long> ids)
        {
            // Takes the ids as given, with no isDelete or store filter, so soft-deleted
            // ingredients are returned too. Ids with no row are simply absent, and every returned
            // row is marked selected.
            var result= base.AsQueryable().Where(p => ids.Contains(p.id)).ToList();
            foreach (var item in result)
            {
                item.selectedFlag = true;
            }
            return result;
        }
    }
}
