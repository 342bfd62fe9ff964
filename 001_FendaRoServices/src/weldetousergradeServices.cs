/*
 * Keeps member grade rows through the inherited repository. Updates overwrite a fixed set of
 * columns for the row with a matching id. Deletes only set isDelete to true, so the rows stay in
 * the table. GetCaChe returns every row, flagged ones included. The other reads hide flagged rows
 * and sort by id. The batch methods repeat the single-row update for each item.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    /// <summary>
    /// 用户级别
    /// </summary>
    public class weldetousergradeServices : Repository<weldetousergrade>, IweldetousergradeServices
    {
        public weldetousergradeServices() : base(null)
        {
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">weldetousergrade实体</param>
        /// <returns>bool</returns>
        public bool InsertAsync(weldetousergrade entity)
        {
            return Change<weldetousergrade>().Insert(entity);
        }

        /// <summary>
        /// 批量添加/更新
        /// </summary>
        /// <param name="entity">weldetousergradeList实体</param>
        /// <returns>bool</returns>
        public bool InsertOrUpdate(List<weldetousergrade> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更改
        /// </summary>
        /// <param name="entity">weldetousergrade实体</param>
        /// <returns>bool</returns>
        public bool UpdateAsync(weldetousergrade entity)
        {
            // Every listed column is written from entity for the row whose id equals entity.id, so
            // a field left at its default replaces the stored value. id itself is not written.
            return Change<weldetousergrade>()
                .Update(
                    a => new weldetousergrade()
                    {
                        storeId = entity.storeId,
                        corpId = entity.corpId,
                        title = entity.title,
                        isDefault = entity.isDefault,
                        isOpenUpgrade = entity.isOpenUpgrade,
                        developNum = entity.developNum,
                        expenditureMoney = entity.expenditureMoney,
                        rechargeAmount = entity.rechargeAmount,
                        prioritySortId = entity.prioritySortId,
                        isDelete = entity.isDelete,
                        createTime = entity.createTime
                    },
                    a => a.id == entity.id);
        }

        /// <summary>
        /// 批量更改
        /// </summary>
        /// <param name="entity">weldetousergradeList实体</param>
        /// <returns>bool</returns>
        public bool UpdateAsync(List<weldetousergrade> entity)
        {
            // Starts true, so an empty list returns true without touching the database.
            var result = true;
            foreach (var item in entity)
            {
                // Each pass combines its outcome into result, so any failed item makes the method
                // return false. For example, if the first of three fails and the others succeed,
                // the method returns false.
                result &= Change<weldetousergrade>()
                    .Update(
                        a => new weldetousergrade()
                        {
                            storeId = item.storeId,
                            corpId = item.corpId,
                            title = item.title,
                            isDefault = item.isDefault,
                            isOpenUpgrade = item.isOpenUpgrade,
                            developNum = item.developNum,
                            expenditureMoney = item.expenditureMoney,
                            rechargeAmount = item.rechargeAmount,
                            prioritySortId = item.prioritySortId,
                            isDelete = item.isDelete,
                            createTime = item.createTime
                        },
                        a => a.id == item.id);
            }

            return result;
        }

        /// <summary>
        /// 根据id删除对应的信息——软删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Only isDelete is written, so the row remains. The filtered queries below skip it,
            // but GetCaChe still returns it.
            return Change<weldetousergrade>().Update(
                a => new weldetousergrade()
                { 
                    isDelete = true
                },
                a => a.id == id);
        }

        /// <summary>
        /// 根据ids删除多条信息——软删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The ids are int values, each updated separately. As in the batch update, any failed
            // outcome gives false, and an empty array gives true.
            var result = true;
            foreach (var id in ids)
            {
                result &= Change<weldetousergrade>().Update(
                    a => new weldetousergrade()
                    {
                        isDelete = true
                    },
                    a => a.id == id);
            }

            return result;
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>List</returns>
        public List<weldetousergrade> GetCaChe()
        {
            return GetList();
        }

        /// <summary>
        /// 根据企业id查询
        /// </summary>
        /// <param name="corpId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetousergrade> SelectByCorpId(int corpId, int storeId)
        {
            // GetList applies the corpId, storeId and isDelete filter; the sort by id then runs in
            // memory on the returned list.
            return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false).OrderBy(a=>a.id).ToList();
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetousergrade> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var dataList = new List<weldetousergrade>();
            //搜索条件
            var exp = Expressionable.Create<weldetousergrade>();
            // Flagged grades are excluded in both branches below.
            exp = exp.And(a => a.isDelete == false);

            // A comparison with a null int? is false. So a null pageIndex or pageSize, a pageIndex
            // of 0, or a pageSize of 0 takes the unpaged branch and leaves count unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList cuts the page and writes the total match count into count after the
                // query is sorted by id; for example, pageIndex 2 with pageSize 10 takes the second
                // block of ten in id order.
                dataList = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                dataList = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToList();
            }

            return dataList;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetousergrade> QueryAsync(long typeId, int storeId)
        {
            var dataList = new List<weldetousergrade>();
            //搜索条件
            var exp = Expressionable.Create<weldetousergrade>();
            // Always limits the result to undeleted grades of storeId with id above zero.
            exp = exp.And(a => a.isDelete == false && a.id > 0 && a.storeId == storeId);

            // typeId is compared with the grade's own id. A positive value narrows the result to
            // that id, and zero or less returns the store's whole list.
            if (typeId > 0)
            {
                exp = exp.And(a => a.id == typeId);
            }
            dataList = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id).ToList();

            return dataList;
        }
    }
}
