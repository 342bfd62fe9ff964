/*
 * Stores and reads employee rows through the inherited repository. Writes go through
 * Change<weldetoemployee>() and report success as a bool. Deletion is soft: it sets isDelete
 * instead of removing the row. QueryPageAsync then hides those rows, but GetCaChe does not filter
 * them. The batch methods call the single-row path once per element and AND the results together.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Library;
using SqlSugar;
using System.Data;
using System;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetoemployeeServices
    /// </summary>	
    public class weldetoemployeeServices : Repository<weldetoemployee>, IweldetoemployeeServices
    {
        /// <summary>
        /// Runs synchronously despite the name and returns the insert's bool result directly rather
        /// than a task.
        /// </summary>
        public bool InsertAsync(weldetoemployee entity)
        {
            return Change<weldetoemployee>().Insert(entity);
        }
        /// <summary>
        /// 批量插入
        /// </summary>
        /// <returns></returns>
        public new bool InsertOrUpdate(List<weldetoemployee> entity)
        {
            // Calls the base implementation explicitly; `new` hides the inherited member, so
            // callers holding the base type bypass this method.
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoemployee entity)
        {
            // Writes only the thirteen listed columns, matched on entity.id; id and any column not
            // listed here keep their stored values.
            return Change<weldetoemployee>().Update(a => new weldetoemployee()
            {
                parentId = entity.parentId,
                storeId = entity.storeId,
                departmentId = entity.departmentId,
                name = entity.name,
                mobile = entity.mobile,
                sex = entity.sex,
                birthday = entity.birthday,
                nickName = entity.nickName,
                isDelete = entity.isDelete,
                createTime = entity.createTime,
                areaName = entity.areaName,
                hobby = entity.hobby,
                wechatNumber = entity.wechatNumber
            }, a => a.id == entity.id);
        }
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetoemployee> entity)
        {
            // Starts true, so an empty list reports success without touching the database.
            var opertion = true;
            foreach (var item in entity)
            {
                // The &= does not short-circuit, so every item is still updated after a failure;
                // the result is true only if each update returned true.
                opertion &= Change<weldetoemployee>().Update(a => new weldetoemployee()
                {
                    parentId = item.parentId,
                    storeId = item.storeId,
                    departmentId = item.departmentId,
                    name = item.name,
                    mobile = item.mobile,
                    sex = item.sex,
                    birthday = item.birthday,
                    nickName = item.nickName,
                    isDelete = item.isDelete,
                    createTime = item.createTime,
                    areaName = item.areaName,
                    hobby = item.hobby,
                    wechatNumber = item.wechatNumber
                }, a => a.id == item.id);
            }
            return opertion;
        }
        /// <summary>
        /// Soft delete: the row stays in the table with isDelete set, which excludes it from
        /// QueryPageAsync.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoemployee>().Update(a => new weldetoemployee()
            {
                isDelete = true
            }, a => a.id == id);
        }
        /// <summary>
        /// Takes int ids while the single-row delete takes long. A null array throws at the
        /// foreach, and an empty one returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var opertion = true;
            foreach (var id in ids)
            {
                opertion &= Change<weldetoemployee>().Update(a => new weldetoemployee()
                {
                    isDelete = true
                }, a => a.id == id);
            }
            return opertion;
        }

        /// <summary>
        /// Delegates to GetList with no isDelete condition here, unlike QueryPageAsync.
        /// </summary>
        public List<weldetoemployee> GetCaChe()
        {
            return base.GetList();
        }


        /// <summary>
        /// count is assigned only on the paged path; on the unpaged path it keeps whatever the
        /// caller passed in.
        /// </summary>
        public List<weldetoemployee> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoemployee> listall = new List<weldetoemployee>();
            var expable = Expressionable.Create<weldetoemployee>();
            // Always applied, so soft-deleted employees never appear in either result.
            expable = expable.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                // One search term is matched as a substring against name, nickName or areaName. A
                // row qualifies if any of the three contains it.
                expable = expable.And(a => a.name.Contains(sName) || a.nickName.Contains(sName) || a.areaName.Contains(sName));
            }
            // A null pageIndex or pageSize makes the comparison false, which falls through to the
            // unpaged list. For example, pageIndex 2 and pageSize 10 return rows 11 to 20 by name,
            // with count set to the total number of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                listall = AsQueryable().WhereIF(true, expable.ToExpression()).OrderBy(a => a.name, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                listall = AsQueryable().WhereIF(true, expable.ToExpression()).OrderBy(a => a.name, OrderByType.Asc).ToList();
            }
            return listall;
        }
    }
}
