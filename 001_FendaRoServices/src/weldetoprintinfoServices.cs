/*
 * Keeps printer records: name, type, network address, brand, paper width, and the buzzer,
 * paper-feed and retry settings, each tagged with corpId and storeId. Writes go through
 * Change<weldetoprintinfo>() and copy a fixed column set onto the row with the same id, one entity
 * per call in the batch loops. Reads build an Expressionable that matches every row until a filter
 * is added. QueryPageAsync can narrow the result by printer name and QueryAsync by record id.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetoprintinfoServices : Repository<weldetoprintinfo>, IweldetoprintinfoServices
    {

        public bool InsertAsync(weldetoprintinfo entity)
        {
            return Change<weldetoprintinfo>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetoprintinfo> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintinfo entity)
        {
            // Every listed column, corpId and storeId included, is overwritten from the entity, so
            // a partly filled entity writes whatever those properties hold. The row is chosen by
            // entity.id.
            return Change<weldetoprintinfo>().Update(a => new weldetoprintinfo()
            {
                corpId = entity.corpId,
                storeId = entity.storeId,
                printName = entity.printName,
                printType = entity.printType,
                ipAddress = entity.ipAddress,
                brand = entity.brand,
                paperWidth = entity.paperWidth,
                way = entity.way,
                buzzingCount = entity.buzzingCount,
                buzzingType = entity.buzzingType,
                gopaperRows = entity.gopaperRows,
                retryCount = entity.retryCount
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetoprintinfo> entity)
        {
            // Empty input returns true; otherwise the result is false if any update fails, so
            // earlier failures are not discarded.
            bool isSuc = true;

            foreach (var item in entity)
            {
                isSuc &= Change<weldetoprintinfo>().Update(a => new weldetoprintinfo()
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
            return isSuc;
        }

        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintinfo>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id is deleted on its own; an empty array returns true, and the result is false
            // if any call fails.
            bool isSuc = true;
            foreach (int Id in ids)
            {
                isSuc &= Change<weldetoprintinfo>().DeleteById(Id);
            }
            return isSuc;
        }

        public List<weldetoprintinfo> GetCaChe()
        {
            return GetList();
        }

        public List<weldetoprintinfo> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoprintinfo> plist = new List<weldetoprintinfo>();

            var expressionable = Expressionable.Create<weldetoprintinfo>();//创建表达式

            // A null or empty sName adds no filter. Otherwise SqlSugar turns Contains into a LIKE
            // match on printName, so "Kit" finds "Kitchen 1".
            if (!string.IsNullOrEmpty(sName))
            {
                expressionable = expressionable.And(a => a.printName.Contains(sName));
            }

            // Example: pageIndex 1 and pageSize 20 return up to the first 20 matches and set count
            // to the number of matching rows. A null in either value falls to the unpaged branch,
            // because lifted comparisons with null are false.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // This OrderBy is part of the query and runs before paging, so pages follow id
                // order.
                plist = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc)
                      .ToPageList(pageIndex.Value, pageSize.Value, ref count);

            }
            else
            {
                plist = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc).ToList();

            }

            return plist;
        }

        public List<weldetoprintinfo> QueryAsync(long typeId)
        {
            List<weldetoprintinfo> pList = new List<weldetoprintinfo>();

            var expressionable = Expressionable.Create<weldetoprintinfo>();//创建表达式

            // The argument is compared with the record id, not with a type column: a positive
            // value returns the printer with that id, and zero or below returns all printers.
            if (typeId > 0)
            {
                expressionable = expressionable.And(a => a.id == typeId);
            }


            pList = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc).ToList();

            return pList;
        }

    }
}
