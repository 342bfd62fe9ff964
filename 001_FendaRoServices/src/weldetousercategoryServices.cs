/*
 * Manages member categories with soft deletion: deletes set isDelete to true instead of removing
 * rows, and the store, paged and visible queries then exclude flagged rows. Writes go through
 * Change<weldetousercategory>() and reads through the base GetList and AsQueryable. Expressionable
 * assembles the conditions, and ToPageList handles optional paging. The paged and visible queries
 * order by the sort column, while the company-and-store lookup orders by id.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;


namespace FendaRo.Services
{
    public class weldetousercategoryServices : Repository<weldetousercategory>, IweldetousercategoryServices
    {

        public bool InsertAsync(weldetousercategory entity)
        {
            return Change<weldetousercategory>().Insert(entity);
        }

        /// <summary>
        /// The base. prefix is needed to reach the repository method rather than recursing into
        /// this one.
        /// </summary>
        public bool InsertOrUpdate(List<weldetousercategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Overwrites all listed columns, isDelete included, on the row matching entity.id. Passing
        /// an entity whose isDelete is false therefore restores a soft-deleted category.
        /// </summary>
        public bool UpdateAsync(weldetousercategory entity)
        {

            return Change<weldetousercategory>().Update(a => new weldetousercategory
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                name = entity.name,
                sort = entity.sort,
                isShow = entity.isShow,
                createTime = entity.createTime,
                isDelete = entity.isDelete,
                sharingCode = entity.sharingCode,
                imageUrl = entity.imageUrl,
                modifyTime = entity.modifyTime,
                isDeposit = entity.isDeposit,
                isIntegral = entity.isIntegral,

            }, a => a.id == entity.id);

        }
       
        /// <summary>
        /// Writes the same columns as the single update, one Update per item. flag is false if any
        /// item's update fails, and an empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetousercategory> entity)
        {
            var flag = true;

            foreach (var item in entity)
            {
                flag &= Change<weldetousercategory>().Update(a => new weldetousercategory
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    name = item.name,
                    sort = item.sort,
                    isShow = item.isShow,
                    createTime = item.createTime,
                    isDelete = item.isDelete,
                    sharingCode = item.sharingCode,
                    imageUrl = item.imageUrl,
                    modifyTime = item.modifyTime,
                    isDeposit = item.isDeposit,
                    isIntegral = item.isIntegral,

                },
                    a => a.id == item.id

                );

            }

            return flag;
        }

        /// <summary>
        /// Soft delete: only isDelete is set, so the row and its other columns remain and GetCaChe
        /// still returns it.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {

            return Change<weldetousercategory>().Update(a => new weldetousercategory
            {
                isDelete = true
            }, a => a.id == id);

        }
      
        /// <summary>
        /// Applies the same soft delete to each id in turn; the returned value is false if any
        /// update fails, and an empty array gives true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var flag = true;

            foreach (var id in ids)
            {
                flag &= Change<weldetousercategory>().Update(a => new weldetousercategory
                {
                    isDelete = true
                },
                a => a.id == id
                );
            }

            return flag;
            
        }

        /// <summary>
        /// Uses no predicate, so soft-deleted rows and rows from every store are included.
        /// </summary>
        public List<weldetousercategory> GetCaChe()
        {
            return GetList();
        }


        public List<weldetousercategory> SelectByCorpId(int corpId, int storeId)
        {
            // Excludes soft-deleted rows as well as requiring corpId and storeId to match.
            var item = GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false).OrderBy(a => a.id).ToList();

            return item;
        }

        public List<weldetousercategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName, int storeId)
        {
            var list = new List<weldetousercategory>();
            var pr = Expressionable.Create<weldetousercategory>();
            // Every search here starts limited to undeleted rows of the given store.
            pr = pr.And(a => a.isDelete == false && a.storeId == storeId);
            // The name filter is added only for a non-empty sName; null or empty lists the whole
            // store.
            if (!string.IsNullOrEmpty(sName))
            {
                pr = pr.And(a => a.name.Contains(sName) || a.id.Equals(sName));
            }
            // A null, zero or negative pageIndex or pageSize skips paging and returns all matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // count receives the total number of matching rows. Sorting by sort applies before
                // paging, so pages follow one overall order.
                list = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.sort).ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                // count is left unchanged in the unpaged path.
                list = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.sort).ToList();
            }
            return list;
        }

        public List<weldetousercategory> QueryAsync(long typeId, int storeId)
        {
            var listNews = new List<weldetousercategory>();
            var pr = Expressionable.Create<weldetousercategory>();
            // Only visible, undeleted categories of the store with a positive id are candidates.
            pr = pr.And(a => a.isDelete == false && a.isShow == true && a.id > 0 && a.storeId == storeId);

            // A typeId of 0 returns all candidates ordered by sort. A typeId of 3 returns the
            // category with id 3 only if it passes the base filter; otherwise the list is empty.
            if (typeId > 0)
            {
                pr = pr.And(a => a.id == typeId);
            }

            listNews = AsQueryable().WhereIF(true, pr.ToExpression()).OrderBy(a => a.sort).ToList();

            return listNews;
        }

    }
}
