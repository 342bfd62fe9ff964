/*
 * Stores and queries dish option groups, meaning the selectable sets attached to a dish with
 * minimum and maximum pick counts. Rows are written through Change<weldetofooddetailgroup>() and
 * read through AsQueryable(). Deletion is soft: it sets isDelete and stamps updateTime, and the
 * query and lookup methods skip such rows. Lookups by one dish id or a list of dish ids return
 * that dish's groups that are not deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofooddetailgroupServices : Repository<weldetofooddetailgroup>, IweldetofooddetailgroupServices
    {
        /// <summary>
        /// 新增菜品口味组信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddetailgroup entity)
        {
            return Change<weldetofooddetailgroup>().Insert(entity);
        }

        /// <summary>
        ///批量添加或修改菜品口味组信息
        /// </summary>
        /// <param name="entity"></param>
        public bool InsertOrUpdate(List<weldetofooddetailgroup> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新菜品口味组信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddetailgroup entity)
        {
            // Only the listed columns are written; columns not named here keep their stored
            // values. The row is matched by entity.id, so an id that matches no row changes
            // nothing.
            return Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                isDelete = entity.isDelete,
                createTime = entity.createTime,
                selectType = entity.selectType,
                minQuantity = entity.minQuantity,
                maxQuantity = entity.maxQuantity,
                updateTime = entity.updateTime,
                modifyTime = entity.modifyTime,
            }, a => a.id == entity.id);

        }

        /// <summary>
        /// 批量更新菜品口味组信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddetailgroup> entity)
        {
            // Each item is updated on its own. res is false if any item's update fails, and an empty
            // list returns true.
            bool res = true;
            foreach (var item in entity)
            {
                res &= Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    isDelete = item.isDelete,
                    createTime = item.createTime,
                    selectType = item.selectType,
                    minQuantity = item.minQuantity,
                    maxQuantity = item.maxQuantity,
                    updateTime = item.updateTime,
                    modifyTime = item.modifyTime,
                }, a => a.id == item.id);
            }
            return res;
        }
        /// <summary>
        /// 删除菜品口味组信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This soft delete also sets updateTime to now, so the change carries a fresh
            // timestamp.
            return Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }

        /// <summary>
        /// 批量删除菜品口味组信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // bl is false if any id's update fails, and
            // an empty array returns true.
            bool bl = true;
            foreach (int id in ids)
            {
                bl &= Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }
            return bl;
        }
        /// <summary>
        /// 得到所有菜品口味组信息
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddetailgroup> GetCaChe()
        {
            // This read applies no isDelete filter, so soft-deleted groups are included.
            return GetList();
        }
        /// <summary>
        /// 查询菜品口味组信息（包含分页）
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofooddetailgroup> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            // The sName parameter is not used in the filter; only rows that are not deleted are
            // selected.
            var list = new List<weldetofooddetailgroup>();
            var where = Expressionable.Create<weldetofooddetailgroup>();
            where = where.And(a => a.isDelete == false);
            // Both paging values must be present and valid, otherwise every row that is not
            // deleted is returned. ToPageList also sets count to the total number of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }

        /// <summary>
        /// 获取菜品口味列表
        /// </summary>
        /// <param name="foodIds"></param>
        /// <returns></returns>
        public List<weldetofooddetailgroup> GetFoodDetailGroupList(List<long> foodIds)
        {
            // foodIds.Contains is turned by SqlSugar into an IN condition on foodId, which fetches
            // the groups of several dishes in one query.
            return AsQueryable().Where(p => foodIds.Contains(p.foodId) && p.isDelete==false)
                .ToList();
        }
        public List<weldetofooddetailgroup> GetFoodDetailGroupList (long  foodId)
        {
            return AsQueryable().Where(p => p.foodId == foodId && p.isDelete == false)
                .ToList();
        }
    }
}
