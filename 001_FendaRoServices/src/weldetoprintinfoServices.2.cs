/*
 * Manages printer records through the inherited repository; each record holds corpId, storeId,
 * printName, printType, ipAddress, brand, paperWidth, way, the buzzing and gopaperRows settings,
 * and retryCount. Writes run as one statement per row. The list and array variants fold their
 * per-item results into a single flag. QueryPageAsync can filter by printName and return one page
 * of results, while QueryAsync either looks up one printer by its id or returns all printers.
 */
using FendaRo.Model;
using FendaRo.Repository;
using System;
using System.Collections.Generic;
using FendaRo.Library;
using System.Linq;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetoprintinfoServices : Repository<weldetoprintinfo>, IweldetoprintinfoServices
    {
        public bool InsertAsync(weldetoprintinfo entity)
        {
            return base.Change<weldetoprintinfo>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetoprintinfo> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintinfo entity)
        {
            // Twelve columns are written to the row whose id equals entity.id; any column not
            // listed here keeps its stored value.
            return base.Change<weldetoprintinfo>().Update(a => new weldetoprintinfo()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                printName=entity.printName,
                printType=entity.printType,
                ipAddress = entity.ipAddress,
                brand =entity.brand,
                paperWidth = entity.paperWidth,
                way = entity.way,
                buzzingCount = entity.buzzingCount,
                buzzingType= entity.buzzingType,
                gopaperRows=entity.gopaperRows,
                retryCount=entity.retryCount
            }, a => a.id == entity.id);
        }
        /// <summary>
        /// Each printer is updated with its own statement. The return value is false if any update
        /// fails, and true for an empty list.
        /// </summary>
        public bool UpdateAsync(List<weldetoprintinfo> entity)
        {
            var rflag = true;
            foreach (var item in entity)
            {
                // Writes the same column set as the single update. Because &= evaluates both
                // sides, each later printer is still updated after a failure.
                rflag &= base.Change<weldetoprintinfo>().Update(a => new weldetoprintinfo()
                {
                    corpId = item.corpId,
                    storeId = item.storeId,
                    printName = item.printName,
                    printType = item.printType,
                    ipAddress = item.ipAddress,
                    brand = item.brand,
                    paperWidth = item.paperWidth,
                    way = item.way,
                    buzzingCount = item.buzzingCount,
                    buzzingType = item.buzzingType,
                    gopaperRows = item.gopaperRows,
                    retryCount = item.retryCount
                }, a => a.id == item.id);
            }
            return rflag;
        }
        #region 删除实现
        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetoprintinfo>().DeleteById(id);
        }

        /// <summary>
        /// Ids are deleted one by one. The result is false if any delete fails, and an empty
        /// array returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var blag = true;
            foreach (var item in ids)
            {
                // Every id is tried in turn; a failed delete only clears the flag.
                blag &= base.Change<weldetoprintinfo>().DeleteById(item);
            }

            return blag;
        }
        #endregion
        public List<weldetoprintinfo> GetCaChe()
        {
             // Reads the rows through the base GetList with no filter.
             return base.GetList();
        }


        public List<weldetoprintinfo> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoprintinfo> rList = new List<weldetoprintinfo>();
            var predicate = Expressionable.Create<weldetoprintinfo>();
            // A null or empty sName adds no condition. Otherwise printName must contain sName as a
            // substring, so sName "Bar" matches a printer named "Kitchen Bar 1".
            if (!string.IsNullOrEmpty(sName))
            {
                predicate = predicate.And(m => m.printName.Contains(sName));
            }

            // Paging applies only when pageIndex is at least 1 and pageSize is positive, and null
            // values fail this test. When paging applies, count is set to the number of rows that
            // pass the name filter; the unpaged branch leaves count unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                rList = base.AsQueryable().WhereIF(true, predicate.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                rList = base.AsQueryable().WhereIF(true, predicate.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            }
            return rList;
        }
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public List<weldetoprintinfo> QueryAsync(long typeId)
        {
            List<weldetoprintinfo> rList = new List<weldetoprintinfo>();
            var predicate = Expressionable.Create<weldetoprintinfo>();
            if (typeId > 0)
            {
                // The parameter is compared with the printer's own id, so a positive value returns
                // the printer with that id. A value of 0 or less returns every printer.
                predicate = predicate.And(m => m.id == typeId);
            }
            rList = base.AsQueryable().WhereIF(true, predicate.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return rList;
        }
    }
}
