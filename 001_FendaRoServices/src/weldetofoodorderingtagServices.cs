/*
 * Stores and reads tag rows that link an order and an order detail to a tag type and tag content.
 * It inserts rows, updates four fields by id, deletes rows by primary key, and reads rows by
 * order, by id or by a paged keyword search. Each method makes its own call, either through
 * Change<weldetofoodorderingtag>() or through the inherited Repository members. No state is
 * shared between calls, and the calls need no particular order.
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
    /// Inherits the generic repository typed to weldetofoodorderingtag, so base.InsertOrUpdate,
    /// base.GetList and AsQueryable all work on this entity.
    /// </summary>
    public  class weldetofoodorderingtagServices : Repository<weldetofoodorderingtag>,IweldetofoodorderingtagServices
    {
        /// <summary>
        /// 新增菜品口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodorderingtag entity)
        {
            return Change<weldetofoodorderingtag>().Insert(entity) ;
        }

        /// <summary>
        /// 批量新增或更新菜品口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodorderingtag> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新菜品口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodorderingtag entity)
        {
            // Only orderId, detailId, tagType and tagContent are written, and the row is chosen by
            // entity.id, so every other column keeps its stored value.
            return Change<weldetofoodorderingtag>().Update(a => new weldetofoodorderingtag()
            {
                orderId = entity.orderId,
                detailId = entity.detailId,
                tagType = entity.tagType,
                tagContent = entity.tagContent,
            }, a => a .id == entity.id);
        }

        /// <summary>
        /// 批量更新菜品口味
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodorderingtag>entity)
        {
            // Starts as true, so an empty list returns true without any database call.
            var flag = true;
            foreach(var item in entity)
            {
                // Each item is updated by its own statement, matched on item.id, and it writes the
                // same four fields as the single-row overload.
                flag &= Change<weldetofoodorderingtag>().Update(a => new weldetofoodorderingtag()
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
            return Change<weldetofoodorderingtag>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids">一个或者多个主键的数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts as true, so an empty ids array returns true; each id is then removed by its
            // own DeleteById call.
            bool flag = true;
            foreach (var id in ids)
            {
                // Removes the row itself, unlike the food tag service, which only sets isDelete.
                flag &= Change<weldetofoodorderingtag>().DeleteById(id);
            }
            return flag;
        }



        /// <summary>
        /// 根据订单表ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<weldetofoodorderingtag> QueryByOrderId(long id)
        {
            // Filters on orderId, not on the tag's own id; the result is sorted by id ascending,
            // and an order with no tags gives an empty list.
            var list = Change<weldetofoodorderingtag>().GetList(a => a.orderId == id).OrderBy(p => p.id).ToList();
            return list;
        }

        /// <summary>
        /// 取缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderingtag> GetCaChe()
        {
            // Returns every row with no filter or ordering; this method does not cache anything
            // itself.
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
        public List<weldetofoodorderingtag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodorderingtag> list = new List<weldetofoodorderingtag>();
            // Starts an empty condition builder; when no keyword is added, the queries below
            // return all rows.
            var whereLambda = Expressionable.Create<weldetofoodorderingtag>();
            if (!string.IsNullOrEmpty(sName))
            {
                // The keyword is a substring match on tagContent, so sName "spi" matches a tag
                // reading "extra spicy".
                whereLambda = whereLambda.And(a => a.tagContent.Contains(sName));
            }
            // A null pageIndex or pageSize makes these lifted comparisons false, so null and
            // non-positive values both take the unpaged branch. For example, pageIndex 2 with
            // pageSize 10 fetches matches 11 to 20 and sets count to the total number of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {

                list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // The unpaged path returns every match sorted by id and leaves count as the caller
                // passed it.
                list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="typeId">ID</param>
        /// <returns></returns>
        public List<weldetofoodorderingtag> QueryAsync(long typeId)
        {
            List<weldetofoodorderingtag> list = new List<weldetofoodorderingtag>();
            var whereLambda = Expressionable.Create<weldetofoodorderingtag>();
            // A typeId of 0 or below adds no condition and returns the whole table; a positive
            // value returns at most the single row with that id.
            if (typeId > 0)
            {
                whereLambda = whereLambda.And(a => a.id == typeId);
            }
            list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }
    }
}
