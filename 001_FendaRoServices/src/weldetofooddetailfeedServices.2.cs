using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    /// <summary>
    /// Data service linking dishes (foodId) to add-ons (feedId). Deletion is soft through isDelete.
    /// </summary>
    public class weldetofooddetailfeedServices : Repository<weldetofooddetailfeed>, IweldetofooddetailfeedServices
    {

        /// <summary>
        /// InsertAsync插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddetailfeed entity)
        {
            return Change<weldetofooddetailfeed>().Insert(entity);

        }

        public bool InsertOrUpdate(List<weldetofooddetailfeed> entity)
        {

            return base.InsertOrUpdate(entity);

        }


        /// <summary>
        /// UpdateAsync更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddetailfeed entity)
        {
            // Also writes selectType, minQuantity and maxQuantity, which the batch overload below
            // does not.
            return Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                isDefault = entity.isDefault,
                feedId = entity.feedId,
                updateTime = DateTime.Now,
                selectType=entity.selectType,
                minQuantity=entity.minQuantity,
                maxQuantity=entity.maxQuantity
            }, a => a.id == entity.id);

        }

        /// <summary>
        /// UpdateAsync批量更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddetailfeed> entity)
        {
            // Per-row updates; the result is false if any update fails, and an empty list returns
            // true. selectType and the quantity limits are not written here.
            bool isSuccess = true;
            foreach (var item in entity) {
                isSuccess &= Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    isDefault = item.isDefault,
                    feedId = item.feedId,
                    updateTime = DateTime.Now,
                   
                }, a => a.id == item.id);

            }

            return isSuccess;
        }


        /// <summary>
        /// DeleteByIdAsync 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {

            // Soft delete: only isDelete and updateTime change.
            return Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);

        }

        /// <summary>
        /// DeleteByIdsAsync 删除选中的
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any id's update fails; an empty array returns true.
            var isSuccess = true;
            foreach (var id in ids)
            {
                isSuccess &= Change<weldetofooddetailfeed>().Update(a => new weldetofooddetailfeed()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return isSuccess;
        }



        public List<weldetofooddetailfeed> GetCaChe()
        {
            // Includes soft-deleted rows.
            return GetList();
        }


        /// <summary>
        /// QueryPageAsync查询分页
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofooddetailfeed> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            // sName is accepted but does not filter anything here.
            var list = new List<weldetofooddetailfeed>();

            var whereExpressionable = Expressionable.Create<weldetofooddetailfeed>();
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false);

            // Paging needs both values to be positive; otherwise every non-deleted row is
            // returned, ordered by id.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Rows are ordered by id in the query before paging, so pages are stable.
                list = AsQueryable()
                .WhereIF(true, whereExpressionable.ToExpression())
                .OrderBy(p => p.id, OrderByType.Asc)
                .ToPageList(pageIndex: pageIndex.Value, pageSize: pageSize.Value, totalCount: ref count)
                .OrderBy(a => a.id).ToList();
            }
            else
            {
                list = AsQueryable()
                 .WhereIF(true, whereExpressionable.ToExpression())
                 .OrderBy(p => p.id, OrderByType.Asc).ToList();
            }
            return list;
        }



    }

}
