/*
 * Stores and queries food sold-out records through the shared repository base. Single and batch
 * updates write a fixed set of columns by id and stamp modifyTime with the current tick count.
 * Deletes are soft and set deleted to -1, while RecoverySoldout physically removes some rows. The
 * read methods differ in how they treat deleted rows: QueryPageAsync excludes -1, the joined
 * queries keep only 0, and GetCaChe applies no filter. RecoverySoldout splits records by
 * autoSoldout: rows with 1 are removed, and rows with 0 get soldout reset to recoveryQty, either
 * at once (type 1) or once their recoveryTime has passed (type 2).
 */
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Library;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
namespace FendaRo.Services
{
    public class weldetofoodsoldoutServices : Repository<weldetofoodsoldout>, IweldetofoodsoldoutServices
    {
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodsoldout entity) {
            return Change<weldetofoodsoldout>().Insert(entity);
        }

        /// <summary>
        /// 批量插入或修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodsoldout> entity) {
            return base.InsertOrUpdate(entity);
        }
        /// <summary>
        /// 更新Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodsoldout entity)
        {
            // modifyTime is stored as DateTime.Ticks of local time, counted in 100-nanosecond
            // units since 0001-01-01. Only the listed columns are written; id is used only in the
            // match, and deleted is left as it is.
            long _modifyTime = DateTime.Now.Ticks;
            return Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout
            {
                corpId= entity.corpId,
                storeId=entity.storeId,
                foodId=entity.foodId,
                foodSpecId=entity.foodSpecId,
                soldout=entity.soldout,
                soldoutType=entity.soldoutType,
                autoSoldout=entity.autoSoldout,
                soldoutTime=entity.soldoutTime,
                recoveryTime=entity.recoveryTime,
                recoveryQty=entity.recoveryQty,
                modifyTime = _modifyTime,//这里自动更新时间戳
            }, a => a.id == entity.id
            );
        }
        /// <summary>
        /// 批量更新Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodsoldout> entity)
        
        {
            // Each row is a separate update with no shared transaction. The result is false if any
            // update fails, and an empty list returns true.
            bool _updateResult = true;
            foreach(var item in entity)
            {
                // The tick count is read again for each row, so rows in one batch can get slightly
                // different modifyTime values.
                long _modifyTime = DateTime.Now.Ticks;
                // The bool &= does not short-circuit, so the remaining rows are still updated
                // after one update returns false.
                _updateResult&= Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout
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
                   modifyTime = _modifyTime,//这里自动更新时间戳
                }, a => a.id == item.id
                );

            }
            return _updateResult;
        }

        /// <summary>
        /// 删除Delete
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This is a soft delete: the row stays and deleted becomes -1, which QueryPageAsync
            // and the deleted == 0 queries then exclude.
            return  Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout { deleted = -1 }, a => a.id == id);
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any update fails, and an empty array returns true.
            bool _delResult = true;
            foreach (int id in ids)
            {
                // Each id gets its own update, and a false result does not stop the loop.
                _delResult&=Change<weldetofoodsoldout>().Update(a => new weldetofoodsoldout { deleted = -1 }, a => a.id == id);
            }
            return _delResult;
        }
        /// <summary>
        /// 获取所有缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodsoldout> GetCaChe()
            {
            // GetList is called with no condition, so soft-deleted rows are included.
            return GetList();
        }
        /// <summary>
        /// 查询分页，也可以带条件
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofoodsoldout> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var _fixList = new List<weldetofoodsoldout>();
            var whereLambda = Expressionable.Create<weldetofoodsoldout>();
            // Only -1 is excluded here, so rows with any other deleted value still match.
            whereLambda = whereLambda.And(a => a.deleted != -1);

            if (!string.IsNullOrEmpty(sName))
            {
                // sName is matched exactly against foodSpecId after Convert.ToInt64, so it must
                // hold numeric text such as "42" and is not a substring search.
                whereLambda = whereLambda.And(a => a.foodSpecId== Convert.ToInt64(sName));
            }
            // Lifted comparisons on null are false, so a null or out-of-range pageIndex or
            // pageSize returns the whole filtered list and leaves count unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList writes the total number of matching rows into count. No ordering is
                // applied before the page is cut.
                _fixList = AsQueryable().WhereIF(true, whereLambda.ToExpression()).ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                _fixList = AsQueryable().WhereIF(true, whereLambda.ToExpression()).ToList();
            }
            return _fixList;
        }
        /// <summary>
        /// 查询配制
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodsoldout> QueryFoodSoldouts()
        {
            // Left joins keep a sold-out row even without a matching food or spec; foodName,
            // foodNumber and specName then come from missing rows. foodSpecId is read from the
            // joined spec, not from the sold-out row.
            var _fixList = base.AsQueryable()
                          .LeftJoin<weldetofood>((p, f) => p.foodId == f.id)
                          .LeftJoin<weldetofoodspec>((p, f, s) => p.foodSpecId == s.id)
                          .Select((p, f, s)           => new weldetofoodsoldout
                          {
                              id = p.id,
                              foodSpecId = s.id,
                              foodId = p.foodId,
                              foodName=f.name,
                              foodNumber=f.number,
                              soldout=p.soldout,
                              recoveryQty=p.recoveryQty,
                              autoSoldout=p.autoSoldout,
                              autoSoldoutTitle=p.recoveryQty.ToString(),
                              specName=s.specName,
                              soldoutType=p.soldoutType,
                              recoveryTime=p.recoveryTime,
                          })
                          .Where(p=>p.deleted==0)
                          .ToList();
            // The placeholder autoSoldoutTitle set in the projection is replaced here. Rows with
            // autoSoldout 1 show "-", and every other value shows recoveryQty passed through
            // CommFunc.FormatDecimal.
            foreach(var item in _fixList)
            {
                if (item.autoSoldout == 1)
                    item.autoSoldoutTitle= "-";
                else
                    item.autoSoldoutTitle = CommFunc.FormatDecimal(item.recoveryQty);
            }
            return _fixList;
        }
        public List<weldetofoodsoldout> QueryFoodSoldoutByIds(List<long> foodIds)
        {
            // Keeps rows whose foodId appears in foodIds and whose deleted value is 0.
            var _fixList = base.AsQueryable().Where(p => foodIds.Contains(p.foodId) && p.deleted==0).ToList();
            return _fixList;
        }
        /// <summary>
        /// 查询单个
        /// </summary>
        /// <param name="specId"></param>
        /// <returns></returns>
        public weldetofoodsoldout QueryFoodSoldoutById(long specId)
        {
            // Matches on foodSpecId, not on id. If several live rows share the spec id, First
            // returns one of them, and no order is given.
            var _fixModel = base.AsQueryable()
                           .LeftJoin<weldetofoodspec>((p, s) => p.foodSpecId == s.id)
                           .LeftJoin<weldetofood>((p, s,f) => p.foodId == f.id)
                          .Where((p, s, f) => p.foodSpecId == specId && p.deleted == 0)
                          .Select((p, s, f) => new weldetofoodsoldout
                          {
                              id = p.id,
                              foodSpecId = s.id,
                              foodId = p.foodId,
                              foodName = f.name,
                              foodNumber = f.number,
                              soldoutType = p.soldoutType,
                              autoSoldout = p.autoSoldout,
                              soldout = p.soldout,
                              recoveryQty=p.recoveryQty,
                              
                          })
                          .First();
            return _fixModel;
        }
        /// <summary>
        /// 恢复售罄
        /// </summary>
        /// <param name="soldoutType">售罄类型</param>
        /// <param name="list">售罄数据</param>
        public void RecoverySoldout(int soldoutType, List<weldetofoodsoldout> list)
        {
            // A null list loads every row of the given soldoutType, with no deleted filter. An
            // empty list that is passed in does nothing.
            if (list==null)
                list = base.AsQueryable().Where(p => p.soldoutType == soldoutType).ToList();

            if (list.Count>0)
            {
                // Rows with autoSoldout 1 go to removal and rows with 0 go to restock. Any other
                // value falls into neither list.
                List<weldetofoodsoldout> deleteList = list.Where(p => p.autoSoldout == 1).ToList();
                
                var updateList = list.Where(p => p.autoSoldout == 0).ToList();
                // Type 1 restocks every autoSoldout 0 row at once and records the current time as
                // recoveryTime.
                if (soldoutType==1)
                {
                    foreach (var item in updateList)
                    {
                        item.soldout = item.recoveryQty;
                        item.recoveryTime =DateTime.Now;
                    }
                }

                // Type 2 acts only on rows whose recoveryTime has passed. A null recoveryTime is
                // compared with the next midnight, so it never passes. For example, at 10:00 a
                // null row is compared with 00:00 the next day, gives false and is skipped.
                if (soldoutType == 2)
                {
                    deleteList = deleteList.Where(p => DateTime.Now > (p.recoveryTime ?? Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString()))).ToList();
                    updateList = updateList.Where(p => DateTime.Now > (p.recoveryTime ?? Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString()))).ToList();
                    foreach (var item in updateList)
                    {
                        item.soldout=item.recoveryQty;
                        // ToShortDateString followed by Convert.ToDateTime drops the time of day,
                        // so the next recovery is due at tomorrow's midnight. The row restocks
                        // again on the first run after that.
                        item.recoveryTime = Convert.ToDateTime(DateTime.Now.AddDays(1).ToShortDateString());
                    }
                }
                // Unlike DeleteByIdAsync, this removes the rows physically.
                if (deleteList.Count>0)
                    base.Delete(deleteList);

                // The items were changed in place, so the caller's list objects also carry the new
                // soldout and recoveryTime values.
                if(updateList.Count>0)
                    base.UpdateRange(updateList);
            }
        }
        
    }
}
