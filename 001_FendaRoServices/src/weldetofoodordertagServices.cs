/*
 * Stores and reads tag rows at order level, each holding orderId, detailId, tagType and
 * tagContent. It inserts rows, inserts or updates a batch, updates fields by id, deletes rows by
 * primary key, and reads rows unfiltered, by id or by a paged keyword search. Every method makes
 * its own call through Change<weldetofoodordertag>() or the inherited Repository members. Batch
 * methods repeat the single-row call for each item, so no shared state or call order is needed.
 */
using FendaRo.Repository;
using FendaRo.Model;
using System;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;

namespace FendaRo.Services 
{ 
    /// <summary>
    /// Inherits the repository typed to weldetofoodordertag; AsQueryable, base.GetList and
    /// base.InsertOrUpdate therefore read and write this entity.
    /// </summary>
    public  class weldetofoodordertagServices : Repository<weldetofoodordertag>,IweldetofoodordertagServices
    {
        /// <summary>
        /// 新增订单口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodordertag entity)
        {
            return Change<weldetofoodordertag>().Insert(entity) ;
        }

        /// <summary>
        /// 批量新增或更新订单口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodordertag> entity)
        {
            // Passes the list to the inherited Repository method, which decides whether each item
            // is inserted or updated.
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新订单口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodordertag entity)
        {
            // The row is chosen by entity.id, and the four listed fields are written even when
            // they are null or zero on the entity; no other column changes.
            return Change<weldetofoodordertag>().Update(a => new weldetofoodordertag()
            {
                orderId = entity.orderId,
                detailId = entity.detailId,
                tagType = entity.tagType,
                tagContent = entity.tagContent,
            }, a => a .id == entity.id);
        }

        /// <summary>
        /// 批量更新订单口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodordertag>entity)
        {
            // Starts as true, so an empty list returns true with no update issued.
            var flag = true;
            foreach(var item in entity)
            {
                // One update per item, matched on item.id and writing the same four fields as the
                // single-row overload.
                flag &= Change<weldetofoodordertag>().Update(a => new weldetofoodordertag()
                {
                    orderId = item.orderId,
                    detailId = item.detailId,
                    tagType = item.tagType,
                    tagContent = item.tagContent,
                }, a => a.id == item.id);
            }

            return flag;
        }

        /// <summary>
        /// 单个删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodordertag>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids">一个或者多个主键的数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts as true, so an empty ids array returns true; each id is then deleted by its
            // own call.
            bool flag = true;
            foreach (var id in ids)
            {
                // DeleteById removes the row outright rather than marking it.
                flag &= Change<weldetofoodordertag>().DeleteById(id);
            }
            return flag;
        }

        /// <summary>
        /// 取缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodordertag> GetCaChe()
        {
            // Returns all rows without a filter.
            return base.GetList();
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="count">输出总条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageSize">页面大小</param>
        /// <param name="sName">关键词</param>
        /// <returns></returns>
        public List<weldetofoodordertag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodordertag> list = new List<weldetofoodordertag>();
            var whereLambda = Expressionable.Create<weldetofoodordertag>();
            // A null or empty keyword adds no condition; otherwise rows whose tagContent contains
            // sName anywhere are kept.
            if (!string.IsNullOrEmpty(sName))
            {
                whereLambda = whereLambda.And(a => a.tagContent.Contains(sName));
            }
            // Lifted comparisons on the nullable arguments are false when either is null, so
            // missing or non-positive paging values return the full filtered list.
            if (pageIndex >= 1 && pageSize > 0)
            {

                // count is set by reference to the total number of matches; with pageSize 20 and
                // pageIndex 3, matches 41 to 60 are returned.
                list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // The unpaged path sorts by id and does not assign count.
                list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="typeId">ID</param>
        /// <returns></returns>
        public List<weldetofoodordertag> QueryAsync(long typeId)
        {
            List<weldetofoodordertag> list = new List<weldetofoodordertag>();
            var whereLambda = Expressionable.Create<weldetofoodordertag>();
            // A typeId of 0 or below leaves the condition empty and returns every row; a positive
            // value returns at most the one row with that id.
            if (typeId > 0)
            {
                whereLambda = whereLambda.And(a => a.id == typeId);
            }
            list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }
    }
}
