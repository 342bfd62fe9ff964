/*
 * Provides storage operations for detail groups attached to foods, including insert, update, soft
 * delete and lookups by food. Updates copy the caller's fields directly, including the timestamps
 * and the isDelete flag, while deletes only mark rows and stamp updateTime. Paged and food-based
 * queries return only rows not marked deleted. GetFoodDetailGroupList fetches the groups for one
 * food or for a batch of foods.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using Yitter.IdGenerator;

namespace FendaRo.Services
{
    public class weldetofooddetailgroupServices : Repository<weldetofooddetailgroup>, IweldetofooddetailgroupServices
    {
        #region base
        public bool InsertAsync(weldetofooddetailgroup entity)
        {

            return this.Change<weldetofooddetailgroup>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofooddetailgroup> entity)
        {

            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetofooddetailgroup entity)
        {

            // Every listed column, including createTime, updateTime, modifyTime and isDelete, is
            // written from entity as given. No timestamp is set here, so the caller must fill
            // them, and passing isDelete false brings back a deleted row.
            var obj = this.Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                foodId = entity.foodId,
                isDelete = entity.isDelete,
                createTime = entity.createTime,
                selectType = entity.selectType,
                minQuantity = entity.minQuantity,
                maxQuantity = entity.maxQuantity,
                updateTime = entity.updateTime,
                modifyTime = entity.modifyTime
            }, a => a.id == entity.id);

            return obj;
        }
        /// <summary>
        /// Each row is updated separately with no transaction; the result is false if any update
        /// fails, and an empty list gives true.
        /// </summary>
        public bool UpdateAsync(List<weldetofooddetailgroup> entity)
        {

            var result = true;
            foreach (var item in entity)
            {
                // As in the single-row update, the timestamps come from each item and are not set
                // to the current time.
                result &= this.Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    foodId = item.foodId,
                    isDelete = item.isDelete,
                    createTime = item.createTime,
                    selectType = item.selectType,
                    minQuantity = item.minQuantity,
                    maxQuantity= item.maxQuantity,
                    updateTime = item.updateTime,
                    modifyTime = item.modifyTime
                }, a => a.id == item.id);
            }

            return result;
        }
        public bool DeleteByIdAsync(long id)
        {
            // This soft delete stamps updateTime rather than modifyTime, unlike the desk fee
            // service.
            var obj = this.Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
            {

                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);

            return obj;
        }
        /// <summary>
        /// The result is false if any id's update fails; an empty array gives true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                // Each id is marked separately, and &= keeps the overall result false after the
                // first failed update.
                result &= this.Change<weldetofooddetailgroup>().Update(a => new weldetofooddetailgroup
                {

                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return result;
        }
        #endregion
        #region 扩展

        public List<weldetofooddetailgroup> GetCaChe()
        {
            return this.GetList();
        }
        public List<weldetofooddetailgroup> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofooddetailgroup> list = new List<weldetofooddetailgroup>();

            Expressionable<weldetofooddetailgroup> expressionable = Expressionable.Create<weldetofooddetailgroup>();
            expressionable = expressionable.And(a => a.isDelete == false);
            if (!string.IsNullOrEmpty(sName))
            {
            }
            // A null or non-positive paging value sends the call to the unpaged branch, where
            // count is not written.
            if (pageIndex >= 1 && pageSize > 0)
            {

                // The sort runs before paging, so pages follow id order.
                list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToList();
            }
            return list;
        }
        /// <summary>
        /// 获取商品明细分组
        /// </summary>
        public List<weldetofooddetailgroup> GetFoodDetailGroupList(List<long> foodIds)
        {
            // Contains on the id list becomes a membership test in the query, so one call returns
            // the groups for all listed foods; rows marked deleted are left out.
            return this.AsQueryable().Where(p => foodIds.Contains(p.foodId)&&p.isDelete==false).ToList();
        }
        public List<weldetofooddetailgroup> GetFoodDetailGroupList(long foodId)
        {
            // Returns the groups for a single food that are not marked deleted.
            return this.AsQueryable().Where(p => p.foodId == foodId && p.isDelete == false).ToList();
        }
        #endregion
    }
}
