/*
 * Stores and lists desk rows. Writes either insert a row, update a desk's number and name, or
 * soft-delete a row by setting isDelete and updateTime. Reads filter out deleted rows and sort by
 * number or sort. QueryDeskAndStatus and QueryDeskStatusById load ordering-master rows by desk id
 * and use the first one found to fill each desk's display fields: amount, person count, elapsed
 * minutes, status and a shared-desk suffix. SetDeskSnack makes sure a desk with id 0 exists for a
 * store.
 */
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using FendaRo.Library;
using System.Net.Http;

namespace FendaRo.Services
{
    /// <summary>
    /// 企多餐饮桌位表
    /// </summary>
    public class weldetofooddeskServices : Repository<weldetofooddesk>, IweldetofooddeskServices
    {
        #region 新增或保存数据

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddesk entity)
        {
            return this.Change<weldetofooddesk>().Insert(entity);

        }

        /// <summary>
        /// 批量新增或根据Id更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofooddesk> entity)
        {
            return base.InsertOrUpdate(entity);
        }


        #endregion

        #region 更新数据

        /// <summary>
        /// 更新数据单行
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddesk entity)
        {
            // Only number, name, modifyBy and updateTime are written, matched on id. Every other
            // column keeps its stored value.
            return this.Change<weldetofooddesk>().Update(a => new weldetofooddesk()
            {
                number = entity.number,
                name = entity.name,
                updateTime = DateTime.Now,
                modifyBy = entity.modifyBy
            }, a => a.id == entity.id);

        }


        /// <summary>
        /// 批量快速更新数据(事务执行)
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddesk> entity)
        {
            // t turns false if any row fails, so an earlier row that failed is still reported.
            // An empty list returns true.
            var t = true;
            foreach (var item in entity)
            {
                // Each item is written by its own Update call, matched on its own id, with the
                // same four fields as the single-row update.
                t &= this.Change<weldetofooddesk>().Update(a => new weldetofooddesk()
                {
                    number = item.number,
                    name = item.name,
                    updateTime = DateTime.Now,
                    modifyBy = item.modifyBy
                }, a => a.id == item.id);
            }
            return t;

        }


        #endregion

        #region 软删除

        /// <summary>
        /// 删除数据根据Id单行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // The row stays in the table. Only isDelete and updateTime change, and the list
            // queries below filter on isDelete == false, so the row drops out of them.
            return this.Change<weldetofooddesk>().Update(a => new weldetofooddesk()
            {
                isDelete = true,
                updateTime = DateTime.Now,
            }, a => a.id == id);

        }


        /// <summary>
        /// 删除数据根据Id多行
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // As in the batch update, the result is false if any id fails, and an empty array
            // returns true.
            var t = true;

            foreach (int id in ids)
            {
                t &= this.Change<weldetofooddesk>().Update(a => new weldetofooddesk()
                {
                    isDelete = true,
                    updateTime = DateTime.Now,
                }, a => a.id == id);
            }
            return t;

        }


        #endregion

        #region 列表及详情



        /// <summary>
        /// 查询所有数据
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddesk> GetCaChe()
        {
            return base.GetList();
        }


        /// <summary>
        /// 分页查询数据
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofooddesk> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var lst = new List<weldetofooddesk>();
            var exp = Expressionable.Create<weldetofooddesk>();

            exp = exp.And(a => a.isDelete == false);
            // A null or empty sName adds no filter. Otherwise a row matches when sName is a
            // substring of its name or its number.
            if (!string.IsNullOrEmpty(sName))
            {
                exp = exp.And(a => (a.name.Contains(sName) || a.number.Contains(sName)));
            }

            // A null pageIndex or pageSize makes this comparison false, so the whole filtered list
            // is returned and count is left unchanged. For example, pageIndex null with pageSize
            // 20 returns every row.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Rows are sorted by number in the query before the page is taken.
                lst = base.AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                lst = base.AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.number, OrderByType.Asc).ToList();
            }

            return lst;
        }


        /// <summary>
        /// 查询所有数据
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddesk> QueryAsync(long typeId)
        {
            var lst = new List<weldetofooddesk>();
            var exp = Expressionable.Create<weldetofooddesk>();
            // id > 0 leaves out the id-0 desk that SetDeskSnack creates. status == 1 keeps only
            // desks with that status.
            exp = exp.And(a => a.isDelete == false && a.status == 1 && a.id > 0);
            // A typeId of zero or below returns desks of every type.
            if (typeId > 0)
            {
                exp = exp.And(a => a.typeId == typeId);
            }
            lst = base.AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.sort, OrderByType.Asc).ToList();
            return lst;
        }


        #endregion

        #region 展开的其他方法

        public List<weldetofooddesk> QueryDeskAndStatus(long typeId, int status, string sName = "", long deskId = 0)
        {
            var exp = Expressionable.Create<weldetofoodorderingmaster>();

            // With deskId <= 0, orderings for any positive desk id are loaded, which excludes desk
            // 0.
            if(deskId > 0)
                exp = exp.And(p => p.deskId == deskId);
            else
                exp = exp.And(p => p.deskId > 0);

            // Status values 0, 1 and 7 load orderings of every status. Any other value above 1
            // loads only orderings with that status.
            if (status > 1 && status != 7)
            {
                exp = exp.And(p => p.status == status);
            }
            var Orderings = new weldetofoodorderingmasterServices().AsQueryable().Where(exp.ToExpression()).ToList();

            var lst = new List<weldetofooddesk>();
            var exp2 = Expressionable.Create<weldetofooddesk>();
            exp2 = exp2.And(a => a.isDelete == false && a.status == 1 && a.id > 0);
            // sName must not be null, since Trim is called on it; the parameter defaults to an
            // empty string.
            sName = sName.Trim();

            if(deskId>0)
                exp2 = exp2.And(p => p.id == deskId);

            if (!string.IsNullOrEmpty(sName))
                exp2 = exp2.And(p => (p.name.Contains(sName) || p.number.Contains(sName)));

            if (typeId > 0)
            {
                exp2 = exp2.And(a => a.typeId == typeId);
            }

            if (status > 0)
            {
                var orderingIds = Orderings.Select(p => p.deskId).ToList();
                if (status == 1)
                    exp2 = exp2.And(a => !orderingIds.Contains(a.id));
                else
                    exp2 = exp2.And(a => orderingIds.Contains(a.id));
            }

            lst = base.AsQueryable()
                .WhereIF(true, exp2.ToExpression())
                .OrderBy(a => a.sort, OrderByType.Asc)
                .ToList();


            // Each desk first gets the defaults for a desk with no ordering, and these are
            // overwritten below when an ordering exists.
            foreach (var item in lst)
            {
                item.deskStatus = 1;
                item.amount = "";
                item.person = item.manQty.ObjToInt(1);
                item.personName = $"{item.manQty}人";
                var menuList = Orderings.Where(p => p.deskId == item.id).ToList();
                if (menuList != null && menuList.Count > 0)
                {

                    // The first ordering in the order the query returned is used. The ordering
                    // query has no OrderBy.
                    var mstInfo = menuList.FirstOrDefault();
                    // The "¥0.##" format drops trailing zeros: 12.5 gives ¥12.5 and 12 gives ¥12.
                    item.amount = mstInfo.sumAllAmount.ToString("¥0.##");
                    item.person = mstInfo.person;
                    item.personName = $"{mstInfo.person}/{item.manQty}人";

                    var timeName = "";
                    var timeSpan = DateTime.Now.Subtract(mstInfo.orderDate);
                    // Elapsed whole minutes since orderDate, with seconds dropped. For example, 1
                    // day, 2 hours and 5 minutes gives 1440 + 120 + 5 = 1565分钟.
                    timeName = string.Format("{0}分钟", timeSpan.Days * 24 * 60 + timeSpan.Hours * 60 + timeSpan.Minutes);
                    item.timeName = timeName;
                    // An ordering with foodCount 0 shows status 2 whatever its own status is.
                    // Otherwise the desk takes the ordering's status.
                    if (mstInfo.foodCount == 0)
                        item.deskStatus = 2;
                    else
                        item.deskStatus = mstInfo.status;

                    // Several orderings at one desk add a count to the returned name only. For
                    // example, desk A1 with 3 orderings becomes "A1<拼3>".
                    if(menuList.Count > 1)
                        item.name = $"{item.name}<拼{menuList.Count}>";
                }
            }

            return lst;

        }


        /// <summary>
        /// 查询用于购物车的桌位状态
        /// </summary>
        /// <param name="deskId"></param>
        /// <returns></returns>
        public weldetofooddesk QueryDeskStatusById(long deskId)
        {
            var exp = Expressionable.Create<weldetofoodorderingmaster>();

            exp = exp.And(p => p.deskId == deskId);
            
            
            // Unlike the list query, every ordering for the desk is loaded, whatever its status.
            var Orderings = new weldetofoodorderingmasterServices().AsQueryable().Where(exp.ToExpression()).ToList();

            var item = base.GetById(deskId);
            // Returns null when no desk has this id. The orderings have already been queried by
            // then.
            if (item == null) return null;
            

                item.deskStatus = 1;
                item.amount = "";
                // Unlike QueryDeskAndStatus, personName is not reset here, so a desk with no
                // ordering keeps its loaded personName.
                item.person = item.manQty.ObjToInt(1);
                if (Orderings != null && Orderings.Count > 0)
                {

                    var mstInfo = Orderings.FirstOrDefault();
                    

                    var timeName = "";
                    var timeSpan = DateTime.Now.Subtract(mstInfo.orderDate);
                    timeName = string.Format("{0}分钟", timeSpan.Days * 24 * 60 + timeSpan.Hours * 60 + timeSpan.Minutes);
                    item.timeName = timeName;

                    item.amount = mstInfo.sumAllAmount.ToString("¥0.##");
                    item.person = mstInfo.person;
                    item.personName = $"{mstInfo.person}/{item.manQty}人";

                    if (mstInfo.foodCount == 0)
                        item.deskStatus = 2;
                    else
                        item.deskStatus = mstInfo.status;

                    // When the desk has more than one ordering, the name gets a count suffix, as
                    // in the list method.
                    if (Orderings.Count > 1)
                        item.name = $"{item.name}<拼{Orderings.Count}>";
                }


            



            return item;

        }


        public void SetDeskSnack(weldetostore weldetostore)
        {
            // The desk with id 0 is looked up first, so repeated calls insert it only once.
            var deskInfo = base.GetById(0);
            if (deskInfo == null)
            {
                deskInfo = new weldetofooddesk();
                // The id is set to 0 explicitly. The id > 0 filters in QueryAsync and
                // QueryDeskAndStatus keep this desk out of their results even though its status is
                // 1.
                deskInfo.id = 0;
                deskInfo.storeId = weldetostore.id;
                deskInfo.corpId = weldetostore.corpId;
                deskInfo.isDelete = false;
                deskInfo.typeId = 0;
                deskInfo.number = "0";
                deskInfo.manQty = 0;
                deskInfo.useQty = 0;
                deskInfo.status = 1;
                deskInfo.name = " 快餐台";
                base.Insert(deskInfo);
            }
        }



        #endregion

    }

}
