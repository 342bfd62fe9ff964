/*
 * Manages dish tags that are removed by setting isDelete rather than by deleting rows. Delete
 * calls set isDelete to true, and the paged and type queries leave out flagged rows. GetCaChe and
 * the update methods still read and write every row, so an update that carries isDelete false
 * makes a flagged tag visible again. All calls go through Change<weldetofoodtag>() or the
 * inherited Repository members and keep no state.
 */
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;

namespace FendaRo.Services 
{ 
    public  class weldetofoodtagServices : Repository<weldetofoodtag>,IweldetofoodtagServices
    {
        /// <summary>
        /// 新增菜品标签
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodtag entity)
        {
            return Change<weldetofoodtag>().Insert(entity) ;
        }

        /// <summary>
        /// 批量新增或更新菜品标签
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodtag> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新菜品标签
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodtag entity)
        {
            // Writes type, content, modifyTime, corpId, storeId and isDelete from the entity,
            // matched on id; an entity left with isDelete false makes a flagged tag visible again.
            return Change<weldetofoodtag>().Update(a => new weldetofoodtag()
            {
                type = entity.type,
                content = entity.content,
                modifyTime = entity.modifyTime,
                corpId = entity.corpId,
                storeId = entity.storeId,
                isDelete = entity.isDelete,
            }, a => a .id == entity.id);
        }

        /// <summary>
        /// 批量更新菜品标签
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodtag>entity)
        {
            // Starts as true, so an empty list returns true; each item is its own update matched
            // on item.id.
            var flag = true;
            foreach(var item in entity)
            {
                flag &= Change<weldetofoodtag>().Update(a => new weldetofoodtag()
                {
                    type = item.type,
                    content = item.content,
                    modifyTime = item.modifyTime,
                    corpId = item.corpId,
                    storeId = item.storeId,
                    isDelete = item.isDelete,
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
            // Sets isDelete to true on the row with this id and leaves the row in place, so
            // GetCaChe still returns it.
            return Change<weldetofoodtag>().Update(a => new weldetofoodtag()
            {
                isDelete = true
            }, a => a.id == id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids">一个或者多个主键的数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts as true, so an empty array returns true; each id gets its own flagging
            // update.
            var flag = true;
            foreach (var id in ids)
            {
                flag &= Change<weldetofoodtag>().Update(a => new weldetofoodtag()
                {
                    isDelete = true
                }, a => a.id == id);
            }
            return flag;
        }

        /// <summary>
        /// 取缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodtag> GetCaChe()
        {
            // Has no isDelete filter, so flagged tags are included.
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
        public List<weldetofoodtag> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodtag> list = new List<weldetofoodtag>();
            var whereLambda = Expressionable.Create<weldetofoodtag>();
            // Flagged rows are always left out, and no keyword condition is built, so sName has no
            // effect in this method.
            whereLambda = whereLambda.And(a => a.isDelete == false);
            // A null or non-positive page argument takes the unpaged branch. For example,
            // pageIndex 1 with pageSize 5 returns the first five tags that are not flagged, and
            // count receives their total.
            if (pageIndex >= 1 && pageSize > 0)
            {

                list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // The unpaged path returns every tag that is not flagged, sorted by id, and does
                // not assign count.
                list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }
        /// <summary>
        /// 根据标签类型查询
        /// </summary>
        /// <param name="typeId">类型</param>
        /// <returns></returns>
        public List<weldetofoodtag> QueryAsync(long typeId)
        {
            List<weldetofoodtag> list = new List<weldetofoodtag>();
            var whereLambda = Expressionable.Create<weldetofoodtag>();
            // Besides flagged rows, rows with an id of 0 or below are also left out.
            whereLambda = whereLambda.And(a => a.isDelete == false&&a.id>0);
            if (typeId > 0)
            {
                // typeId is compared with type, not with id; a value of 0 or below returns tags
                // that are not flagged, of every type.
                whereLambda = whereLambda.And(a => a.type == typeId);
            }
            list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }
    }
}
