/*
 * Reads and writes weldetofoodcategory rows with SqlSugar: inserts, updates that set only listed
 * columns on the row with the same id, deletes that set isDelete, and filtered reads. Writes go
 * through Change<weldetofoodcategory>(), while reads use the inherited AsQueryable(). For a store
 * that belongs to a corp, QueryPageAsync and QueryCorpFoodTypeId find the corp's category ids in
 * two steps. First they take the store's active organization links with orgType 0, then the corp's
 * active food rows in those organizations, keeping each row's foodTypeId. QueryPageAsync then adds
 * those corp categories to the store's own and either pages the result or returns it whole.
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
    public class weldetofoodcategoryServices : Repository<weldetofoodcategory>, IweldetofoodcategoryServices
    {

        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodcategory entity)
        {
            // Passes the whole entity to Insert and returns its bool result.
            return Change<weldetofoodcategory>().Insert(entity);
        }


        public bool InsertOrUpdate(List<weldetofoodcategory> entity)
        {
            // Hands the list straight to the inherited InsertOrUpdate, which decides per row
            // whether to insert or update.
            return base.InsertOrUpdate(entity);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodcategory entity)
        {
            // The update copies only the columns set in the member initializer onto the row whose
            // id equals entity.id. Columns that are not listed, such as sort, keep their stored
            // values.
            return Change<weldetofoodcategory>().Update(a => new weldetofoodcategory
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                parentId = entity.parentId,
                name = entity.name,
                byName = entity.byName,
                appletShow = entity.appletShow,
                helpCode = entity.helpCode,
                departId = entity.departId,
                upIcon = entity.upIcon,
                icon = entity.icon,
                modifyTime = entity.modifyTime,
                isDelete = entity.isDelete,
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodcategory> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Each item is a separate Update call matched on item.id. Unlike the single-entity
                // overload, isDelete is not in the column list, so this path cannot change a row's
                // deleted flag.
                result &= Change<weldetofoodcategory>().Update(a => new weldetofoodcategory
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    parentId = item.parentId,
                    name = item.name,
                    byName = item.byName,
                    appletShow = item.appletShow,
                    helpCode = item.helpCode,
                    departId = item.departId,
                    upIcon = item.upIcon,
                    icon = item.icon,
                    modifyTime = item.modifyTime,
                }, a => a.id == item.id);
            }
            // False if any item's update fails. An empty list returns true without touching
            // the database.
            return result;
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This is a soft delete: it sets isDelete to true and keeps the row, so later queries
            // that filter on isDelete == false no longer return it.
            return Change<weldetofoodcategory>().Update(a => new weldetofoodcategory { isDelete = true }, a => a.id == id);
        }

        /// <summary>
        /// 删除多个
        /// </summary>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                // Each id is soft-deleted with its own Update, and the &= keeps the result false
                // once any call returns false. An empty array returns true without any update.
                result &= Change<weldetofoodcategory>().Update(a => new weldetofoodcategory { isDelete = true }, a => a.id == id);
            }
            return result;
        }

        /// <summary>
        /// 取全部
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodcategory> GetCaChe()
        {
            // Returns the inherited GetList() and adds no isDelete filter of its own.
            return GetList();
        }

        /// <summary>
        /// 取多个
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName,weldetostore store)
        {
            var orgIdList = new List<int>();
            var corpFoodTypeId = new List<long>();
            // The corp lookup runs only when the store has a corpId above zero. Otherwise
            // corpFoodTypeId stays empty and only the store's own categories are queried.
            if (store.corpId> 0)
            { 
                // Loads the store's active organization links with orgType 0. If none are found,
                // no corp categories are added.
                var orgStores = Change<weldetostoreorganization>().AsQueryable().Where(p => p.isDelete == false && p.orgType == 0&&p.storeId== store.id).ToList();
                if (orgStores.Count > 0)
                {
                    orgIdList = orgStores.Select(p => p.organizationId.Value).ToList();
                    // Keeps food rows stored under the corp id (storeId == store.corpId) whose
                    // organizationId is in the store's links. Their foodTypeId values are the corp
                    // category ids this store may show, and the list can hold duplicates.
                    corpFoodTypeId = Change<weldetofood>().AsQueryable().Where(p => p.storeId == store.corpId &&orgStores.Select(o=>o.organizationId).Contains(p.organizationId)&& p.isDelete == false).Select(p=>p.foodTypeId).ToList();
                }
            }
            var searchModelList = new List<weldetofoodcategory>();
            Expressionable <weldetofoodcategory> expressionable = Expressionable.Create<weldetofoodcategory>();
            // The predicate starts with the store's own categories.
            expressionable= expressionable.And(a =>a.storeId== store.id);
            if(corpFoodTypeId.Count > 0)
                expressionable = expressionable.Or(a => a.storeId == store.corpId&& corpFoodTypeId.Contains(a.id));
            expressionable = expressionable.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                // A non-empty sName matches a substring of name or byName. Null and "" both skip
                // the text filter.
                expressionable = expressionable.And(a => a.name.Contains(sName)||a.name.Contains(sName) || a.byName.Contains(sName));
            }
            // A null pageIndex or pageSize makes the comparison false. For example, pageIndex 2
            // with pageSize 20 returns rows 21–40 by ascending sort, and count receives the total
            // number of matching rows.
            if (pageIndex >= 1 && pageSize > 0)
            {
                searchModelList = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.sort, SqlSugar.OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // Without valid paging, every match is returned in sort order and count is left as
                // passed in.
                searchModelList = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.sort,SqlSugar.OrderByType.Asc).ToList();
            }
            return searchModelList;
        }
        /// <summary>
        /// 取总公司 菜品类型 ID
        /// </summary>
        /// <param name="store"></param>
        /// <returns></returns>
        public List<long> QueryCorpFoodTypeId(weldetostore store)
        {
            var corpFoodTypeId = new List<long>();
            var orgIdList = new List<int>();
            // Uses the same two-step lookup as QueryPageAsync but returns only the foodTypeId
            // list. It is empty when corpId ≤ 0 or the store has no active orgType 0 links.
            if (store.corpId > 0)
            {
                var orgStores = Change<weldetostoreorganization>().AsQueryable().Where(p => p.isDelete == false && p.orgType == 0 && p.storeId == store.id).ToList();
                if (orgStores.Count > 0)
                {
                    orgIdList = orgStores.Select(p => p.organizationId.Value).ToList();
                    corpFoodTypeId = Change<weldetofood>().AsQueryable().Where(p => p.storeId == store.corpId && orgStores.Select(o => o.organizationId).Contains(p.organizationId) && p.isDelete == false).Select(p => p.foodTypeId).ToList();
                }
            }

            
             
            return corpFoodTypeId;
        }
        /// <summary>
        /// 取多个
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodcategory> QueryAsync(long corpId, string foodName)
        {
            var searchModelList = new List<weldetofoodcategory>() ;
            Expressionable<weldetofoodcategory> expressionable = Expressionable.Create<weldetofoodcategory>();
            // Rows with id ≤ 0 are always excluded, along with deleted ones.
            expressionable = expressionable.And(a=>a.isDelete == false&&a.id>0);
            if (corpId > 0)
            {
                // A corpId of zero or below adds no corp filter, so active rows of every corp come
                // back.
                expressionable = expressionable.And(a =>a.corpId== corpId );
            }
            searchModelList = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id).ToList();
            return searchModelList;
        }

        /// <summary>
        /// 取多个
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodcategory> QueryAsync(List<long> foodIds)
        {
            var searchModelList = new List<weldetofoodcategory>();
            Expressionable<weldetofoodcategory> expressionable = Expressionable.Create<weldetofoodcategory>();
            // Matches the given ids against the category id column and applies no isDelete filter.
            expressionable = expressionable.And(a => foodIds.Contains(a.id));
            searchModelList = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id).ToList();
            return searchModelList;
        }

    }
}
