/*
 * Stores and queries dining desks, and joins each desk with its ordering rows to report whether it
 * is in use. Writes go through Change<weldetofooddesk>() as column-set updates by id. Deletes only
 * set isDelete and updateTime, so the queries here that filter isDelete == false stop returning
 * the row. QueryDeskAndStatus and QueryDeskStatusById both read weldetofoodorderingmaster rows
 * through a new weldetofoodorderingmasterServices. They then copy amount, head count, elapsed
 * minutes and status from the first matching order onto the desk objects they return. SetDeskSnack
 * adds a desk with id 0, which the list queries skip through their id > 0 filter.
 */
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofooddeskServices : Repository<weldetofooddesk>, IweldetofooddeskServices
    {

        /// <summary>
        /// InsertAsync插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddesk entity)
        {
            return Change<weldetofooddesk>().Insert(entity);

        }

        public bool InsertOrUpdate(List<weldetofooddesk> entity)
        {

            return base.InsertOrUpdate(entity);

        }


        /// <summary>
        /// UpdateAsync更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddesk entity)
        {
            // Only number, name, modifyBy and updateTime are written, for the row whose id equals
            // entity.id; other columns keep their stored values, and updateTime comes from the
            // server clock, not from entity.
            return Change<weldetofooddesk>().Update(a => new weldetofooddesk()
            {
                number = entity.number,
                name = entity.name,
                updateTime = DateTime.Now,
                modifyBy=entity.modifyBy
            }, a => a.id == entity.id);

        }

        /// <summary>
        /// UpdateAsync批量更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddesk> entity)
        {
            // Each row is updated on its own, and isSuccess is false if any row fails; an empty
            // list returns true without touching the database.
            bool isSuccess = true;
            foreach (var item in entity) {
                isSuccess &= Change<weldetofooddesk>().Update(a => new weldetofooddesk()
                {
                    number = item.number,
                    name = item.name,
                    updateTime = DateTime.Now,
                    modifyBy = item.modifyBy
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

            // The row stays in the table with isDelete set, so QueryPageAsync, QueryAsync and
            // QueryDeskAndStatus no longer return it; QueryDeskStatusById loads through GetById
            // and has no isDelete check of its own.
            return Change<weldetofooddesk>().Update(a => new weldetofooddesk()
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
            // Same pattern as the batch update: any failure makes the result false,
            // and an empty array returns true.
            var isSuccess = true;
            foreach (var id in ids)
            {
                isSuccess &= Change<weldetofooddesk>().Update(a => new weldetofooddesk()
                {
                    isDelete = true,
                    updateTime = DateTime.Now
                }, a => a.id == id);
            }

            return isSuccess;
        }



        public List<weldetofooddesk> GetCaChe()
        {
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
        public List<weldetofooddesk> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofooddesk>();

            var whereExpressionable = Expressionable.Create<weldetofooddesk>();
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false);
            // A null or empty sName adds no text filter; otherwise it matches as a substring of
            // either name or number.
            if (!string.IsNullOrEmpty(sName))
            {
                whereExpressionable = whereExpressionable.And(a => a.name.Contains(sName) || a.number.Contains(sName));
            }

            // Comparisons on a null int? are false, so a missing pageIndex or pageSize takes the
            // unpaged branch and leaves count unchanged; pageIndex 2 with pageSize 10 returns the
            // 11th to 20th rows by number and sets count to all matching rows.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The OrderBy is applied in the query before ToPageList, so the whole result set
                // is sorted before the page is taken.
                list = AsQueryable()
                .WhereIF(true, whereExpressionable.ToExpression())
                .OrderBy(a => a.number, OrderByType.Asc)
                .ToPageList(pageIndex: pageIndex.Value, pageSize: pageSize.Value, totalCount: ref count);
            }
            else
            {
                list = AsQueryable()
                 .WhereIF(true, whereExpressionable.ToExpression())
                 .OrderBy(a => a.number, OrderByType.Asc).ToList();
            }
            return list;
        }


        /// <summary>
        /// QueryAsync 查询
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public List<weldetofooddesk> QueryAsync(long typeId)
        {
            var list = new List<weldetofooddesk>();
            var whereExpressionable = Expressionable.Create<weldetofooddesk>();
            // Only active (status 1), undeleted desks with id above 0 are listed, so the id 0
            // snack desk from SetDeskSnack never appears; a typeId of 0 or below means every type.
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false&&a.status==1&&a.id>0);
            if (typeId > 0)
            {
                whereExpressionable = whereExpressionable.And(a => a.typeId ==typeId);
            }

            list = AsQueryable()
               .WhereIF(true, whereExpressionable.ToExpression())
                .OrderBy(a => a.sort, OrderByType.Asc).ToList();

            return list;
        }
        /// <summary>
		/// QueryDeskAndStatus 桌台查询（带状态）
		/// </summary>
		/// <param name="typeId"></param>
		/// <param name="status"></param>
		/// <param name="sName"></param>
		/// <param name="deskId"></param>
		/// <returns></returns>
        public List<weldetofooddesk> QueryDeskAndStatus(long typeId, int status, string sName = "", long deskId = 0)
        {
            // Order rows are read first because the desk filter for status above 0 needs their
            // desk ids; with deskId 0, every order attached to a desk id above 0 is read.
            var whereOrderingExpressionable = Expressionable.Create<weldetofoodorderingmaster>();
            if (deskId > 0)
                whereOrderingExpressionable = whereOrderingExpressionable.And(p => p.deskId == deskId);
            else
                whereOrderingExpressionable = whereOrderingExpressionable.And(p => p.deskId > 0);

            // Only status values above 1 other than 7 filter orders by their own status; for 0, 1
            // and 7 the order rows are taken whatever their status, so any order row found marks
            // its desk as occupied.
            if (status > 1 && status != 7)
            {
                whereOrderingExpressionable = whereOrderingExpressionable.And(p => p.status == status);
            }

            var listOrdering = new weldetofoodorderingmasterServices().AsQueryable().Where(whereOrderingExpressionable.ToExpression()).ToList();
            var listDesk = new List<weldetofooddesk>();
              
            // 桌台查询  
            var whereExpressionable = Expressionable.Create<weldetofooddesk>();
            whereExpressionable = whereExpressionable.And(a => a.isDelete == false && a.status == 1 && a.id > 0);
            // sName must not be null, since it is trimmed before the emptiness check; the default
            // is an empty string.
            sName = sName.Trim();
            if (deskId > 0)
                whereExpressionable = whereExpressionable.And(p => p.id == deskId);
            if (!string.IsNullOrEmpty(sName))
                whereExpressionable = whereExpressionable.And(p => p.name.Contains(sName) || p.number.Contains(sName));
            if (typeId > 0)
                whereExpressionable = whereExpressionable.And(a => a.typeId == typeId);


            // status 0 lists desks with or without orders, status 1 keeps only desks with no order
            // row read above, and any other value keeps only desks that have one, e.g. 3 gives
            // desks whose orders have status 3 and 7 gives desks with any order.
            if (status > 0 )
            {
                 
                var orderingIds = listOrdering.Select(p => p.deskId).ToList();
                if (status == 1)
                    whereExpressionable = whereExpressionable.And(a => !orderingIds.Contains(a.id));
                else
                    whereExpressionable = whereExpressionable.And(a => orderingIds.Contains(a.id));
            }

            listDesk = AsQueryable()
               .WhereIF(true, whereExpressionable.ToExpression())
                .OrderBy(a => a.sort, OrderByType.Asc).ToList();

            // Each desk starts as free: deskStatus 1, empty amount, person from manQty with 1
            // passed as the ObjToInt fallback, and personName such as "4人"; the order values below
            // replace these only when the desk has an order row.
            foreach (var item in listDesk)
            {
                item.deskStatus = 1;
                item.amount = "";
                item.person = UtilExtensions.ObjToInt(item.manQty, 1);
                item.personName = $"{item.manQty}人";
                var listDeskOrdering = listOrdering.Where(p => p.deskId == item.id).ToList();
                if (listDeskOrdering != null && listDeskOrdering.Count > 0)
                {
                    // With several orders, values come from the first row as the unsorted order
                    // query returned it; 12.50 prints as "¥12.5" and 30 as "¥30", and personName
                    // becomes e.g. "3/4人".
                    var order = listDeskOrdering.FirstOrDefault();
                    item.amount = order.sumAllAmount.ToString("¥0.##");
                    item.person = order.person;
                    item.personName = $"{order.person}/{item.manQty}人";

                    string sLogTime = "";//点餐时长
                    TimeSpan ts1 = System.DateTime.Now.Subtract(order.orderDate);
                    // Whole minutes since orderDate, with seconds dropped: 1 day 2 hours 5 minutes
                    // gives 1440 + 120 + 5 = 1565分钟.
                    sLogTime = $"{ts1.Days * 24 * 60 + ts1.Hours * 60 + ts1.Minutes}分钟";


                    item.timeName = sLogTime;

                    // An order with no food counted shows as status 2 whatever its stored status;
                    // otherwise the order's own status is copied.
                    if (order.foodCount == 0)
                        item.deskStatus = 2;//已点餐，未下单
                    else
                        item.deskStatus = order.status;  //(  1=已点餐未下单 2=下单=》厨房 3=厨房完成 4=已结账

                    // Two or more orders on one desk mark it as shared, e.g. desk A1 with two
                    // orders becomes "A1<拼2>"; only the returned object changes, nothing is saved.
                    if (listDeskOrdering.Count > 1)
                        item.name = $"{item.name}<拼{listDeskOrdering.Count}>";

                }
            }


            return listDesk;
        }

        /// <summary>
        /// 根据桌台Id查询桌台状态
        /// </summary>
        /// <param name="deskId"></param>
        /// <returns></returns>
        public weldetofooddesk QueryDeskStatusById(long deskId)
        {
            

            var whereOrderingExpressionable = Expressionable.Create<weldetofoodorderingmaster>();

            whereOrderingExpressionable = whereOrderingExpressionable.And(p => p.deskId == deskId);

            var listOrdering = new weldetofoodorderingmasterServices().AsQueryable().Where(whereOrderingExpressionable.ToExpression()).ToList();
            


            var model = GetById(deskId); 
                
            // A missing desk returns null before any order data is applied; otherwise the same
            // defaults and order copying as QueryDeskAndStatus follow, except that personName is
            // set only when an order exists.
            if (model == null)
                return null;
            model.deskStatus = 1;
            model.amount = "";
            model.person = UtilExtensions.ObjToInt(model.manQty, 1);

            if (listOrdering != null && listOrdering.Count > 0)
            {
                var order = listOrdering.FirstOrDefault();
                string sLogTime = "";//点餐时长
                TimeSpan ts1 = System.DateTime.Now.Subtract(order.orderDate);
                sLogTime = $"{ts1.Days * 24 * 60 + ts1.Hours * 60 + ts1.Minutes}分钟";
                model.timeName = sLogTime;
                model.amount = order.sumAllAmount.ToString("¥0.##");
                model.person = order.person;
                model.personName = $"{order.person}/{model.manQty}人";
                if (order.foodCount == 0)
                    model.deskStatus = 2;//已点餐，未下单
                else
                    model.deskStatus = order.status;  //(  1=已点餐未下单 2=下单=》厨房 3=厨房完成 4=已结账

                if (listOrdering.Count > 1)
                    model.name = $"{model.name}<拼{listOrdering.Count}>";

            }

            return model;
        }
        /// <summary>
        /// 新增默认快餐台
        /// </summary>
        /// <param name="weldetostore"></param>
        public void SetDeskSnack(weldetostore weldetostore)
        {
          // The desk with id 0 is inserted only when GetById(0) returns null, so a later call that
          // finds it inserts nothing; storeId and corpId come from the passed store.
          var   defaultDesk = GetById(0);
            if (defaultDesk == null)
            {
                defaultDesk = new weldetofooddesk();
                defaultDesk.id = 0;
                defaultDesk.storeId = weldetostore.id;
                defaultDesk.corpId = weldetostore.corpId;
                defaultDesk.isDelete = false;
                defaultDesk.typeId = 0;
                defaultDesk.number = "0";
                defaultDesk.manQty = 0;
                defaultDesk.useQty = 0;
                defaultDesk.status = 1;
                defaultDesk.name = " 快餐台";
                Insert(defaultDesk);
            }



        }

    }

}
