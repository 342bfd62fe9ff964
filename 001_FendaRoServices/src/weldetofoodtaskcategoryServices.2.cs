/*
 * Manages task category rows through the inherited repository, keyed by id and scoped by corpId
 * and storeId. The update and delete methods write through Change<T>().Update with an id condition
 * and set updateTime to DateTime.Now. Deleting only sets isDelete to true, so rows are never
 * removed. Reads either list one store's live categories in id order or page through live
 * categories filtered by a name substring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodtaskcategoryServices : Repository<weldetofoodtaskcategory>, IweldetofoodtaskcategoryServices
    {
        public bool InsertAsync(weldetofoodtaskcategory entity)
        {
            return base.Change<weldetofoodtaskcategory>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodtaskcategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodtaskcategory entity)
        {
            // Only corpId, storeId and name are copied from entity. updateTime is always the
            // current time, whatever entity holds, and other columns, isDelete included, are
            // untouched.
            return base.Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                name = entity.name,
                updateTime = DateTime.Now
            },
            a => a.id == entity.id);
        }

        /// <summary>
        /// Updates each category separately, and the result is false if any fails. An empty list
        /// returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodtaskcategory> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Each item takes its own DateTime.Now, so updateTime can differ slightly across
                // one list.
                result &= base.Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    name = item.name,
                    updateTime = DateTime.Now
                },
            a => a.id == item.id);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            // The row is kept with isDelete true. SelectByCorpId and QueryPageAsync skip it, but
            // GetCaChe still returns it.
            return base.Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }

        /// <summary>
        /// Soft-deletes each id separately, and the result is false if any update fails.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                result &= base.Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }
            return result;
        }

        public List<weldetofoodtaskcategory> SelectByCorpId(int corpId,int storeId)
        {
            // Both corpId and storeId must match, along with isDelete false. The database does the
            // filtering, and the returned list is then sorted by id in memory.
            return base.GetList(a=>a.corpId ==corpId && a.storeId == storeId && a.isDelete == false).OrderBy(a=>a.id).ToList();
        }

        public List<weldetofoodtaskcategory> GetCaChe()
        {
            // No filter is applied, so soft-deleted categories are included.
            return base.GetList();
        }

        /// <summary>
        /// sName is a substring match on name. With paging, the rows are sorted by name before
        /// the page is cut. Without paging, the database orders all rows and count stays
        /// unchanged.
        /// </summary>
        public List<weldetofoodtaskcategory> QueryPageAsync(ref int count, int? pageIndex = null, int? pageSize = 20, string sName = null)
        {
            var dto = new List<weldetofoodtaskcategory>();

            var predicate = Expressionable.Create<weldetofoodtaskcategory>();

            predicate = predicate.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                predicate = predicate.And(a => a.name.Contains(sName));
            }

            if (pageIndex != null && pageIndex >= 1 && pageSize != null && pageSize > 0)
            {
                dto = base.AsQueryable()
                    .WhereIF(true, predicate.ToExpression())
                    .OrderBy(a => a.name, OrderByType.Asc)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                dto = base.AsQueryable()
                    .WhereIF(true, predicate.ToExpression())
                    .OrderBy(a => a.name, OrderByType.Asc).ToList();
            }
            return dto;
        }

        public weldetofoodtaskcategoryServices() : base(null)
        {
        }
    }
}
