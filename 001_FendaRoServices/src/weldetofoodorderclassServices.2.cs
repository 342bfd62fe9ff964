/*
 * Manages shift (order class) records: insert, field updates, hard deletes, paged search and the
 * listing used for uploads. QueryPageAsync matches on classNumber and sorts by id.
 * QueryUpdataOrderClass returns every shift whose isUpload is false and fills markName from the
 * joined market row.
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
    public class weldetofoodorderclassServices : Repository<weldetofoodorderclass>, IweldetofoodorderclassServices
    {
        #region base
        public bool InsertAsync(weldetofoodorderclass entity)
        {

            return this.Change<weldetofoodorderclass>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodorderclass> entity)
        {

            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetofoodorderclass entity)
        {

            // The id from entity selects the row, and storeId is not in the copied set, so it
            // keeps its stored value while the listed fields are overwritten.
            var obj = this.Change<weldetofoodorderclass>().Update(a => new weldetofoodorderclass
            {

                classNumber = entity.classNumber,
                sysUserId = entity.sysUserId,
                marketId = entity.marketId,

                starDate = entity.starDate,
                endDate = entity.endDate,
                createTime = entity.createTime,
                classOff = entity.classOff,
                isUpload = entity.isUpload,
                cashBoxMoney = entity.cashBoxMoney


            }, a => a.id == entity.id);

            return obj;
        }
        public bool UpdateAsync(List<weldetofoodorderclass> entity)
        {

            var result = true;
            foreach (var item in entity)
            {
                // Each item is updated on its own; &= turns the overall result false after any
                // failed update, and an empty list gives true.
                result &= this.Change<weldetofoodorderclass>().Update(a => new weldetofoodorderclass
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

            return result;
        }
        public bool DeleteByIdAsync(long id)
        {
            // This is a hard delete; no isDelete column is involved, and QueryPageAsync applies no
            // deleted-row filter.
            var obj = this.Change<weldetofoodorderclass>().DeleteById(id);

            return obj;
        }
        /// <summary>
        /// Rows are deleted one by one; the result is false if any delete fails, and an empty array
        /// gives true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (var id in ids)
            {
                result &= this.Change<weldetofoodorderclass>().DeleteById(id);
            }

            return result;
        }
        #endregion

        #region 扩展

        public List<weldetofoodorderclass> GetCaChe()
        {
            return this.GetList();
        }

        public List<weldetofoodorderclass> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodorderclass> list = new List<weldetofoodorderclass>();

            // The filter starts empty, so with no sName every shift row is returned.
            Expressionable<weldetofoodorderclass> expressionable = Expressionable.Create<weldetofoodorderclass>();

            if (!string.IsNullOrEmpty(sName))
            {
                // classNumber is matched as a substring; for example, "07" finds both "A07" and
                // "0712".
                expressionable = expressionable.And(a => a.classNumber.Contains(sName));
            }
            // Missing or non-positive pageIndex or pageSize values make this test false and return
            // all rows; in that case count keeps its incoming value.
            if (pageIndex >= 1 && pageSize > 0)
            {

                // The rows are sorted by id before the page is cut.
                list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = this.AsQueryable().WhereIF(true, expressionable.ToExpression()).OrderBy(a => a.id, SqlSugar.OrderByType.Asc).ToList();
            }
            return list;
        }


        /// <summary>
        /// 日常任务： 获取要上传的交班信息
        /// 
        /// </summary>
        public List<weldetofoodorderclass> QueryUpdataOrderClass()

        {
            // 需要上传的数据
            var listModel = new weldetofoodorderclassServices().AsQueryable()
                .LeftJoin<weldetostoremarket>((a, m) => a.marketId == m.id)
                .Where((a, m) => a.isUpload == false)
                .Select((a, m) => new weldetofoodorderclass
                {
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
                    cashBoxMoney = a.cashBoxMoney,
                })
                .ToList();
            return listModel;
        }
        #endregion
    }
}
