/*
 * Reads and writes feed category records through the inherited repository, in the same pattern as
 * the feed service. It offers single and batch updates, soft deletes that set isDelete and
 * updateTime, an unfiltered cache read and a name search with optional paging.
 * weldetofoodfeedServices.QueryFromOrdering joins this table to label feeds with their category
 * name.
 */
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using System;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodfeedcategoryServices : Repository<weldetofoodfeedcategory>, IweldetofoodfeedcategoryServices
    {
        public Boolean InsertAsync(weldetofoodfeedcategory entity)
        {
            return Change<weldetofoodfeedcategory>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodfeedcategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public Boolean UpdateAsync(weldetofoodfeedcategory entity)
        {
            // isDelete is written from the entity too, so this overload can apply or undo a soft
            // delete; the batch overload below leaves isDelete alone.
            return Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                name = entity.name,
                updateTime = entity.updateTime,
                isDelete = entity.isDelete,
            }, a => a.id == entity.id);

        }

        public Boolean UpdateAsync(List<weldetofoodfeedcategory> entity)
        {
            // The result is false if any row fails; an empty list returns true.
            bool bo = true;
            foreach(var item in entity)
            {
                bo &= Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    name = item.name,
                    updateTime = item.updateTime,
                }, a => a.id == item.id);
            }
            return bo;
        }

        public Boolean DeleteByIdAsync(long id)
        {
            // The row is kept with isDelete true, so QueryPageAsync hides it, while the feed
            // query's join on id alone still returns its name.
            return Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
            {
                isDelete = true,
                updateTime = DateTime.Now

            }, a => a.id == id);
           
        }

        /// <summary>
        /// Soft-deletes each id in turn; an empty array returns true, and any failed update
        /// makes the result false.
        /// </summary>
        public Boolean DeleteByIdsAsync(int[] ids)
        {
            bool bo = true;
            foreach (var id in ids)
            {
                // Each row gets its own DateTime.Now, and a failure does not stop later ids.
                bo &= Change<weldetofoodfeedcategory>().Update(a => new weldetofoodfeedcategory()
                {
                    isDelete = true,
                    updateTime = DateTime.Now

                }, a => a.id == id);
            }
            return bo;
        }

        /// <summary>
        /// 获取菜品分类缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodfeedcategory> GetCaChe()
        {
            // No isDelete filter is added here, so soft-deleted categories are included unless
            // base.GetList() removes them.
            return base.GetList();
        }

        /// <summary>
        /// 根据菜品分类名称查询Cache
        /// </summary>
        /// <param name="count">返回总量</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="sName">查询名称</param>
        /// <returns></returns>
        public new List<weldetofoodfeedcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName) 
        {
            // The new modifier hides a base-class QueryPageAsync of the same name, so a call
            // through a Repository<weldetofoodfeedcategory> reference reaches the base version
            // instead.
            var feedCategoryList = new List<weldetofoodfeedcategory>();

            var Where = Expressionable.Create<weldetofoodfeedcategory>();
            Where.And(a=>a.isDelete==false);

            // Only the name is searched here; unlike the feed search, pinYin is not matched.
            if (!string.IsNullOrEmpty(sName))
            {
                Where.And(a => a.name.Contains(sName));
            }

            // Paging needs both values set, with pageIndex at least 1 and pageSize above 0;
            // otherwise the full list sorted by name returns and count keeps the value passed in.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The query sorts by name before the page is cut, so pages follow name order.
                feedCategoryList = base.AsQueryable().WhereIF(true, Where.ToExpression())
                 .OrderBy(a => a.name, OrderByType.Asc)
                 .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                feedCategoryList = base.AsQueryable().WhereIF(true, Where.ToExpression())
                    .OrderBy(a =>a.name,OrderByType.Asc).ToList();
            }

            return feedCategoryList;
        }
    }
}
