/*
 * Reads and writes weldetofooddeskcategory rows with SqlSugar. Insert, update and delete calls go
 * through Change<weldetofooddeskcategory>(), while reads use the inherited AsQueryable(). Updates
 * and deletes stamp updateTime with the server clock (DateTime.Now) and ignore any time value on
 * the entity. Deletes only set isDelete, and the list queries return rows whose isDelete is false.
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
    public class weldetofooddeskcategoryServices : Repository<weldetofooddeskcategory>, IweldetofooddeskcategoryServices
    {

        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddeskcategory entity)
        {
            // Passes the whole entity to Insert and returns its bool result.
            return Change<weldetofooddeskcategory>().Insert(entity);
        }


        public bool InsertOrUpdate(List<weldetofooddeskcategory> entity)
        {
            // Hands the list straight to the inherited InsertOrUpdate, which decides per row
            // whether to insert or update.
            return base.InsertOrUpdate(entity);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddeskcategory entity)
        {
            // Copies corpId, storeId, number, name and modifyBy onto the row with the same id.
            // updateTime is always replaced with the current local time, and isDelete and sort
            // keep their stored values.
            return Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory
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
                // Each item gets its own Update matched on item.id and its own DateTime.Now, so
                // rows in one batch can carry slightly different updateTime values.
                result &= Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    number = item.number,
                    name = item.name,
                    updateTime = DateTime.Now,
                    modifyBy = item.modifyBy
                }, a => a.id == item.id);
            }
            // False if any item's update fails. An empty list returns true.
            return result;
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This is a soft delete: it sets isDelete to true and updateTime to now, so the two
            // queries below stop returning the row.
            return Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory { isDelete = true, updateTime = DateTime.Now }, a => a.id == id);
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
                // once any call returns false. An empty array returns true.
                result &= Change<weldetofooddeskcategory>().Update(a => new weldetofooddeskcategory { isDelete = true, updateTime = DateTime.Now }, a => a.id == id);
            }
            return result;
        }

        /// <summary>
        /// 取全部
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddeskcategory> GetCaChe()
        {
            // Returns the inherited GetList() and adds no isDelete filter of its own.
            return GetList();
        }

        /// <summary>
        /// 取多个
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddeskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var searchModelList = new List<weldetofooddeskcategory>();
            Expressionable<weldetofooddeskcategory> expressionable = Expressionable.Create<weldetofooddeskcategory>();
            expressionable = expressionable.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                // A non-empty sName matches a substring of name or number. Null and "" skip the
                // text filter.
                expressionable = expressionable.And(a => a.name.Contains(sName) || a.number.Contains(sName) || a.name.Contains(sName));
            }
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The paged path orders by number and then by id, so rows with equal numbers keep
                // a fixed order across pages. count receives the total number of matches.
                searchModelList = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.number, SqlSugar.OrderByType.Asc).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // The unpaged path orders by number only and leaves count as passed in.
                searchModelList = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.number, SqlSugar.OrderByType.Asc).ToList();
            }
            return searchModelList;
        }

        public List<weldetofooddeskcategory> QueryAsync()
        {
            List<weldetofooddeskcategory> list = new List<weldetofooddeskcategory>();
            Expressionable<weldetofooddeskcategory> expressionable = Expressionable.Create<weldetofooddeskcategory>();
            expressionable = expressionable.And(a => a.isDelete == false);
            // Returns every non-deleted desk category ordered by ascending sort, with no store or
            // corp filter.
            list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.sort, SqlSugar.OrderByType.Asc).ToList();
            return list;
        }
    }
}
