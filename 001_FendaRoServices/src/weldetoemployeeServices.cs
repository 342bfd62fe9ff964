/*
 * Keeps staff records: inserts, column-limited updates matched on id, soft deletion that only sets
 * isDelete, and a search that skips deleted rows. The search returns either one page plus the
 * total count, or the whole filtered list ordered by name. Writes go through
 * Change<weldetoemployee>() and reads through the base repository, and no call needs another to
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using FendaRo.Library;

namespace FendaRo.Services
{
    public class weldetoemployeeServices : Repository<weldetoemployee>, IweldetoemployeeServices
    {

        public bool InsertAsync(weldetoemployee entity)
        {
            return Change<weldetoemployee>().Insert(entity);
  
        }

        #region 添加更新
        public bool InsertOrUpdate(List<weldetoemployee> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        #endregion

        #region 更新

        /// <summary>
        /// Only the columns listed in the initializer are written, to the row whose id equals
        /// entity.id; id itself is not changed. isDelete and createTime are written too, so the
        /// caller must pass their stored values: an entity with isDelete left false would bring a
        /// soft-deleted row back into searches.
        /// </summary>
        public bool UpdateAsync(weldetoemployee entity)
        {
            return Change<weldetoemployee>().Update(a => new weldetoemployee() {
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
        /// 批量修改数据
        /// </summary>
        public bool UpdateAsync(List<weldetoemployee> entity)
        {
            // Each item is written by its own call, matched on its id; an empty list runs no
            // update and returns true.
            bool tag = true;
            foreach (var item in entity)
            {
                tag &= Change<weldetoemployee>().Update(a => new weldetoemployee() {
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
            return tag;
        }


        #endregion

        #region 批量删除操作
        public bool DeleteByIdAsync(long id)
        {
            // This is a soft delete: the row stays in the table and only isDelete becomes true,
            // which hides it from QueryPageAsync.
            return Change<weldetoemployee>().Update(a => new weldetoemployee() { isDelete = true }, a => a.id == id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var tag = true;

            foreach (var id in ids)
            {
                tag &= Change<weldetoemployee>().Update(a => new weldetoemployee() { isDelete = true }, a => a.id == id);
            }

            return tag;
        }
        #endregion

        public List<weldetoemployee> GetCaChe()
        {
            // No isDelete filter is applied here, so soft-deleted staff are included.
            return base.GetList();
        }

        public List<weldetoemployee> QueryPageAsync(ref int count,
            int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoemployee> list = new List<weldetoemployee>();

            var whereExpression = Expressionable.Create<weldetoemployee>();
            // Deleted rows are always excluded; the optional name filter below is joined to this
            // with AND.
            whereExpression = whereExpression.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                whereExpression = whereExpression.And(a => a.name.Contains(sName)
                    || a.nickName.Contains(sName)
                    || a.areaName.Contains(sName));
            }

            // A null pageIndex or pageSize makes this comparison false, so the unpaged branch
            // runs. Example: pageIndex 2 and pageSize 20 fetch matching rows 21 to 40, and count
            // is set by ref to the total of all matching rows; in the unpaged branch count is left
            // as passed in.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable()
                    .WhereIF(true, whereExpression.ToExpression())
                    .OrderBy(a => a.name, OrderByType.Asc)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable()
                    .WhereIF(true, whereExpression.ToExpression())
                    .OrderBy(a => a.name, OrderByType.Asc).ToList();
            }


            return list;
        }

    }
}
