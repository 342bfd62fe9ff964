/*
 * Manages store market entries, each with a store, a name, a start and end time, and a status
 * flag. Updates overwrite those five fields by id. Batch operations run one statement per item and
 * combine the results with &=. Queries either page through entries sorted by name or return only
 * those whose status is true.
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
    public class weldetostoremarketServices : Repository<weldetostoremarket>, IweldetostoremarketServices
    {
        public bool InsertAsync(weldetostoremarket entity)
        {
            return Change<weldetostoremarket>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetostoremarket> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetostoremarket entity)
        {
            return Change<weldetostoremarket>().Update(a => new weldetostoremarket()
            {
                storeId = entity.storeId ,
                name = entity.name ,
                starTime = entity.starTime ,
                endTime = entity.endTime ,
                status = entity.status ,
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Runs one Update per entry. The loop continues after a failure, any failure makes the
        /// result false, and an empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetostoremarket> entity)
        {
            bool flag = true;
            foreach (var item in entity)
            {
                flag &= Change<weldetostoremarket>().Update(a => new weldetostoremarket()
                {
                    storeId = item.storeId,
                    name = item.name,
                    starTime = item.starTime,
                    endTime = item.endTime,
                    status = item.status,
                }, a => a.id == item.id);
            }
            return flag;
        }

        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetostoremarket>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id is deleted separately. An empty array returns true.
            bool flag = true;
            foreach (var item in ids)
            {
                flag &= Change<weldetostoremarket>().DeleteById(item);
            }
            return flag;
        }

        public List<weldetostoremarket> GetCaChe()
        {
            return GetList();
        }

        public List<weldetostoremarket> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetostoremarket> list = new List<weldetostoremarket>();
            var queryWhere = Expressionable.Create<weldetostoremarket>();
                // A non-empty sName keeps entries whose name contains it; for example, "lunch"
                // matches "Weekday lunch".
                if (!string.IsNullOrEmpty(sName))
                {
                    queryWhere = queryWhere.And(a => a.name.Contains(sName)).Or(a => a.name.Contains(sName)).Or(a => a.name.Contains(sName));
                }
            // Paging applies only when pageIndex is 1 or more and pageSize is positive. Otherwise
            // all matches are returned sorted by name and count is not touched.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, queryWhere.ToExpression()).OrderBy(a => a.name).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, queryWhere.ToExpression()).OrderBy(a => a.name).ToList();
            }
            return list;
        }

        /// <summary>
        /// Returns entries whose status is true, with no ordering and no check against starTime or
        /// endTime.
        /// </summary>
        public List<weldetostoremarket> QueryAsync()
        {
            return AsQueryable().Where(p => p.status == true).ToList();
        }
    }
}
