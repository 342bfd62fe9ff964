/*
 * Reads and writes print scheme rows through the SqlSugar repository it extends, and reads related
 * detail and template rows by creating their own service objects. Writes go through
 * Change<weldetoprintscheme>() and return the library's success flag, and the list update and
 * batch delete fold every row's flag into one result. Queries build an Expressionable filter from
 * whichever arguments are set, then run it through AsQueryable() sorted by ascending id. The class
 * declares no fields, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SqlSugar;
using FendaRo.Model;
using FendaRo.Repository;
namespace FendaRo.Services
{
    public class
        weldetoprintschemeServices : Repository<weldetoprintscheme>,
        IweldetoprintschemeServices
    {
        #region 实现接口基本方法

        /// <summary>
        /// 新增打印方案条目
        /// </summary>
        public bool InsertAsync(weldetoprintscheme entity)
        {
            return Change<weldetoprintscheme>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetoprintscheme> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 根据模型更新打印方案条目
        /// </summary>
        public bool UpdateAsync(weldetoprintscheme entity)
        {
            // Only the listed columns are written, and only for the row whose id equals entity.id;
            // every other column keeps its stored value.
            return Change<weldetoprintscheme>().Update(a => new weldetoprintscheme
            {
                gearName = entity.gearName,
                region = entity.region,
                printerName = entity.printerName,
                printerType = entity.printerType,
                printerIP = entity.printerIP,
                brandId=entity.brandId,
                paperType = entity.paperType,
                sendPrintWay = entity.sendPrintWay,
                buzzingCount = entity.buzzingCount,
                buzzingType = entity.buzzingType,
                emptyRows = entity.emptyRows,
                retryCount = entity.retryCount,
                printConnect = entity.printConnect,
                printPort=entity.printPort,
                baudrate=entity.baudrate,
                remark=entity.remark,
                spareSchemeId=entity.spareSchemeId,
                status=entity.status,
                address=entity.address,
                linkPhone=entity.linkPhone
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 根据模型数据更新打印方案条目集
        /// </summary>
        public bool UpdateAsync(List<weldetoprintscheme> entity)
        {
            // The result is false if any update fails, and an empty list returns true. Unlike
            // the single update, this list never writes status, address or linkPhone.
            bool result = true;

            // Each item becomes its own update statement, run in list order; a failed item does
            // not stop the loop, so later items are still written.
            foreach (var item in entity)
                result &= Change<weldetoprintscheme>().Update(a => new weldetoprintscheme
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

            return result;
        }

        /// <summary>
        /// 单条数据删除
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintscheme>().DeleteById(id);
        }


        /// <summary>
        /// 批量数据删除
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Deletes run one by one. The result is false if any fails, and an empty array returns
            // true.
            bool result = true;

            // Because & does not short-circuit, every id is still deleted after a failed one; each
            // int id is passed to DeleteById in array order.
            foreach (var id in ids)
                result &= Change<weldetoprintscheme>().DeleteById(id);

            return result;
        }

        /// <summary>
        /// 读取缓存列表
        /// </summary>
        public List<weldetoprintscheme> GetCaChe()
        {

            return GetList();
        }

        /// <summary>
        /// 通用分页查询方法
        /// </summary>
        public List<weldetoprintscheme> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,string sName)
        {
            List<weldetoprintscheme> list = new List<weldetoprintscheme>();

            // The builder starts with no conditions, which matches every row; the name filter is
            // added only when sName has text.
            Expressionable<weldetoprintscheme> queryEx = Expressionable.Create<weldetoprintscheme>();
            if (!string.IsNullOrEmpty(sName))
            {
                // Contains on gearName becomes a substring match in SQL, so sName "A" matches both
                // "A1" and "BA".
                queryEx=queryEx.And(a => a.gearName.Contains(sName));
            }
            // A null pageIndex or pageSize makes this comparison false, as does a pageIndex below
            // 1 or a pageSize of 0 or less; the whole filtered list is then returned and count
            // stays as passed in. Otherwise count receives the total number of matches, so 25
            // matches with pageSize 10 and pageIndex 3 give rows 21 to 25 and count 25.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The page is taken after the sort by id, so both the order inside each page
                // and the split into pages are by id.
                list = AsQueryable().WhereIF(true, queryEx.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, queryEx.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            }

            return list;

        }
        /// <summary>
        /// A type of 0 or less returns every row sorted by id; a positive type keeps only rows
        /// whose sendPrintWay equals it.
        /// </summary>
        public List<weldetoprintscheme> QueryAsync(long type)
        {
            //分页之外的列表
            List<weldetoprintscheme> list = new List<weldetoprintscheme>();
            Expressionable<weldetoprintscheme> queryEx = Expressionable.Create<weldetoprintscheme>();

            if (type > 0)
                queryEx = queryEx.And(a => a.sendPrintWay == type);

            list = AsQueryable().WhereIF(true, queryEx.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }


        /// <summary>
        /// 获取厨房打印机列表
        /// </summary>
        public List<weldetoprintscheme> GetKitchenPrinter()
        {
            var result = new List<weldetoprintscheme>();
            var asquery = Expressionable.Create<weldetoprintscheme>();

            // Both conditions must hold, so a row needs printerType equal to 2 and status equal to
            // 0 to be returned.
            asquery = asquery.And(a => a.printerType == 2);
            asquery = asquery.And(a => a.status == 0);
            result = AsQueryable().WhereIF(true, asquery.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();

            return result;
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <returns></returns>
        public List<weldetoprintscheme> SelectByName(string printerName, int printerType,int brandId,int sendPrintWay)
        {
           var list=new List<weldetoprintscheme>();
            Expressionable<weldetoprintscheme> queryEx = Expressionable.Create<weldetoprintscheme>();
            // Each filter is added only when its argument is set: printerName must be non-null and
            // non-empty, and each int argument must be greater than zero. With none set, every
            // scheme is returned in id order.
            if (printerName != null&& printerName != "" )
            {
                // printerName is matched as a substring, not as an exact name.
                queryEx = queryEx.And(a => a.printerName.Contains(printerName));
            }
            if (printerType > 0)
            {
                queryEx = queryEx.And(a => a.printerType == printerType);
            }
            if(brandId > 0)
            {
                queryEx = queryEx.And(a => a.brandId == brandId);
            }
            if (sendPrintWay > 0)
            {
                queryEx = queryEx.And(a => a.sendPrintWay == sendPrintWay);
            }

            list = AsQueryable().WhereIF(true, queryEx.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;

        }


        #endregion

        /// <summary>
        /// Looks up the scheme by id, then the selected detail row for that scheme and bill type.
        /// </summary>
        public weldetoprintscheme QueryPrintSchemeInfo(long printSchemeId,long billTypeId)
        {
            // A separate service instance performs this lookup, and the value returned at the end
            // is this scheme row, whatever the detail and template lookups below find.
            var printscheme = new weldetoprintschemeServices().GetById(printSchemeId);
          
            weldetoprintschemedetailServices schemedetailServices = new weldetoprintschemedetailServices();
            // When no selected detail matches both ids, schemeDetail is null and the template
            // query is skipped.
            var schemeDetail = schemedetailServices.AsQueryable().Where(p => p.printSchemeId == printSchemeId&&p.billtypeId== billTypeId && p.selectedFlag == true).First();

            if(schemeDetail != null)
            {
                weldetoprintbilltemplateServices billtemplateServices = new weldetoprintbilltemplateServices();
                var templates = billtemplateServices.AsQueryable().Where(p => p.id == schemeDetail.templateId).ToList();
            }
            return printscheme;
        }

        /// <summary>
        /// 指定列查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public weldetoprintscheme SelectById(int id)
        {
            // One row is looked up by id through GetSingle, with no other filter.
            return Change<weldetoprintscheme>().GetSingle(a => a.id == id);
        }
    }
}
