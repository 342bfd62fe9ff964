/*
 * Keeps store market activities through the generic repository: inserts, updates by id, deletes by
 * id, and reads. Updates write storeId, name, starTime, endTime and status. The batch methods
 * attempt every item and return true only if all of them succeed. The queries return activities
 * matched by name, paged or not, or only those with a true status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetostoremarket表数据操作层服务接口实现
    /// </summary>
    public class weldetostoremarketServices : Repository<weldetostoremarket>, IweldetostoremarketServices
    {
       		#region 修改
		public bool InsertAsync(weldetostoremarket entity)
		{
            return Change<weldetostoremarket>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetostoremarket> entity)
        {
            return base.InsertOrUpdate(entity);
		}
        public bool UpdateAsync(weldetostoremarket entity)
        {
            // Only the five listed columns are written, on the row matching entity.id.
            return Change<weldetostoremarket>().Update(a => new weldetostoremarket
            {
                storeId = entity.storeId,                //门店Id
                name = entity.name,                //市场活动名称
                starTime = entity.starTime,                //开始时间
                endTime = entity.endTime,                //结束时间
                status = entity.status                //活动状态开启1 禁用0
            }, p => p.id == entity.id);
        }
        public bool UpdateAsync(List<weldetostoremarket> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // The update call comes before `&& result`, so it runs even after an earlier
                // failure. A single false then stays false for the rest of the loop.
                result = Change<weldetostoremarket>().Update(a => new weldetostoremarket
                {
                    storeId = item.storeId,                //门店Id
                    name = item.name,                //市场活动名称
                    starTime = item.starTime,                //开始时间
                    endTime = item.endTime,                //结束时间
                    status = item.status                //活动状态开启1 禁用0
                }, p => p.id == item.id) && result;
            }
            return result;
        }
        #endregion

        #region 删除
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetostoremarket>().DeleteById((object)id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (int id in ids)
            {
                // Same order as the batch update: every id is deleted, and any failure makes the
                // combined result false.
                result = Change<weldetostoremarket>().DeleteById(id) && result;
            }
            return result;
        }
        #endregion

        #region 缓存
        public List<weldetostoremarket> GetCaChe()
        {
            // Returns the full table from GetList on every call.
            return GetList();
        }
        #endregion

        #region 查询
        public List<weldetostoremarket> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetostoremarket>();
            var wheres = Expressionable.Create<weldetostoremarket>();
            if (!string.IsNullOrEmpty(sName))
            {
                // All three conditions test the same thing, so the filter keeps rows whose name
                // contains sName. An empty or null sName leaves the filter empty.
                wheres = wheres.And(f => f.name.Contains(sName)).Or(f => f.name.Contains(sName)).Or(f => f.name.Contains(sName));//!string.IsNullOrEmpty判断如果为真，则筛选
            }

            // A null pageIndex or pageSize fails these comparisons. The full list, ordered by
            // name, is returned in that case, and count is left unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.name).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.name).ToList();
            }
            return list;
        }

        public List<weldetostoremarket> QueryAsync()
        {
            // Returns only activities whose status is true.
            var list = AsQueryable().Where(p => p.status == true).ToList();

            return list;
        }
        #endregion

    }
}
