/*
 * Stores and queries tasks that can be attached to ordered food; deleting a task only sets
 * isDelete. Writes go through Change<weldetofoodtask>(), change only the columns named in each
 * update expression, and match rows by id. QueryFromOrdering reads the food's task links through
 * weldetofooddetailtaskServices and queries this table left-joined to weldetofoodtaskcategory for
 * the type name. It then flags the tasks picked for an ordering detail, read through
 * weldetofoodorderingtaskServices, and the food's default task. QueryForSelected returns the given
 * ids with every item flagged selected.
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
    public class weldetofoodtaskServices : Repository<weldetofoodtask>, IweldetofoodtaskServices
    {
        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodtask entity)
        {
            return Change<weldetofoodtask>().Insert(entity);
        }

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodtask> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodtask entity)
        {
            // Only the listed columns are written, updateTime always gets the current time instead
            // of entity's value, and the row is chosen by entity.id.
            return Change<weldetofoodtask>().Update(a => new weldetofoodtask()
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
                isDelete = entity.isDelete,
            }, a => a.id == entity.id);
        }


        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodtask> entity)
        {
            // Starts true, so an empty list returns true; &= does not short-circuit, so later
            // updates still run after a failure, e.g. three items where the second fails give true
            // & false & true = false.
            bool b = true;
            foreach (var item in entity)
            {
                // Same columns as the single-entity overload minus isDelete, which this loop
                // leaves as stored.
                b &= Change<weldetofoodtask>().Update(a => new weldetofoodtask()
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
            // Soft delete: the row stays, and QueryPageAsync and QueryFromOrdering stop returning
            // it because they require isDelete == false.
            return Change<weldetofoodtask>().Update(a => new weldetofoodtask()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }

        /// <summary>
        /// 删除多个实体
        /// </summary>
        /// <param name="ids">自增ID组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // An empty array returns true; one failed id makes the result false without skipping
            // the rest.
            bool t = true;
            foreach (var id in ids)
            {
                t &= Change<weldetofoodtask>().Update(a => new weldetofoodtask()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return t;
        }

        /// <summary>
        /// 根据缓存获取列表数据
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodtask> GetCaChe()
        {
            // No isDelete condition is added here, so soft-deleted tasks come back too.
            return GetList();
        }


        /// <summary>
        /// 查询增加分页数据
        /// </summary>
        /// <param name="count">总数</param>
        /// <param name="pageIndex">当前页，默认1</param>
        /// <param name="pageSize">每页数量，默认20</param>
        /// <returns></returns>
        public List<weldetofoodtask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, long taskTypeId, string sName,int storeId = 0)
        {
            List<weldetofoodtask> list = new List<weldetofoodtask>();

            var expressionable = Expressionable.Create<weldetofoodtask>();

            expressionable = expressionable.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                expressionable = expressionable.And(a => a.name.Contains(sName));
            }

            // A taskTypeId or storeId of 0 or less means that column is not filtered.
            if (taskTypeId > 0)
                expressionable = expressionable.And(a => a.taskTypeId == taskTypeId);

            if (storeId > 0)
                expressionable = expressionable.And(a => a.storeId == storeId);

            // A null pageIndex or pageSize, or a pageSize of 0, fails this lifted comparison, so
            // the full list sorted by name comes back and count keeps the caller's value;
            // pageIndex 2 with pageSize 20 returns rows 21-40 and sets count to the total number
            // of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.name, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.name, OrderByType.Asc).ToList();
            }

            return list;
        }


        /// <summary>
        /// 查询点餐关联任务
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodtask> QueryFromOrdering(long detailId, long foodId,int storeId=0)
        {
            var serviceDetailtask = new weldetofooddetailtaskServices();
            // All link rows are read through GetList and filtered in memory to the live links of
            // this food.
            var detailtasks = serviceDetailtask.GetList().Where(p => p.foodId == foodId && p.isDelete == false).ToList();
            var list = new List<weldetofoodtask>();
            var expressionable = Expressionable.Create<weldetofoodtask>();
            expressionable = expressionable.And(a => a.isDelete == false);
            
            if (detailtasks.Count > 0)
            {
                var taskIds = detailtasks.Select(p => p.taskId).ToList();
                // A task qualifies as a general task of this store (currencyFlag 1) or as one
                // linked to the food, whatever its storeId; the isDelete condition above still
                // applies.
                expressionable = expressionable.And(a => (a.storeId == storeId && a.currencyFlag == 1) || taskIds.Contains(a.id));
            }
            else
            {
                // Without links only the store's general tasks qualify; with the default storeId 0
                // that means rows stored with storeId 0.
                expressionable = expressionable.And(a => a.currencyFlag == 1 && a.storeId == storeId);
            }

            // Only the listed properties are filled, with tastTypeName taken from the joined
            // category; orderingTastId 0 and selectedFlag false are the unselected state that the
            // two passes below change.
            list = AsQueryable().WhereIF(true, expressionable.ToExpression()).LeftJoin<weldetofoodtaskcategory>((f, s) => f.taskTypeId == s.id).Select((f,s)=>new weldetofoodtask()
            {
                id=f.id,
                name=f.name,
                taskTypeId=f.taskTypeId,
                tastTypeName=s.name,
                orderingTastId =0,
                selectedFlag=false,
                pinYin=f.pinYin,
                price=f.price,
                addPriceWay=f.addPriceWay,
            }).OrderBy(f => f.taskTypeId, OrderByType.Asc).ToList();

            if (detailId > 0) //如果有点餐信息，先判断是否有选中的任务，有则选中
            {
                var serviceordtask = new weldetofoodorderingtaskServices();
                // Selections are the ordering-task rows saved for this detail.
                var ordertaskings = serviceordtask.GetList().Where(p => p.detailId == detailId).ToList();
                if (ordertaskings.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // When several rows point to one task, the first one's id is kept.
                        var its = ordertaskings.Where(p => p.tastId == item.id).FirstOrDefault();
                        if (its != null)
                        {
                            item.orderingTastId = its.id;
                            item.selectedFlag = true;
                        }
                    }
                }
            }
            if (list.Count > 0)
            {
                if (detailtasks.Exists(p => p.isDefault == true)) //设置商品任务
                {
                    // Only the first default link counts; it marks its task selected even when
                    // detailId is 0, without setting orderingTastId.
                    var defaultItem = detailtasks.Find(p => p.isDefault == true);
                    if (defaultItem != null)
                    {
                        // Nothing is marked when the default task is not in the list, e.g. because
                        // it is deleted.
                        var findItem = list.Find(p => p.id == defaultItem.taskId);
                        if (findItem != null)
                            findItem.selectedFlag = true;
                    }

                }
            }

           

            return list;
        }


        /// <summary>
        /// 选择任务
        /// </summary>
        /// <param name="taskIds"></param>
        /// <returns></returns>
        public List<weldetofoodtask>QueryForSelected(List<long> taskIds)
        {
            // Deleted tasks are not filtered out here; each returned item comes back with
            // selectedFlag set.
            var list = AsQueryable().Where(p => taskIds.Contains(p.id)).ToList();
            foreach (var item in list)
            {
                item.selectedFlag = true;
            }
            return list;
        }


    }
}
