/*
 * Persists stores: owner and split ids, contact details, address and coordinates, opening hours,
 * earnest amounts, and app and payment settings. Inserts and updates go through
 * Change<weldetostore>(), and deletion only sets isDelete. The name search returns stores either
 * paged or sorted by storeName. The list overloads of update and soft delete call the database
 * once per item and report only the final call's result.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace FendaRo.Services
{
    public class weldetostoreServices : Repository<weldetostore>, IweldetostoreServices
    {
        public bool InsertAsync(weldetostore entity)
        {
            return Change<weldetostore>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetostore> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Copies every listed column from entity onto the row with entity.id, including isDelete,
        /// createTime and updateTime. Nothing is stamped with the current time here, so whatever
        /// updateTime the caller supplies is stored.
        /// </summary>
        public bool UpdateAsync(weldetostore entity)
        {
            return Change<weldetostore>().Update(a => new weldetostore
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
                isDelete = entity.isDelete
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// Applies the same full-column copy to each item by its id. The return value is false if
        /// any item's update fails, and an empty list yields true.
        /// </summary>
        public bool UpdateAsync(List<weldetostore> entity)
        {
            bool result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetostore>().Update(a => new weldetostore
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
                    isDelete = item.isDelete
                }, a => a.id == item.id);
            }
            return result;
        }

        /// <summary>
        /// Soft delete: sets isDelete to true and updateTime to the current local time, and the row
        /// itself stays in the table.
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetostore>().Update(a => new weldetostore()
            {
                isDelete = true,
                updateTime = DateTime.Now
            }, a => a.id == id);
        }
        /// <summary>
        /// Soft-deletes each id with its own update. The result is false if any update fails, and an
        /// empty array returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            bool result = true;
            foreach (var id in ids)
            {
                result &= Change<weldetostore>().Update(a => new weldetostore()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return result;
        }

        public List<weldetostore> GetCaChe()
        {
            return base.GetList();
        }

        /// <summary>
        /// The filter starts with isDelete false, and a non-empty sName adds storeName substring
        /// conditions. A positive pageIndex and pageSize fetch that page and set count to the total
        /// number of matches; for example, page 3 of size 10 covers matches 21 to 30. Otherwise
        /// every match comes back sorted by storeName.
        /// </summary>
        public List<weldetostore> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var modelList = new List<weldetostore>();
            var where = Expressionable.Create<weldetostore>();
            where = where.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.storeName.Contains(sName));
            }

            if (pageIndex >= 1 && pageSize > 0)
            {
                // The matches are sorted by storeName in the query before the page is cut.
                modelList = base.AsQueryable()
                            .WhereIF(true, @where.ToExpression())
                            .OrderBy(a => a.storeName)
                            .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                modelList = base.AsQueryable()
                            .WhereIF(true, where.ToExpression())
                            .OrderBy(a => a.storeName)
                            .ToList();
            }
            return modelList;
        }
    }
}
