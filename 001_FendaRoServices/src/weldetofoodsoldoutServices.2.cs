/*
 * Reads and writes weldetofoodsoldout records through the inherited repository, with soft deletion
 * that sets deleted to -1 instead of removing the row. The update methods overwrite a fixed set of
 * columns on the row with the same id and stamp modifyTime with the current tick count. The
 * queries either filter out deleted rows or left-join the food and spec tables to add names and
 * numbers for display. RecoverySoldout restocks the rows of one soldoutType. It deletes rows with
 * autoSoldout 1 and copies recoveryQty back into soldout for rows with autoSoldout 0. It changes
 * the given objects in place before saving them.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodsoldoutServices : Repository<weldetofoodsoldout>, IweldetofoodsoldoutServices
    {
        public bool InsertAsync(weldetofoodsoldout entity)
        {
            return base.Change<weldetofoodsoldout>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodsoldout> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Only the listed columns are written, on the row whose id matches. modifyTime always
        /// becomes DateTime.Now.Ticks, so any modifyTime on entity is ignored. Columns not listed,
        /// such as deleted, keep their stored values.
        /// </summary>
        public bool UpdateAsync(weldetofoodsoldout entity)
        {
            return base.Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                soldout = entity.soldout,
                soldoutType = entity.soldoutType,
                autoSoldout = entity.autoSoldout,
                soldoutTime = entity.soldoutTime,
                recoveryTime = entity.recoveryTime,
                recoveryQty = entity.recoveryQty,
                modifyTime = System.DateTime.Now.Ticks,
            },
            a => a.id == entity.id);
        }

        /// <summary>
        /// Every item is updated on its own. The result is false if any item's update fails, so an
        /// earlier failure is not hidden when the final update succeeds. An empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodsoldout> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Each update reads DateTime.Now.Ticks when it is built, so items in one call can
                // get slightly different modifyTime values. With &=, results of true, false and
                // true end as false.
                result &= base.Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    soldout = item.soldout,
                    soldoutType = item.soldoutType,
                    autoSoldout = item.autoSoldout,
                    soldoutTime = item.soldoutTime,
                    recoveryTime = item.recoveryTime,
                    recoveryQty = item.recoveryQty,
                    modifyTime = System.DateTime.Now.Ticks,
                },
            a => a.id == item.id);
            }
            return result;
        }

        /// <summary>
        /// This is a soft delete: the row stays with deleted set to -1, and QueryPageAsync excludes
        /// it. No other column changes, modifyTime included.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout()
            {
                deleted = -1
            }, a => a.id == id);
        }

        /// <summary>
        /// Each id is marked on its own, and the result is false if any update fails. An empty array
        /// returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                result &= base.Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout()
                {
                    deleted = -1
                }, a => a.id == id);
            }
            return result;
        }

        /// <summary>
        /// No filter is applied, so soft-deleted rows are returned too.
        /// </summary>
        public List<weldetofoodsoldout> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// When sName is not empty, it is converted to a long and matched exactly against
        /// foodSpecId. Paging needs pageIndex of at least 1 and pageSize above 0. Otherwise every
        /// matching row is returned with no ordering, and count keeps its incoming value.
        /// </summary>
        public List<weldetofoodsoldout> QueryPageAsync(ref int count, int? pageIndex = null, int? pageSize = 20, string sName = null)
        {
            var dto = new List<weldetofoodsoldout>();

            var predicate = Expressionable.Create<weldetofoodsoldout>();

            predicate = predicate.And(a => a.deleted != -1);

            if (!string.IsNullOrEmpty(sName))
            {
                predicate = predicate.And(a => a.foodSpecId == System.Convert.ToInt64(sName));
            }

            if (pageIndex != null && pageIndex >= 1 && pageSize != null && pageSize > 0)
            {
                dto = base.AsQueryable()
                    .WhereIF(true, predicate.ToExpression())
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                dto = base.AsQueryable()
                    .WhereIF(true, predicate.ToExpression()).ToList();
            }
            return dto;
        }

        /// <summary>
        /// The left joins to food by foodId and to spec by foodSpecId keep a sold-out row even when
        /// no food or spec matches. The projection fills autoSoldoutTitle from recoveryQty, but the
        /// loop below always overwrites it.
        /// </summary>
        public List<weldetofoodsoldout> QueryFoodSoldouts()
        {
            var resultDto = base.AsQueryable()
                .LeftJoin<weldetofood>((p, f) => p.foodId == f.id)
                .LeftJoin<weldetofoodspec>((p, f,s) => p.foodSpecId == s.id)
                .Select((p,f,s) => new weldetofoodsoldout()
                {
                    id = p.id,
                    foodSpecId = s.id,
                    foodId = p.foodId,
                    foodName = f.name,
                    foodNumber = f.number,
                    soldout = p.soldout,
                    recoveryQty = p.recoveryQty,
                    autoSoldout = p.autoSoldout,
                    autoSoldoutTitle = p.recoveryQty.ToString(),
                    specName = s.specName,
                    soldoutType = p.soldoutType,
                    recoveryTime = p.recoveryTime
                })
                .Where(p => p.deleted == (int)DataStatus.Normal)
                .ToList();
            foreach (var item in resultDto)
            {
                // A row with autoSoldout 1 shows "-" as its title. Any other value shows
                // recoveryQty formatted by CommFunc.FormatDecimal.
                if (item.autoSoldout == 1)
                    item.autoSoldoutTitle = "-";
                else
                    item.autoSoldoutTitle = CommFunc.FormatDecimal(item.recoveryQty);
            }
            return resultDto;
        }

        public List<weldetofoodsoldout> QueryFoodSoldoutByIds(List<long> foodIds)
        {
            // foodIds.Contains filters on foodId. There are no joins here, so foodName, foodNumber
            // and specName are not filled.
            return base.AsQueryable().Where(p => foodIds.Contains(p.foodId) && p.deleted == (int)DataStatus.Normal).ToList();
        }

        public weldetofoodsoldout QueryFoodSoldoutById(long specId)
        {
            // specId is compared with foodSpecId, not with id. First takes a single row, and no
            // order is set if several rows share that spec.
            var model = base.AsQueryable()
                .LeftJoin<weldetofoodspec>((p, s) => p.foodSpecId == s.id)
                .LeftJoin<weldetofood>((p, s, f) => p.foodId == f.id)
                .Where((p, s, f) => p.foodSpecId == specId && p.deleted == (int)DataStatus.Normal)
                .Select((p, s, f) => new weldetofoodsoldout()
                {
                    id = p.id,
                    foodSpecId = s.id,
                    foodId = p.foodId,
                    foodName = f.name,
                    foodNumber = f.number,
                    soldoutType = p.soldoutType,
                    autoSoldout = p.autoSoldout,
                    soldout = p.soldout,
                    recoveryQty = p.recoveryQty
                }).First();
            return model;
        }

        public void RecoverySoldout(int soldoutType,List<weldetofoodsoldout> list)
        {
            // When list is null, every row of this soldoutType is loaded, with no deleted filter.
            // A caller's list is changed in place, because the filtered lists below hold the same
            // objects.
            if (list == null)
                list = base.AsQueryable().Where(p => p.soldoutType == soldoutType).ToList();
            if (list.Count > 0)
            {
                // Rows with autoSoldout 1 are deleted below and rows with 0 are restocked. Rows
                // with any other autoSoldout value are left alone.
                var resetList = list.Where(p => p.autoSoldout == 1).ToList();
                var updateList = list.Where(p => p.autoSoldout == 0).ToList();
                // TODAY restocks every autoSoldout 0 row at once and stamps recoveryTime with the
                // current time.
                if (soldoutType == (int)SoldOutType.TODAY)
                {
                    foreach (var item in updateList)
                    {
                        item.soldout = item.recoveryQty;
                        item.recoveryTime = System.DateTime.Now;
                    }
                }
                if (soldoutType == (int)SoldOutType.PERIOD)
                {
                    // Only rows whose recoveryTime has passed qualify. A null recoveryTime is
                    // treated as midnight starting tomorrow, which now never exceeds, so those
                    // rows are skipped. Example: a row with recoveryTime 08:00 today qualifies
                    // when run at 09:00, and with recoveryQty 5 it gets soldout 5.
                    resetList = resetList.Where(p => System.DateTime.Now > (p.recoveryTime ?? System.Convert.ToDateTime(System.DateTime.Now.AddDays(1).ToShortDateString()))).ToList();
                    updateList = updateList.Where(p => System.DateTime.Now > (p.recoveryTime ?? System.Convert.ToDateTime(System.DateTime.Now.AddDays(1).ToShortDateString()))).ToList();
                    foreach (var item in updateList)
                    {
                        item.soldout = item.recoveryQty;
                        // The next recovery is set to midnight starting tomorrow, built by turning
                        // tomorrow's date into a short date string and parsing it back.
                        item.recoveryTime = System.Convert.ToDateTime(System.DateTime.Now.AddDays(1).ToShortDateString());
                    }
                }
                // If soldoutType is neither TODAY nor PERIOD, the autoSoldout 1 rows are still
                // deleted and the autoSoldout 0 rows are saved back unchanged.
                if (resetList.Count > 0)
                    base.Delete(resetList);
                if (updateList.Count > 0)
                    base.UpdateRange(updateList);
            }
        }

        public weldetofoodsoldoutServices() : base(null)
        {
        }
    }
}
