/*
 * Stores and queries food spec rows through the shared repository base. Updates write a fixed set
 * of columns by id, and deletes are soft, setting isDelete to true. Only QueryPageAsync filters
 * out deleted rows, and it sorts by specName. modifyTime is copied from the caller's entity rather
 * than stamped here.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
namespace FendaRo.Services
{
    public class weldetofoodspecServices : Repository<weldetofoodspec>, IweldetofoodspecServices
    {
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodspec entity) {
            return Change<weldetofoodspec>().Insert(entity);
        }

        /// <summary>
        /// 批量插入或修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodspec> entity) {
            return base.InsertOrUpdate(entity);
        }
        /// <summary>
        /// 更新Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodspec entity) {
            // modifyTime comes from the caller, so a caller that leaves it unset writes that
            // default value. isDelete is not among the columns, so an update keeps the delete
            // state.
            return Change<weldetofoodspec>().Update(a => new weldetofoodspec
            {
                corpId= entity.corpId,
                storeId=entity.storeId,
                foodId=entity.foodId,
                code=entity.code,
                specName=entity.specName,
                onLine=entity.onLine,
                isShare=entity.isShare,
                modifyTime=entity.modifyTime,
            }, a => a.id == entity.id
            );
        }
        /// <summary>
        /// 批量更新Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodspec> entity) {
            // Each row is a separate update. The result is false if any update fails, and an empty
            // list returns true.
            bool _updateResult = true;
            foreach(var item in entity)
            {
                // Each row is matched by its own id, and the bool &= keeps updating after a false
                // result.
                _updateResult&= Change<weldetofoodspec>().Update(a => new weldetofoodspec
                {
                   corpId = item.corpId,
                   storeId = item.storeId,
                   foodId = item.foodId,
                   code = item.code,
                   specName = item.specName,
                   onLine = item.onLine,
                   isShare = item.isShare,
                   modifyTime = item.modifyTime,
                }, a => a.id == item.id
                );

            }
            return _updateResult;
        }

        /// <summary>
        /// 删除Delete
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id) {
            // The row stays in the table. QueryPageAsync hides it, but QueryById and GetCaChe
            // still return it.
            return  Change<weldetofoodspec>().Update(a => new weldetofoodspec { isDelete = true}, a => a.id == id);

        }

        /// <summary>
        /// 批量Delete
        /// </summary>
        /// <param name="ids">id数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids) {

            // An empty array returns true, and any failed update makes the result false without
            // stopping the loop.
            bool _delResult = true;
            foreach (int id in ids)
            {

                _delResult &= Change<weldetofoodspec>().Update(a => new weldetofoodspec { isDelete = true }, a => a.id == id);
            }
            return _delResult;
        }


        /// <summary>
        /// 获取所有缓存
        /// </summary>
        /// <returns></returns>
        public   List<weldetofoodspec> GetCaChe()
            {
            return GetList();
        }


        /// <summary>
        /// 根据id查询
        /// </summary>
        /// <returns></returns>
        public weldetofoodspec QueryById(long id)
        {
            // Looks up by id with no isDelete check, so soft-deleted specs are returned as well.
            weldetofoodspec _model = Change<weldetofoodspec>().GetSingle(a => a.id == id);
            return _model;
        }
        /// <summary>
        /// 查询分页，也可以带条件
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodspec> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var _fixList = new List<weldetofoodspec>();
            var whereLambda = Expressionable.Create<weldetofoodspec>();

            whereLambda = whereLambda.And(a => a.isDelete == false);//查询数据

            if (!string.IsNullOrEmpty(sName))
            {
                // Substring match on either column. For example, "L" matches code "L01" or
                // specName "Large".
                whereLambda = whereLambda.And(a => a.code.Contains(sName) || a.specName.Contains(sName));
            }
            // A null or non-positive pageIndex or pageSize skips paging and leaves count
            // unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The database sorts by specName before cutting the page, so order holds across
                // pages.
                _fixList = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy((a) => a.specName).ToPageList(pageIndex.Value, pageSize.Value,
                    ref count).ToList();
            }
            else
            {
                // The unpaged path keeps the same filter and specName ordering.
                _fixList = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy((a) => a.specName).ToList();
            }
            return _fixList;
        }

    }
}
