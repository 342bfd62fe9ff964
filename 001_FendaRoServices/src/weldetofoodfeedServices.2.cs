/*
 * Reads and writes feed records through the inherited repository, and deletes them softly by
 * setting isDelete and stamping updateTime. The searches filter out soft-deleted rows, while
 * GetCaChe and QueryForSelected add no such filter. QueryFromOrdering builds the feed list for one
 * dish. It combines this store's rows with currencyFlag 1 and the feeds linked to the dish through
 * weldetofooddetailfeedServices. It then adds category names from weldetofoodfeedcategory and
 * marks the feeds already chosen on an order line from weldetofoodorderingfeedServices. Batch
 * methods run one update per item and AND the results together.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using System;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodfeedServices : Repository<weldetofoodfeed>, IweldetofoodfeedServices
    {
        public Boolean InsertAsync(weldetofoodfeed entity)
        {
            return Change<weldetofoodfeed>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodfeed> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public Boolean UpdateAsync(weldetofoodfeed entity)
        {
            // Overwrites each listed column on the row with the same id, including isDelete, so
            // passing an entity with isDelete false brings back a soft-deleted row.
            return Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                feedTypeId = entity.feedTypeId,
                name = entity.name,
                price = entity.price,
                purPrice = entity.purPrice,
                departAsType = entity.departAsType,
                departId = entity.departId,
                helpCode = entity.helpCode,
                pinYin = entity.pinYin,
                warrantyDate = entity.warrantyDate,
                warrantyType = entity.warrantyType,
                code = entity.code,
                isPrint = entity.isPrint,
                changePrice = entity.changePrice,
                discounts = entity.discounts,
                status = entity.status,
                image = entity.image,
                currencyFlag = entity.currencyFlag,
                updateTime = entity.updateTime,
                isDelete = entity.isDelete,
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Same column set as the single-row update except isDelete; the result is false if any
        /// update fails, and an empty list gives true.
        /// </summary>
        public Boolean UpdateAsync(List<weldetofoodfeed> entity)
        {
            bool bo = true;
            foreach(var item in entity)
            {
                // Unlike the single-row overload, isDelete is not written, so a batch update can
                // neither apply nor undo a soft delete. The &= does not short-circuit, so later
                // items are still updated after one fails.
                bo &= Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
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
            return bo;
        }

        public Boolean DeleteByIdAsync(long id)
        {
            // The row stays in the table with isDelete true and updateTime set to local time, so
            // the isDelete == false filters in the searches below hide it.
            return Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
            {
                isDelete = true,
                updateTime = DateTime.Now

            }, a => a.id == id);
           
        }

        /// <summary>
        /// Each id is soft-deleted separately; the result is false if any update fails.
        /// </summary>
        public Boolean DeleteByIdsAsync(int[] ids)
        {
            bool bo = true;
            // A failed update does not stop the loop, and each row gets its own DateTime.Now.
            foreach (var id in ids)
            {
                bo &= Change<weldetofoodfeed>().Update(a => new weldetofoodfeed()
                {
                    isDelete = true,
                    updateTime = DateTime.Now

                }, a => a.id == id);
            }
            return bo;
        }

        /// <summary>
        /// 获取菜加料缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodfeed> GetCaChe()
        {
            // No isDelete filter is added here, so soft-deleted rows come back unless
            // base.GetList() removes them.
            return base.GetList();
        }

        /// <summary>
        /// 根据菜加料名称查询Cache
        /// </summary>
        /// <param name="count">返回总量</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="sName">查询名称</param>
        /// <returns></returns>
        public List<weldetofoodfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long typeId, string sName, int storeId = 0)
        {
            var foodFeedList = new List<weldetofoodfeed>();

            var Where = Expressionable.Create<weldetofoodfeed>();
            // Each filter below is ANDed on only when its argument is set: sName as a substring of
            // name or pinYin, and typeId and storeId only when above zero, so 0 means no filter.
            Where.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                Where.And(a => a.name.Contains(sName) || a.pinYin.Contains(sName));
            }
            if (typeId > 0)
                Where.And(a => a.feedTypeId == typeId);

            if (storeId > 0)
                Where.And(a => a.storeId == storeId);

            // A null pageIndex or pageSize makes this test false, so all matches return sorted by
            // name and count keeps the value passed in; with pageIndex 2 and pageSize 20, rows 21
            // to 40 return and count gets the total number of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The query is sorted by name (then id) before the page is fetched, so ordering holds
                // across pages.
                foodFeedList = base.AsQueryable().WhereIF(true, Where.ToExpression())
                 .OrderBy(a => a.name, OrderByType.Asc).OrderBy(a => a.id, OrderByType.Asc)
                 .ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                foodFeedList = base.AsQueryable().WhereIF(true, Where.ToExpression())
                    .OrderBy(a => a.name, OrderByType.Asc).ToList();
            }

            return foodFeedList;
        }

        public List<weldetofoodfeed> QueryFromOrdering(long orderingId, long foodId, int storeId = 0)
        {
            // Loads every dish-to-feed link and filters by foodId in memory, which gives the feeds
            // tied to this dish.
            var foodFeedList = new weldetofooddetailfeedServices().GetList().Where(p => p.foodId == foodId).ToList();

            var Where = Expressionable.Create<weldetofoodfeed>();

            var retvalueList = new List<weldetofoodfeed>();

            Where.And(a => a.isDelete == false);

            // A feed qualifies when it has currencyFlag 1 and this storeId, or when it is linked
            // to the dish; with no links only the first test applies. storeId defaults to 0, so a
            // caller that omits it matches rows stored with storeId 0.
            if (foodFeedList.Count > 0)
            {
                var taskIds = foodFeedList.Select(p => p.feedId).ToList();
                Where.And(a => (a.currencyFlag == 1 && a.storeId == storeId) || taskIds.Contains(a.id));
            }
            else
            {
                Where.And(a => a.currencyFlag == 1 && a.storeId == storeId);
            }

            
            // The left join keeps feeds whose category is missing. Only the projected columns are
            // filled, and every row starts unselected with orderingFeedId 0, ordered by
            // feedTypeId.
            retvalueList = base.AsQueryable().WhereIF(true, Where.ToExpression())
                .LeftJoin<weldetofoodfeedcategory>((f, s) => f.feedTypeId == s.id)
                .Select((f, s) => new weldetofoodfeed()
            { id = f.id, name = f.name, feedTypeId = f.feedTypeId, feedTypeName = s.name,orderingFeedId=0,
            selectedFlag=false,price=f.price })
            .OrderBy(f => f.feedTypeId, OrderByType.Asc).ToList();

            // With orderingId 0, or no ordering rows for that line, the list stays all unselected.
            if (orderingId>0)
            {
                var orderingList = new weldetofoodorderingfeedServices().GetList().Where(p => p.detailId == orderingId).ToList();

                if (orderingList.Count > 0)
                {
                    foreach (var item in retvalueList)
                    {
                        // If the order line holds the same feed twice, only the first row found is
                        // used.
                        var retct= orderingList.Where(p => p.feedId == item.id).FirstOrDefault();
                        if (retct != null)
                        {
                            item.orderingFeedId = retct.id;
                            item.selectedFlag = true;
                            item.quantity = Convert.ToInt32(retct.quantity);
                        }
                    }
                }
            }

            return retvalueList;
        }

        /// <summary>
        /// 按ID查询加料
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<weldetofoodfeed> QueryForSelected(List<long> ids)
        {
            // Soft-deleted rows are not excluded, ids with no row are simply absent, and every
            // returned feed is flagged selected.
            var ret = base.AsQueryable().Where(p => ids.Contains(p.id)).ToList();
            foreach(var item in ret)
            {
                item.selectedFlag = true;
            }
            return ret;
        }
    }
}
