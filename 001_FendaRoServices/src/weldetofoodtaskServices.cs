/*
 * Manages dish preparation options, each a row with a name, a taskTypeId category, a price and an
 * addPriceWay. Inserts, updates and soft deletes go through Change<weldetofoodtask>(), while
 * reads and the name search use the base repository's queryable. For an order, QueryFromOrdering
 * merges the options linked to a dish through the detail-task service with the store's
 * currencyFlag 1 options and adds their category names. It then marks the options already recorded
 * as ordering tasks for the given order detail. QueryForSelected returns chosen options by id,
 * already flagged.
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
    public class weldetofoodtaskServices : Repository<weldetofoodtask>, IweldetofoodtaskServices
    {
        public bool InsertAsync(weldetofoodtask entity)
        {
            return Change<weldetofoodtask>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodtask> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Overwrites the listed columns on the row whose id equals entity.id, isDelete included,
        /// so passing isDelete false brings a soft-deleted option back. updateTime is always the
        /// current local time, never the value carried by entity.
        /// </summary>
        public bool UpdateAsync(weldetofoodtask entity)
        {
            return Change<weldetofoodtask>().Update(a => new weldetofoodtask
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                taskTypeId = entity.taskTypeId,
                name = entity.name,
                addPriceWay = entity.addPriceWay,
                price = entity.price,
                currencyFlag = entity.currencyFlag,
                onLine = entity.onLine,
                isShare = entity.isShare,
                pinYin = entity.pinYin,
                updateTime = DateTime.Now,
                isDelete = entity.isDelete
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Uses the same columns as the single-item overload except isDelete, which keeps its
        /// stored value. result is false if any item's update fails, and an empty list returns
        /// true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodtask> entity)
        {
            bool result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetofoodtask>().Update(a => new weldetofoodtask
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    taskTypeId = item.taskTypeId,
                    name = item.name,
                    addPriceWay = item.addPriceWay,
                    price = item.price,
                    currencyFlag = item.currencyFlag,
                    onLine = item.onLine,
                    isShare = item.isShare,
                    pinYin = item.pinYin,
                    updateTime = DateTime.Now
                }, a => a.id == item.id);
            }
            return result;
        }

        /// <summary>
        /// Soft delete: the row stays and only isDelete and updateTime change, so the isDelete
        /// filters in QueryPageAsync and QueryFromOrdering leave it out.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodtask>().Update(a => new weldetofoodtask()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }
        /// <summary>
        /// Runs one soft-delete update per id. The result is false if any update fails, and an empty
        /// array returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool result = true;
            foreach (var id in ids)
            {
                result &= Change<weldetofoodtask>().Update(a => new weldetofoodtask()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return result;
        }

        public List<weldetofoodtask> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// The filter always requires isDelete false. It adds a name substring match when sName is
        /// non-empty, and a taskTypeId or storeId match only when that value is positive, so 0
        /// means any. With pageIndex 2 and pageSize 20 the page holds matches 21 to 40 and count
        /// receives the total number of matches. A null or non-positive page argument fails the
        /// paging check, returns every match sorted by name and leaves count unchanged.
        /// </summary>
        public List<weldetofoodtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long taskTypeId, string sName, int storeId = 0)
        {
            var modelList = new List<weldetofoodtask>();
            var where = Expressionable.Create<weldetofoodtask>();
            where = where.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.name.Contains(sName));
            }
            if (taskTypeId > 0)
                where = where.And(a => a.taskTypeId == taskTypeId);
            if (storeId > 0)
                where = where.And(a => a.storeId == storeId);

            if (pageIndex >= 1 && pageSize > 0)
            {
                // The matches are sorted by name before the page is taken, so pages follow one
                // name order across the whole result.
                modelList = (from f in base.AsQueryable()
                                 .WhereIF(true, @where.ToExpression())
                                 .OrderBy(a => a.name)
                                 .ToPageList(pageIndex.Value, pageSize.Value, ref count)
                             orderby f.name
                             select f).ToList();
            }
            else
            {
                modelList = base.AsQueryable()
                            .WhereIF(true, where.ToExpression())
                            .OrderBy(a => a.name)
                            .ToList();
            }
            return modelList;
        }
        /// <summary>
        ///订单详情使用
        /// </summary>
        /// <param name="detailId"></param>
        /// <param name="foodId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetofoodtask> QueryFromOrdering(long detailId, long foodId, int storeId = 0)
        {
            // Takes the dish's option links from the detail-task list and keeps, in memory, the
            // undeleted ones for foodId.
            List<weldetofooddetailtask> detailTaskLst = new weldetofooddetailtaskServices().GetList().Where(p => p.foodId == foodId && p.isDelete == false).ToList();
            List<weldetofoodtask> listModel = new List<weldetofoodtask>();
            var where = Expressionable.Create<weldetofoodtask>();
            where = where.And(a => a.isDelete == false);
            if (detailTaskLst.Count > 0)
            {
                // && binds tighter than ||, so the result is undeleted options that either belong
                // to storeId with currencyFlag 1 or are linked to the dish from any store.
                // Example: dish 7 linked to options 3 and 9 with storeId 2 gives store 2's
                // currencyFlag 1 options plus options 3 and 9.
                List<long?> taskIds = detailTaskLst.Select(p => p.taskId).ToList();
                where = where.And(a => a.storeId == storeId && a.currencyFlag == 1 || taskIds.Contains(a.id));
            }
            else
            {
                where = where.And(a => a.currencyFlag == 1 && a.storeId == storeId);
            }
            //相同分类放一起
            listModel = base.AsQueryable()
                .WhereIF(true, where.ToExpression())
                .LeftJoin<weldetofoodtaskcategory>((f, s) => f.taskTypeId == s.id)
                .Select((f, s) => new weldetofoodtask
                {
                    id = f.id,
                    name = f.name,
                    taskTypeId = f.taskTypeId,
                    tastTypeName = s.name,
                    orderingTastId = 0,
                    selectedFlag = false,
                    pinYin = f.pinYin,
                    price = f.price,
                    addPriceWay = f.addPriceWay
                })
                .OrderBy(f => f.taskTypeId).ToList();

            // The left join above keeps options whose taskTypeId matches no category, with
            // tastTypeName left empty. Every row starts unselected with orderingTastId 0 before
            // the marking below.
            weldetofoodorderingtask model;
            // A positive detailId marks each option that appears as tastId in that detail's
            // ordering tasks and copies in the ordering task's id. For example, an ordering task
            // with id 40 and tastId 9 gives option 9 orderingTastId 40 and selectedFlag true. A
            // detailId of 0 returns every option unselected.
            if (detailId > 0)
            {
                var taskOrders = new weldetofoodorderingtaskServices().GetList().Where(p => p.detailId == detailId).ToList();
                if (taskOrders.Count > 0)
                {
                    foreach (var item in listModel)
                    {
                        // If the same option appears more than once for this detail, the first
                        // matching ordering task supplies the id.
                        model = taskOrders.Where(p => p.tastId == item.id).FirstOrDefault();
                        if (model != null)
                        {
                            item.orderingTastId = model.id;
                            item.selectedFlag = true;
                        }
                    }
                }
            }
            return listModel;
        }
        /// <summary>
        /// Selects by id alone, with no isDelete or store filter, and flags every row selected so
        /// callers get the same shape as QueryFromOrdering's chosen options.
        /// </summary>
        public List<weldetofoodtask> QueryForSelected(List<long> taskIds)
        {
            var listModel = base.AsQueryable().Where(p => taskIds.Contains(p.id)).ToList();
            foreach (weldetofoodtask model in listModel)
            {
                model.selectedFlag = true;
            }
            return listModel;
        }
    }
}
