/*
 * Stores and edits shop records: insert, batch upsert, update by id, deletion by setting isDelete,
 * and a name search with optional paging. Both update overloads copy almost every column from the
 * given entity, including createTime, updateTime and the app credentials, so the caller is
 * expected to pass a fully loaded store. Deletes keep the row and set isDelete with a fresh
 * updateTime, and the paged query hides those rows.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetostoreServices : Repository<weldetostore>, IweldetostoreServices
    {
        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertAsync(weldetostore entity)
        {
            return Change<weldetostore>().Insert(entity);
        }

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetostore> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(weldetostore entity)
        {
            // Unlike the delete methods, updateTime here is taken from entity rather than set to
            // now, and createTime is overwritten too, so an entity built from scratch resets both;
            // the row is matched by entity.id.
            return Change<weldetostore>().Update(a => new weldetostore()
            {
                mainStore = entity.mainStore,
                corpId = entity.corpId,
                splitId = entity.splitId,
                splitGroupId = entity.splitGroupId,
                storeName = entity.storeName,
                mobile = entity.mobile,
                linkMan = entity.linkMan,
                logoImage = entity.logoImage,
                earnestAmount = entity.earnestAmount,
                earnestBalance = entity.earnestBalance,
            areaId = entity.areaId,
                cityId = entity.cityId,
                provinceId = entity.provinceId,
                address = entity.address,
                coordinate = entity.coordinate,
                latitude = entity.latitude,
                longitude = entity.longitude,
                isDefault = entity.isDefault,
                createTime = entity.createTime,
                updateTime = entity.updateTime,
                distance = entity.distance,
                openingTime = entity.openingTime,
                closingTime = entity.closingTime,
                appId = entity.appId,
                appSecret = entity.appSecret,
                payAccount = entity.payAccount,
                mallType = entity.mallType,
                sharingCode = entity.sharingCode,
                isDelete = entity.isDelete,
                
            }, a => a.id == entity.id);
        }


        /// <summary>
        /// 更新一个实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetostore> entity)
        {
            // Starts true for an empty list; &= still runs each later update after a failure and
            // returns false if any failed, e.g. two stores where the first fails give false & true
            // = false.
            bool b = true;
            foreach (var item in entity)
            {
                // Same column set as the single-entity overload, with each item matched by its own
                // id.
                b &= Change<weldetostore>().Update(a => new weldetostore()
                {
                    mainStore = item.mainStore,
                    corpId = item.corpId,
                    splitId = item.splitId,
                    splitGroupId = item.splitGroupId,
                    storeName = item.storeName,
                    mobile = item.mobile,
                    linkMan = item.linkMan,
                    logoImage = item.logoImage,
                    earnestAmount = item.earnestAmount,
                    earnestBalance = item.earnestBalance,
                    areaId = item.areaId,
                    cityId = item.cityId,
                    provinceId = item.provinceId,
                    address = item.address,
                    coordinate = item.coordinate,
                    latitude = item.latitude,
                    longitude = item.longitude,
                    isDefault = item.isDefault,
                    createTime = item.createTime,
                    updateTime = item.updateTime,
                    distance = item.distance,
                    openingTime = item.openingTime,
                    closingTime = item.closingTime,
                    appId = item.appId,
                    appSecret = item.appSecret,
                    payAccount = item.payAccount,
                    mallType = item.mallType,
                    sharingCode = item.sharingCode,
                    isDelete = item.isDelete,
                }, a => a.id == item.id);
            }
            return b;
        }

        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="id">自增ID</param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: the row stays, and QueryPageAsync stops returning it because it filters
            // on isDelete == false.
            return Change<weldetostore>().Update(a => new weldetostore()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }

        /// <summary>
        /// 删除多个实体
        /// </summary>
        /// <param name="ids">自增ID组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // An empty array returns true; each id is updated in turn, and one failure makes the
            // result false without skipping the rest.
            bool t = true;
            foreach (var id in ids)
            {
                t &= Change<weldetostore>().Update(a => new weldetostore()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return t;
        }

        /// <summary>
        /// 根据缓存获取列表数据
        /// </summary>
        /// <returns></returns>
        public List<weldetostore> GetCaChe()
        {
            // Returns GetList() with no isDelete condition added, so soft-deleted stores come back
            // too.
            return GetList();
        }


        /// <summary>
        /// 查询增加分页数据
        /// </summary>
        /// <param name="count">总数</param>
        /// <param name="pageIndex">当前页，默认1</param>
        /// <param name="pageSize">每页数量，默认20</param>
        /// <returns></returns>
        public List<weldetostore> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetostore> list = new List<weldetostore>();

            var expressionable = Expressionable.Create<weldetostore>();

            expressionable = expressionable.And(a => a.isDelete == false);

            // Substring match on storeName, applied only when sName is not null or empty.
            if (!string.IsNullOrEmpty(sName))
            {
                expressionable = expressionable.And(a => a.storeName.Contains(sName));
            }



            // A null pageIndex or pageSize, or a pageSize of 0, fails this lifted comparison, so
            // every matching store comes back sorted by storeName and count is left as passed;
            // with pageIndex 3 and pageSize 20, stores 41-60 in name order come back and count
            // gets the total number of matches.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.storeName, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.storeName, OrderByType.Asc).ToList();
            }

            return list;
        }

        
    }
}
