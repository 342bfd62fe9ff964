/*
 * Keeps cashier shift records: shift number, user, market, start and end dates, off-duty flag,
 * cash box amount and upload state. Unlike the other services, deletes here remove rows physically
 * through DeleteById. QueryUpdataOrderClass gathers the shifts whose isUpload flag is still false
 * and joins each one to its store market to fill markName. Setting isUpload through UpdateAsync is
 * what takes a shift out of that set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodorderclassServices : Repository<weldetofoodorderclass>,IweldetofoodorderclassServices
    {
        /// <summary>
        /// 新增班次信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodorderclass entity)
        {
            return Change<weldetofoodorderclass>().Insert(entity);
        }

        /// <summary>
        ///批量添加或修改班次信息
        /// </summary>
        /// <param name="entity"></param>
        public bool InsertOrUpdate(List<weldetofoodorderclass> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新班次信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodorderclass entity)
        {
            // storeId is not among the copied columns, so updating a shift never changes its
            // store.
            return Change<weldetofoodorderclass>().Update(a => new weldetofoodorderclass
            {
                classNumber = entity.classNumber,
                sysUserId = entity.sysUserId,
                marketId = entity.marketId,
                starDate = entity.starDate,
                endDate = entity.endDate,
                createTime = entity.createTime,
                classOff = entity.classOff,
                isUpload=entity.isUpload,
                cashBoxMoney = entity.cashBoxMoney
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 批量更新班次信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofoodorderclass> entity)
        {
            // res holds only the last item's result, and an empty list returns true.
            bool res = true;
            foreach (var item in entity)
            {
                res = Change<weldetofoodorderclass>().Update(a => new weldetofoodorderclass
                {
                    classNumber = item.classNumber,
                    sysUserId = item.sysUserId,
                    marketId = item.marketId,
                    starDate = item.starDate,
                    endDate = item.endDate,
                    createTime = item.createTime,
                    classOff = item.classOff,
                    isUpload = item.isUpload,
                    cashBoxMoney = item.cashBoxMoney
                }, a => a.id == item.id);
            }
            return res;
        }
        /// <summary>
        /// 删除班次信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // This is a physical delete, so the shift row is removed rather than flagged.
            return Change<weldetofoodorderclass>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除班次信息
        /// </summary>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id is deleted separately. bl reflects only the last delete, and an empty array
            // returns true.
            bool bl = true;
            foreach (int id in ids)
            {
                bl = Change<weldetofoodorderclass>().DeleteById(id);
            }
            return bl;
        }
        /// <summary>
        /// 得到所有班次信息
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodorderclass> GetCaChe()
        {
            return GetList();
        }
        /// <summary>
        /// 查询班次信息（包含分页）
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetofoodorderclass> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodorderclass>();
            var where = Expressionable.Create<weldetofoodorderclass>();
            // There is no isDelete filter here. With an empty sName there is no condition at all,
            // so every shift is listed.
            if (!string.IsNullOrEmpty(sName))
            {
                where = where.And(a => a.classNumber.Contains(sName));
            }
            // Paging applies only when pageIndex is at least 1 and pageSize is positive. Then
            // count receives the total number of matches, and the OrderBy sorts just the fetched
            // page in memory.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, where.ToExpression()).ToPageList(pageIndex.Value, pageSize.Value, ref count).OrderBy(a => a.id).ToList();
            }
            else
            {
                list = AsQueryable().WhereIF(true, where.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }
        public List<weldetofoodorderclass> QueryUpdataOrderClass( )
        {
            // A left join keeps a shift even when no market matches its marketId; in that case
            // markName stays null. Only shifts with isUpload false are returned.
            return new weldetofoodorderclassServices().AsQueryable()
                 .LeftJoin<weldetostoremarket>((a, m) => a.marketId == m.id)
                    .Where((a, m) => a.isUpload == false)
                .Select((a, m) => new weldetofoodorderclass  {
                id = a.id,
                storeId = a.storeId,
                classNumber = a.classNumber,
                sysUserId = a.sysUserId,
                marketId = a.marketId,
                markName = m.name,
                starDate = a.starDate,
                endDate = a.endDate,
                createTime = a.createTime,
                classOff = a.classOff,
                isUpload = a.isUpload,
                cashBoxMoney = a.cashBoxMoney
                }).ToList();


        }

    }
}
