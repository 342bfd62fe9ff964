/*
 * Keeps seating-area category rows through the shared repository base, with single and bulk
 * inserts, edits, soft deletes and listings. Every edit and delete stamps updateTime with
 * DateTime.Now rather than taking a time from the caller. Deletes only set isDelete, so the list
 * queries, which filter on isDelete == false, stop returning the row.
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
    /// 座位分类(weldetofooddeskcategory)
    ///</summary>
    public class weldetofooddeskcategoryServices : Repository<weldetofooddeskcategory>, IweldetofooddeskcategoryServices
    {
        
        public bool InsertAsync(weldetofooddeskcategory entity)
        {
            return Change<weldetofooddeskcategory>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofooddeskcategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetofooddeskcategory entity)
        {
            // Writes only corpId, storeId, number, name, modifyBy and the current time to the row
            // matched on entity.id; isDelete is never touched here.
            return Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                number = entity.number,
                name = entity.name,
                updateTime = DateTime.Now,
                modifyBy = entity.modifyBy
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofooddeskcategory> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // Each item is matched by its own id in a separate update; an empty list runs none
                // and returns true.
                result &= Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    number = item.number,
                    name = item.name,
                    updateTime = DateTime.Now,
                    modifyBy = item.modifyBy
                }, a => a.id == item.id);
            }
            return result;
        }

        public bool DeleteByIdAsync(long id)
        {
            // updateTime is set alongside isDelete so the soft delete records when it happened.
            return Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory()
            {
                isDelete=true,
                updateTime=DateTime.Now
            }, a => a.id == id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (int id in ids)
            {
                result &= Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory()
                {
                    isDelete=true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }
            return result;
        }

        public List<weldetofooddeskcategory> GetCaChe()
        {
            return base.GetList();
        }

        public List<weldetofooddeskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var data = new List<weldetofooddeskcategory>();
            var expressionable = Expressionable.Create<weldetofooddeskcategory>();
            expressionable.And(a => a.isDelete == false);
            if (!string.IsNullOrEmpty(sName))
            {
                // sName is matched anywhere in name or number.
                expressionable.And(a => a.name.Contains(sName) || a.number.Contains(sName) || a.name.Contains(sName));
            }

            // Paging needs a pageIndex of at least 1 and a positive pageSize; otherwise the whole
            // filtered list comes back sorted by number, and count keeps its incoming value.
            if (pageIndex >= 1 && pageSize > 0)
            {
                data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else {
                data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToList();
            }
            return data;
        }
        public List<weldetofooddeskcategory> QueryAsync()
        {
            var data = new List<weldetofooddeskcategory>();
            var expressionable = Expressionable.Create<weldetofooddeskcategory>();
            expressionable.And(a => a.isDelete == false);
            // Unlike QueryPageAsync, this list has no name filter and is ordered by sort rather
            // than by number.
            data = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.sort, OrderByType.Asc).ToList();
            return data;
        }
    }
}
