/*
 * Stores and queries table and seat charge records. It adds and upserts them, updates them by id,
 * soft-deletes them by setting isDelete, and lists them either paged with a name filter or by
 * charge type. All work goes through the inherited repository: writes use
 * Change<weldetofooddeskfee>() and reads use AsQueryable(). Every query except GetCaChe skips rows
 * whose isDelete is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofooddeskfeeServices : Repository<weldetofooddeskfee>, IweldetofooddeskfeeServices
    {
        /// <summary>
        /// 新增餐位费信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddeskfee entity)
        {
            return Change<weldetofooddeskfee>().Insert(entity);
        }

        /// <summary>
        ///批量添加或修改餐位费信息
        /// </summary>
        /// <param name="entity"></param>
        public bool InsertOrUpdate(List<weldetofooddeskfee> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新餐位费信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddeskfee entity)
        {
            return Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
            {
            }, a => a.id == entity.id);

        }

        /// <summary>
        /// 批量更新餐位费信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddeskfee> entity)
        {
            // res starts true and is overwritten on each pass, so the method returns the result
            // for the last item only, and an empty list returns true.
            bool res = true;
            foreach (var item in entity)
            {
                res = Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
                {

                }, a => a.id == item.id);
            }
            return res;
        }
        /// <summary>
        /// 删除餐位费信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This is a soft delete: the row stays in the table with isDelete set to true, which
            // is why the queries below filter on isDelete == false.
            return Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
            {
                isDelete = true
            }, a => a.id == id);
        }

        /// <summary>
        /// 批量删除餐位费信息
        /// </summary>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // bl is cleared by any failed update, so it stays true only when every update succeeds,
            // and an empty array returns true.
            bool bl = true;
            foreach (int id in ids)
            {
                bl &= Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
                {
                    isDelete = true
                }, a => a.id == id);
            }
            return bl;
        }
        /// <summary>
        /// 得到所有餐位费信息
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddeskfee> GetCaChe()
        {
            // No isDelete filter is applied here, so the result can include soft-deleted charges.
            return GetList();
        }
        /// <summary>
        /// 查询餐位费信息（包含分页）
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofooddeskfee> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofooddeskfee>();
            // Conditions are collected in an Expressionable and turned into one expression, so
            // optional filters can be added one at a time.
            var where = Expressionable.Create<weldetofooddeskfee>();
            where = where.And(a => a.isDelete == false);
            // A null or empty name adds no condition, so every charge that is not deleted is
            // returned.
            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.name.Contains(sName));
            }
            // Paging happens only when both values are set and valid. A null pageIndex or pageSize
            // makes these comparisons false and falls through to the full list. For example,
            // pageIndex 0 with pageSize 20 also returns everything.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList fills count with the total number of matching rows. The OrderBy before
                // it sorts the rows in the query, so pages follow id order.
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                // In this branch count is left as the caller passed it.
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }

        public List<weldetofooddeskfee> QueryAsync(long typeId)
        {
            var list = new List<weldetofooddeskfee>();
            var where = Expressionable.Create<weldetofooddeskfee>();
            where = where.And(a => a.isDelete == false && a.status == true && a.id > 0);
            // A typeId of 0 or less means "any type", so every active charge is listed.
            if (typeId > 0)
            {
                where = where.And(a => a.feeType == typeId);
            }

            list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();

            return list;
        }
    }
}
