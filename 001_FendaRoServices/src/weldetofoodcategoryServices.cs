/*
 * Reads and writes dish category rows through the shared repository base. Deletes never remove
 * rows: they set isDelete, which every list query except the id-list lookup filters out.
 * QueryPageAsync first finds the store's type-0 organization links and the headquarters dishes in
 * those organizations. It then uses their foodTypeId values to add headquarters categories to the
 * store's own list. QueryCorpFoodTypeId gathers such ids on its own, and QueryAsync(List<long>)
 * turns ids into category rows.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    /// <summary>
    /// 菜品分类(weldetofoodcategory)
    ///</summary>
    public class weldetofoodcategoryServices : Repository<weldetofoodcategory>, IweldetofoodcategoryServices
    {
        
        public bool InsertAsync(weldetofoodcategory entity)
        {
            return Change<weldetofoodcategory>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodcategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetofoodcategory entity)
        {
            // Only the listed columns are written, so others such as sort keep their stored
            // values; the row is matched on entity.id.
            return Change<weldetofoodcategory>().Update(a => new weldetofoodcategory()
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
                modifyTime=entity.modifyTime,
                isDelete=entity.isDelete,
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodcategory> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Unlike the single-row overload, isDelete is not written here, so a batch edit
                // cannot restore or delete a category.
                result &= Change<weldetofoodcategory>().Update(a => new weldetofoodcategory()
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
                    modifyTime = item.modifyTime
                }, a => a.id == item.id);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: the row stays in the table, and the listings that filter on isDelete ==
            // false stop returning it.
            return Change<weldetofoodcategory>().Update(a => new weldetofoodcategory()
            {
                isDelete=true
            }, a => a.id == id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (int id in ids)
            {
                // Each id gets its own update statement; an empty array runs none and returns
                // true.
                result &= Change<weldetofoodcategory>().Update(a => new weldetofoodcategory()
                {
                    isDelete=true,
                }, a => a.id == id);
            }
            return result;
        }

        public List<weldetofoodcategory> GetCaChe()
        {
            return base.GetList();
        }

        public List<weldetofoodcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName,weldetostore store)
        {
            #region 查询门店设置是否有适用门店设置
            var corpFoodTypeId = new List<long>();
            //根据门店找到集团不为空的记录
            weldetostoreorganization corpOrg = new weldetostoreorganization();
            List<int>orgId=new List<int>();
            //查询门店所属机构
            if (store.corpId > 0)
            {
                var orgStores= Change<weldetostoreorganization>().AsQueryable().Where(p => p.isDelete == false && p.orgType == 0 && p.storeId==store.id).ToList();
                if (orgStores.Count > 0)
                {
                    orgId = orgStores.Select(p => p.organizationId.Value).ToList();
                    // Headquarters dishes have a storeId equal to the store's corpId, and the live
                    // ones in the store's organizations supply the category ids. Example: store 12
                    // with corpId 3, linked to organizations 7 and 9, collects the foodTypeId of
                    // every live dish with storeId 3 and organizationId 7 or 9.
                    corpFoodTypeId = Change<weldetofood>().AsQueryable().Where(p => p.storeId==store.corpId && orgStores.Select(o=>o.organizationId).Contains(p.organizationId) && p.isDelete == false).Select(p => p.foodTypeId).ToList();
                }               
            }
            #endregion

            var data = new List<weldetofoodcategory>();
            // Expressionable joins each clause onto all the clauses before it, giving (storeId ==
            // store.id OR (storeId == corpId AND id in corpFoodTypeId)) AND isDelete == false AND
            // the name filter, so the later Ands also apply to headquarters rows.
            var expressionable = Expressionable.Create<weldetofoodcategory>();
            //门店 并集 总部适用
            
            expressionable.And(a => a.storeId == store.id);
            // With no headquarters ids the Or is skipped, and only the store's own categories are
            // listed.
            if (corpFoodTypeId.Count > 0)
                expressionable.Or(a => a.storeId == store.corpId && corpFoodTypeId.Contains(a.id));

            expressionable.And(a => a.isDelete == false);
            if (!string.IsNullOrEmpty(sName))
            {
                expressionable.And(a => a.name.Contains(sName) || a.name.Contains(sName) || a.byName.Contains(sName));
            }

            // Paging needs a pageIndex of at least 1 and a positive pageSize; otherwise the whole
            // filtered list is sorted by sort ascending and count keeps its incoming value.
            if (pageIndex >= 1 && pageSize > 0)
            {
                data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.sort, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else {
                data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.sort, OrderByType.Asc).ToList();
            }
            return data;
        }
        //查询集团菜品分类
        public List<long> QueryCorpFoodTypeId(weldetostore store)
        {
            var corpFoodTypeId = new List<long>();
            //根据门店找到集团不为空的记录
            weldetostoreorganization corpOrg = new weldetostoreorganization();
            List<int> orgId = new List<int>();
            //查询门店所属机构
            if (store.corpId > 0)
            {
                var orgStores = Change<weldetostoreorganization>().AsQueryable().Where(p => p.isDelete == false && p.orgType == 0 && p.storeId == store.id).ToList();
                if (orgStores.Count > 0)
                {
                    orgId = orgStores.Select(p => p.organizationId.Value).ToList();
                    // Returns an empty list when the store has no corpId or when no live type-0
                    // organization link exists.
                    corpFoodTypeId = Change<weldetofood>().AsQueryable().Where(p => p.storeId == store.corpId &&  orgStores.Select(o=>o.organizationId).Contains(p.organizationId) && p.isDelete == false).Select(p => p.foodTypeId).ToList();
                }
            }
            return corpFoodTypeId;
        }


        public List<weldetofoodcategory> QueryAsync(long corpId,string foodName)
        {
            var data = new List<weldetofoodcategory>();
            var expressionable = Expressionable.Create<weldetofoodcategory>();
            // Rows with an id of zero or less are left out; a corpId of zero or less lists the
            // categories of every corp.
            expressionable.And(a => a.isDelete == false && a.id>0);
            if (corpId > 0)
            {
                expressionable.And(a => a.corpId == corpId);
            }
            data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return data;
        }

        public List<weldetofoodcategory> QueryAsync(List<long> foodIds)
        {
            var data = new List<weldetofoodcategory>();
            var expressionable = Expressionable.Create<weldetofoodcategory>();
            // Returns categories by id whatever their isDelete value, ordered by id.
            expressionable.And(a => foodIds.Contains(a.id));
            data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return data;
        }
    }
}
