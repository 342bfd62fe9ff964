/*
 * Handles create, update, soft delete and query operations for desk fee rows. Deletes only set
 * isDelete and modifyTime, and every query leaves out rows marked deleted. QueryPageAsync returns
 * one page in ascending id order when paging values are given, and otherwise returns all matching
 * rows. QueryAsync narrows the results to enabled fees of one feeType.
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
    public class weldetofooddeskfeeServices : Repository<weldetofooddeskfee>, IweldetofooddeskfeeServices
    {
        #region base
        public bool InsertAsync(weldetofooddeskfee entity)
        {

            return this.Change<weldetofooddeskfee>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofooddeskfee> entity)
        {

            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetofooddeskfee entity)
        {

            // Only name, price, sortOrder and status are copied from entity, and modifyTime is set
            // to now; other columns keep their stored values, and entity.id selects the row.
            var obj = this.Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
            {
                name = entity.name,
                price = entity.price,
                sortOrder = entity.sortOrder,
                status = entity.status,
                modifyTime = DateTime.Now
            }, a => a.id == entity.id);

            return obj;
        }
        /// <summary>
        /// Each row is updated separately with no transaction; the result is false if any update
        /// fails, and an empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofooddeskfee> entity)
        {

            var result = true;
            foreach (var item in entity)
            {
                result &= this.Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
                {
                    name = item.name,
                    price = item.price,
                    sortOrder = item.sortOrder,
                    status = item.status,
                    modifyTime = DateTime.Now
                }, a => a.id == item.id);
            }

            return result;
        }
        public bool DeleteByIdAsync(long id)
        {
            // The row is only marked deleted, so it stays in the table but is filtered out by both
            // queries below.
            var obj = this.Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
            {

                isDelete = true,
                modifyTime = DateTime.Now
            }, a => a.id == id);

            return obj;
        }
        /// <summary>
        /// The result is false if any id's update fails; an empty array returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                // Each id gets its own update, and the &= keeps the result false once any update
                // returns false.
                result &= this.Change<weldetofooddeskfee>().Update(a => new weldetofooddeskfee
                {

                    isDelete = true,
                    modifyTime = DateTime.Now
                }, a => a.id == id);
            }

            return result;
        }
        #endregion
        #region 扩展

        public List<weldetofooddeskfee> GetCaChe()
        {
            return this.GetList();
        }
        public List<weldetofooddeskfee> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofooddeskfee> list = new List<weldetofooddeskfee>();

            Expressionable<weldetofooddeskfee> expressionable = Expressionable.Create<weldetofooddeskfee>();
            expressionable = expressionable.And(a => a.isDelete == false);

            if (!string.IsNullOrEmpty(sName))
            {
                // Contains turns the name filter into a substring match, so "ea" finds "Tea fee";
                // a null or empty sName adds no name filter.
                expressionable = expressionable.And(a => a.name.Contains(sName));
            }
            // Comparisons with a null int? are false, so a missing pageIndex or pageSize, or a
            // pageIndex below 1, falls through to the unpaged branch.
            if (pageIndex >= 1 && pageSize > 0)
            {

                // The OrderBy runs in the query before ToPageList, so rows are sorted by id
                // before the page is chosen.
                list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                // On this path count is not written, so the caller's value stays as it was passed
                // in.
                list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToList();
            }
            return list;
        }
        public List<weldetofooddeskfee> QueryAsync(long typeId)
        {
            List<weldetofooddeskfee> list = new List<weldetofooddeskfee>();
            Expressionable<weldetofooddeskfee> expressionable = Expressionable.Create<weldetofooddeskfee>();
            // status is a boolean here, so only enabled fees that are not deleted and have a
            // positive id are returned.
            expressionable = expressionable.And(a => a.isDelete == false &&a.status  && a.id > 0);
            // A typeId of zero or less keeps every feeType; for example, typeId 2 returns only
            // rows whose feeType is 2.
            if (typeId > 0)
            {
                expressionable = expressionable.And(a => a.feeType == typeId);
            }


            list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToList();


            return list;
        }
        #endregion
    }
}
