/*
 * Maintains ingredient categories through the repository base class: inserts, updates limited to a
 * few columns, soft deletes, and a listing filtered by name. A soft delete keeps the row, sets
 * isDelete and stamps updateTime. Only QueryPageAsync always adds isDelete == false. GetCaChe
 * returns whatever base.GetList yields, with no filter added in this class.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofoodfeedcategoryServices : Repository<weldetofoodfeedcategory>, IweldetofoodfeedcategoryServices
    {
        /// <summary>
        /// 写入实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodfeedcategory entity)
        {
            return base.Change<weldetofoodfeedcategory>().Insert(entity);
        }

        /// <summary>
        /// 写入实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodfeedcategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodfeedcategory entity)
        {
            // Only the five listed columns are written, to the row with the same id, and other
            // columns keep their stored values. Because isDelete is among them, passing false
            // restores a soft-deleted category.
            return base.Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                name = entity.name,
                updateTime = entity.updateTime,
                isDelete = entity.isDelete
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodfeedcategory> entity)
        {
            // Starts true, so an empty list runs no update and still reports success.
            bool result = true;
            foreach (var item in entity)
            {
                // Unlike the single-entity overload, isDelete is not in the column list, so this
                // batch update never deletes or restores a category. Each item is a separate
                // update matched by its own id.
                result &= base.Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    name = item.name,
                    updateTime = item.updateTime
                }, a => a.id == item.id);
            }

            return result;
        }


        /// <summary>
        /// 伪删除一个实体
        /// </summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: the row is kept, and only isDelete and updateTime change. updateTime
            // gets DateTime.Now rather than any value from the caller.
            return base.Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }

        /// <summary>
        /// 伪删除一个实体
        /// </summary>
        /// <param name="ids">主键ID数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts true, so an empty array runs no update and reports success.
            bool result = true;
            foreach (var id in ids)
            {
                // Each id is updated on its own, and an id with no matching row changes nothing.
                result &= base.Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }
            return result;
        }


        /// <summary>
        /// 查询所有对象
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodfeedcategory> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// 查询所有对象
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodfeedcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodfeedcategory> result = new List<weldetofoodfeedcategory>();

            // The conditions are built once as a single expression, so the paged and unpaged
            // branches filter the same way. Soft-deleted rows are always excluded.
            Expressionable<weldetofoodfeedcategory> where = Expressionable.Create<weldetofoodfeedcategory>();
            where = where.And(a => a.isDelete == false);
            // A null or empty keyword adds no name filter. Otherwise the keyword matches any part
            // of name, so "rice" finds "Fried rice".
            if (!string.IsNullOrEmpty(sName))//关键词
            {
                where = where.And(a => a.name.Contains(sName));
            }
            // Paging needs both values present and in range. A comparison with a null int? is
            // false, so pageIndex = null or pageSize = 0 falls to the full list, and count then
            // stays as passed in.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList fills count with the total number of matching rows, not the page
                // size. For example, 23 matches with pageIndex 3 and pageSize 10 return 3 rows and
                // set count to 23.
                var queryResultPage = base.AsQueryable()
                                  .WhereIF(true, where.ToExpression())
                                  .OrderBy<weldetofoodfeedcategory>(a => a.name, OrderByType.Asc)
                                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
                // Pages are taken in name order, and this page's rows are sorted by name again in memory.
                result = queryResultPage.OrderBy(a => a.name).ToList();
            }
            else
            {
                // Without paging, the sort by name is part of the query itself.
                result = base.AsQueryable()
                     .WhereIF(true, where.ToExpression()
                     ).OrderBy<weldetofoodfeedcategory>(a => a.name, OrderByType.Asc).ToList();
            }


            return result;
        }
    }
}
