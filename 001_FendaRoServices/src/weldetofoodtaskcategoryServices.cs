/*
 * Stores and queries task categories, each carrying corpId and storeId, through the shared
 * repository base. Single and batch updates, and soft deletes that set isDelete to true, all stamp
 * updateTime with DateTime.Now. SelectByCorpId and QueryPageAsync return only rows that are not
 * deleted; GetCaChe returns every row.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
namespace FendaRo.Services
{
    public class weldetofoodtaskcategoryServices : Repository<weldetofoodtaskcategory>, IweldetofoodtaskcategoryServices
    {
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodtaskcategory entity) {
            return Change<weldetofoodtaskcategory>().Insert(entity);
        }

        /// <summary>
        /// 批量插入或修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofoodtaskcategory> entity) {
            return base.InsertOrUpdate(entity);
        }
        /// <summary>
        /// 更新Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodtaskcategory entity) {
            // Only corpId, storeId, name and updateTime are written. isDelete is left alone, so an
            // update does not undelete a row.
            return Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory
            {
                corpId= entity.corpId,
                storeId=entity.storeId,
                name=entity.name,
                updateTime= DateTime.Now, //这里自动更新时间戳
            }, a => a.id == entity.id
            );
        }
        /// <summary>
        /// 批量更新Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodtaskcategory> entity) {
            // Each row is a separate update. The result is false if any update fails, and an empty
            // list returns true.
            bool _updateResult = true;
            foreach(var item in entity)
            {
                // DateTime.Now is read per row, so updateTime values in one batch can differ
                // slightly.
                _updateResult&= Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory
                {
                   corpId = item.corpId,
                   storeId = item.storeId,
                   name = item.name,
                   updateTime = DateTime.Now, //这里自动更新时间戳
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
            // updateTime is also stamped on delete, so the deletion shows up as the latest change.
            return  Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory { isDelete = true, updateTime= DateTime.Now }, a => a.id == id);

        }

        /// <summary>
        /// 批量Delete
        /// </summary>
        /// <param name="ids">id数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids) {

            // An empty array returns true, and a false result from one update does not stop the
            // rest.
            bool _delResult = true;
            foreach (int id in ids)
            {

                _delResult &= Change<weldetofoodtaskcategory>().Update(a => new weldetofoodtaskcategory { isDelete = true, updateTime = DateTime.Now }, a => a.id == id);
            }
            return _delResult;
        }


        /// <summary>
        /// The corpId, storeId and isDelete filter goes to the query. GetList returns a list, so
        /// the ordering by id is done in memory on that list.
        /// </summary>
        public List<weldetofoodtaskcategory> SelectByCorpId(int corpId, int storeId)
        {
            return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false)
                .OrderBy(a => a.id)
                .ToList();
        }
        /// <summary>
        /// 获取所有缓存
        /// </summary>
        /// <returns></returns>
        public   List<weldetofoodtaskcategory> GetCaChe()
            {
            // No isDelete filter is applied, so deleted categories are included.
            return GetList();
        }
        /// <summary>
        /// 查询分页，也可以带条件
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodtaskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var _fixList = new List<weldetofoodtaskcategory>();
            var whereLambda = Expressionable.Create<weldetofoodtaskcategory>();

            whereLambda = whereLambda.And(a => a.isDelete == false);//查询数据

            if (!string.IsNullOrEmpty(sName))
            {
                // Substring match on name. An empty or null sName adds no name condition.
                whereLambda = whereLambda.And(a => a.name.Contains(sName));
            }
            // Paging needs pageIndex of at least 1 and pageSize greater than 0. Otherwise the full
            // name-ordered list is returned and count is not touched.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The rows are sorted by name before the page is cut, so name order holds across
                // pages.
                _fixList = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy((a) => a.name).ToPageList(pageIndex.Value, pageSize.Value,
                    ref count);
            }
            else
            {
                _fixList = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy((a) => a.name).ToList();
            }
            return _fixList;
        }

    }
}
