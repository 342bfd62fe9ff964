/*
 * Stores, edits and looks up print schemes, each row describing one printer: its name, type,
 * address, port and baud rate, its paper and buzzer settings, its status and a spare scheme.
 * Writes go through Change<weldetoprintscheme>() one row per call. The filtered queries build an
 * Expressionable predicate only from the arguments that are set and return the matches ordered by
 * id. QueryPrintSchemeInfo reads through the scheme detail and bill template services to find the
 * selected detail for a bill type before it returns the scheme.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetoprintschemeServices
    /// </summary>	
    public class weldetoprintschemeServices : Repository<weldetoprintscheme>, IweldetoprintschemeServices
    {
        public weldetoprintschemeServices() : base(null)
        {
        }

        public bool InsertAsync(weldetoprintscheme entity)
        {
            return Change<weldetoprintscheme>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetoprintscheme> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintscheme entity)
        {
            // Every listed column, including status, address and linkPhone, is overwritten from
            // entity on the row whose id equals entity.id.
            return Change<weldetoprintscheme>().Update(a => new weldetoprintscheme
            {
                gearName = entity.gearName,
                region = entity.region,
                printerName = entity.printerName,
                printerType = entity.printerType,
                printerIP = entity.printerIP,
                brandId = entity.brandId,
                paperType = entity.paperType,
                sendPrintWay = entity.sendPrintWay,
                buzzingCount = entity.buzzingCount,
                buzzingType = entity.buzzingType,
                emptyRows = entity.emptyRows,
                retryCount = entity.retryCount,
                printConnect =entity.printConnect,
                printPort =entity.printPort,
                baudrate =entity.baudrate,
                remark = entity.remark,
                spareSchemeId = entity.spareSchemeId,
                status = entity.status,
                address =entity.address,
                linkPhone= entity.linkPhone,
            }, a => a.id == entity.id);
        }
        public bool UpdateAsync(List<weldetoprintscheme> entity)
        {
            // Unlike the single-row overload, this leaves status, address and linkPhone as stored.
            // isok turns false if any row's update fails, and an empty list returns true.
            var isok = true;
            foreach (var item in entity)
            {
                isok &= Change<weldetoprintscheme>().Update(a => new weldetoprintscheme
                {
                    gearName = item.gearName,
                    region = item.region,
                    printerName = item.printerName,
                    printerType = item.printerType,
                    printerIP = item.printerIP,
                    brandId = item.brandId,
                    paperType = item.paperType,
                    sendPrintWay = item.sendPrintWay,
                    buzzingCount = item.buzzingCount,
                    buzzingType = item.buzzingType,
                    emptyRows = item.emptyRows,
                    retryCount = item.retryCount,
                    printConnect = item.printConnect,
                    printPort = item.printPort,
                    baudrate = item.baudrate,
                    remark = item.remark,
                    spareSchemeId = item.spareSchemeId
                }, a => a.id == item.id);
            }
            return isok;
        }
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintscheme>().DeleteById(id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Deletes run one id at a time; any failed delete makes the result false, and an
            // empty array gives true.
            var isok = true;
            foreach (var item in ids)
            {
                isok &= Change<weldetoprintscheme>().DeleteById(item);
            }
            return isok;
        }

        public List<weldetoprintscheme> GetCaChe()
        {
            return this.GetList();
        }
        public List<weldetoprintscheme> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetoprintscheme>();
            var exp = Expressionable.Create<weldetoprintscheme>();            
            // A null or empty sName adds no condition, so the query covers every scheme.
            if (!String.IsNullOrEmpty(sName))
            {
                exp = exp.And(a => a.gearName.Contains(sName));
            }


            // A null, zero or negative page argument fails this test, and then the whole filtered
            // list is returned.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // Rows are sorted by id in the query before the page is cut; count receives the
                // total number of matches.
                list = base
                   .AsQueryable()
                   .WhereIF(true, exp.ToExpression())
                   .OrderBy(a => a.id, OrderByType.Asc)
                   .ToPageList(pageIndex.Value, pageSize.Value, ref count)
                   .ToList();
            }
            else
            {
                list = base.AsQueryable().WhereIF(true, exp.ToExpression())
                    .OrderBy(a => a.id, OrderByType.Asc)
                    .ToList();
            }

            return list;
        }
        public List<weldetoprintscheme> QueryAsync(long type)
        {
            var list = new List<weldetoprintscheme>();
            var exp = Expressionable.Create<weldetoprintscheme>();
            // Only a positive type filters on sendPrintWay; with 0 or below, every scheme is
            // returned.
            if (type > 0)
                exp = exp.And(a =>a.sendPrintWay == type);           

            list =  base.AsQueryable().WhereIF(true, exp.ToExpression())
                .OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }

        public  List<weldetoprintscheme> GetKitchenPrinter()
        {
            var list = new List<weldetoprintscheme>();
            var exp = Expressionable.Create<weldetoprintscheme>();
            // A scheme is kept only when both hold: printerType equals 2 and status equals 0.
            exp = exp.And(a => a.printerType == 2);
            exp = exp.And(a => a.status == 0);
            list = base.AsQueryable().WhereIF(true, exp.ToExpression())
                .OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }
        public List<weldetoprintscheme> SelectByName(string printerName, int printerType, int brandId, int sendPrintWay)
        {
            var list = new List<weldetoprintscheme>();
            var exp = Expressionable.Create<weldetoprintscheme>();
            // Each filter is added only when its argument is set. A non-empty name is matched as a
            // substring, and positive printerType, brandId and sendPrintWay values are matched
            // exactly; for example ("", 0, 5, 0) returns every scheme with brandId 5.
            if(printerName != null && printerName != "")
            {
                exp = exp.And(a => a.printerName.Contains(printerName));
            }
            if(printerType > 0)
            {
                exp = exp.And(a => a.printerType == printerType);
            }
            if(brandId>0)
            {
                exp = exp.And(a => a.brandId == brandId);
            }
            if(sendPrintWay>0)
            {
                exp = exp.And(a => a.sendPrintWay == sendPrintWay);
            }
            list = base.AsQueryable().WhereIF(true, exp.ToExpression())
                .OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }
        public weldetoprintscheme QueryPrintSchemeInfo(long printSchemeId, long billTypeId)
        {
            var service = new weldetoprintschemeServices();
            var printschemeentity = service.GetById(printSchemeId);
            var schemedetail = new weldetoprintschemedetailServices();
            // SqlSugar's First() yields null when no selected detail exists for this scheme and
            // bill type, and the null check below depends on that.
            var printscheme = schemedetail.AsQueryable().Where(p =>p.printSchemeId==printSchemeId &&  p.billtypeId ==billTypeId && p.selectedFlag==true).First();
            if(printscheme!=null)
            {
                var billtheme = new weldetoprintbilltemplateServices().AsQueryable().Where(p =>p.id == printscheme.templateId).ToList();


            }
            // The value returned is the scheme loaded by GetById, whatever the detail lookup
            // found; it is null when no scheme has that id.
            return printschemeentity;
        }
   
        #region sqlsugar

        public weldetoprintscheme SelectById(int id)
        {
            // GetSingle matches on the id column, so the result is the scheme with this exact id.
            return Change<weldetoprintscheme>().GetSingle(a => a.id == id);
        }
        #endregion
    }
}
