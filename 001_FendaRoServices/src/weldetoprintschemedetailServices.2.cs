/*
 * Reads and writes print scheme detail rows, which hold a printSchemeId, billtypeId and
 * templateId, through the SqlSugar repository it extends. Writes use
 * Change<weldetoprintschemedetail>() and return the library's success flag, and the list update
 * and batch delete fold every row's flag into one result. The joined queries fill a detail's
 * template name and food print type from the template table. QueryPrintBilltemplate reads bill
 * types by tag, loads the matching templates and attaches a template object to each detail it
 * returns. The class keeps no fields of its own, so each call stands alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetoprintschemedetailServices
        : Repository<weldetoprintschemedetail>, IweldetoprintschemedetailServices
    {
        #region 实现接口基本方法

        /// <summary>
        /// 新增打印方案条目
        /// </summary>
        public bool InsertAsync(weldetoprintschemedetail entity)
        {
            return Change<weldetoprintschemedetail>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetoprintschemedetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 根据模型更新打印方案条目
        /// </summary>
        public bool UpdateAsync(weldetoprintschemedetail entity)
        {
            // Only printSchemeId, templateId and billtypeId are written for the row with
            // entity.id; printCount, selectedFlag and foodSort keep their stored values.
            return Change<weldetoprintschemedetail>().Update(a => new weldetoprintschemedetail
            {
                printSchemeId = entity.printSchemeId,
                templateId = entity.templateId,
                billtypeId = entity.billtypeId
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 根据模型数据更新打印方案条目集
        /// </summary>
        public bool UpdateAsync(List<weldetoprintschemedetail> entity)
        {
            // This is false if any update fails. An earlier failure is not overwritten,
            // and an empty list returns true.
            bool result = true;

            // Every item is updated even after a failure, since & evaluates both of its sides.
            foreach (var item in entity)
                result &= Change<weldetoprintschemedetail>().Update(a => new weldetoprintschemedetail
                {
                    printSchemeId = item.printSchemeId,
                    templateId = item.templateId,
                    billtypeId = item.billtypeId
                }, a => a.id == item.id);

            return result;
        }

        /// <summary>
        /// 单条数据删除
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintschemedetail>().DeleteById(id);
        }


        /// <summary>
        /// 批量数据删除
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // As with the list update, the result is false if any delete fails, and an empty array
            // returns true.
            bool result = true;

            // Each int id is deleted with its own call, in array order.
            foreach (var id in ids)
                result &= Change<weldetoprintschemedetail>().DeleteById(id);

            return result;
        }

        /// <summary>
        /// 读取缓存列表
        /// </summary>
        public List<weldetoprintschemedetail> GetCaChe()
        {

            return GetList();
        }

        /// <summary>
        /// 通用分页查询方法
        /// </summary>
        public List<weldetoprintschemedetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize,string sName)
        {
            List<weldetoprintschemedetail> list = new List<weldetoprintschemedetail>();

            // No conditions are added to this builder, so the expression matches every row and the
            // query covers all details.
            Expressionable<weldetoprintschemedetail> queryEx = Expressionable.Create<weldetoprintschemedetail>();

            // Null, zero or negative paging arguments return every row in id order and leave count
            // as passed in; otherwise count is set to the total number of rows.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The rows are sorted by id before the page is cut, so
                // which rows land on each page follows id order.
                list = AsQueryable().WhereIF(true, queryEx.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, queryEx.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            }

            return list;

        }

        /// <summary>
        /// 根据方案查询方案详情
        /// </summary>
        public List<weldetoprintschemedetail> QueryByPrintSchemeId(long id)
        {
            // The left join keeps details whose templateId matches no template, and for those rows
            // foodPrintType and templateName have no template row to come from. No sort is
            // applied, so rows come back in whatever order the database gives.
            var alist= AsQueryable().LeftJoin<weldetoprintbilltemplate>((d, t) => d.templateId == t.id)
             .Where((d, t) => d.printSchemeId == id)
             .Select((d, t) => new weldetoprintschemedetail
             {
                 id = d.id,
                 printSchemeId = d.printSchemeId,
                 templateId = d.templateId,
                 billtypeId = d.billtypeId,
                 foodPrintType = t.foodPrintType,
                 printCount = d.printCount,
                 selectedFlag = d.selectedFlag,
                 templateName = t.name,
                 foodSort = d.foodSort
             }).ToList();
            return alist;
        }


        /// <summary>
        /// 根据打印方案查询打印模板
        /// </summary>
        /// <param name="printscheme">打印方案</param>
        /// <param name="billTypeTag">业务类型分类</param>
        public List<weldetoprintschemedetail> QueryPrintBilltemplate(weldetoprintscheme printscheme, int billTypeTag)
        {
            // Only selected details of the given scheme pass this filter.
            var asquery = Expressionable.Create<weldetoprintschemedetail>();
            asquery = asquery.And(a => a.printSchemeId == printscheme.id);
            asquery = asquery.And(a => a.selectedFlag == true);
            var printbilltypeServices = new weldetoprintbilltypeServices();
            // Bill types are chosen by their tagId; if none have that tag, the id list is empty
            // and no details of the scheme match.
            var billtypes = printbilltypeServices.AsQueryable().Where(p => p.tagId == billTypeTag).ToList();
            var billtypeIds = billtypes.Select(p => p.id).ToList();
            var weldetoPrintschemedetailServices =new weldetoprintschemedetailServices();
            // Only selected rows of this scheme for those bill types are kept.
            List<weldetoprintschemedetail> list = weldetoPrintschemedetailServices.AsQueryable().Where(asquery.ToExpression()).Where(p => billtypeIds.Contains(p.billtypeId)).ToList();
           
            // These template ids come only from the scheme's own details, so templates are loaded
            // only for those ids.
            var templateIds = list.Select(p => p.templateId).ToList();

            weldetoprintbilltemplateServices billtemplateServices = new weldetoprintbilltemplateServices();
            var templates = billtemplateServices.AsQueryable().Where(p => templateIds.Contains(p.id)).ToList();
            // Selected details with billtypeId 13 are then appended from every scheme, not only
            // printscheme, and whatever their tag; a template is attached to one of them below
            // only when its templateId is among those already loaded.
            var redbill = weldetoPrintschemedetailServices.AsQueryable().Where(p => p.billtypeId == 13 && p.selectedFlag == true).ToList();
            list.AddRange(redbill);

            foreach (weldetoprintschemedetail schemedetail in list)
            {
                // Details that share a templateId get the same template object, so its printCount
                // and foodPackPrintType end up with the values of the last such detail in the
                // list, while printerName always comes from the scheme passed in.
                var template = templates.Find(p => p.id == schemedetail.templateId);
                if (template != null)
                {
                    template.printCount = schemedetail.printCount;
                    template.printerName = printscheme.printerName;
                    schemedetail.billtemplate = template;
                    template.foodPackPrintType = schemedetail.foodPackPrintType;
                }
            }
            return list;
        }

        /// <summary>
        /// 模板关联查询
        /// </summary>
        public List<weldetoprintschemedetail> QueryByTemplateAsync(int templateId)
        {
            // The join and projection match QueryByPrintSchemeId, but the filter is on templateId,
            // so it lists the details of every scheme that uses this template.
            var list = AsQueryable().LeftJoin<weldetoprintbilltemplate>((d, t) => d.templateId == t.id).Where((d, t) => d.templateId == templateId).Select((d, t) => new weldetoprintschemedetail
            {
                id = d.id,
                printSchemeId = d.printSchemeId,
                templateId = d.templateId,
                billtypeId = d.billtypeId,
                foodPrintType = t.foodPrintType,
                printCount = d.printCount,
                selectedFlag = d.selectedFlag,
                templateName = t.name,
                foodSort = d.foodSort
            }).ToList();
            return list;
        }

        #endregion


        /// <summary>
        /// 指定列查询
        /// </summary>
        /// <param name="printSchemeId"></param>
        /// <param name="billtypeId"></param>
        /// <returns></returns>
        public weldetoprintschemedetail SelectById(int printSchemeId, int billtypeId)
        {
            
            // GetFirst returns one row that matches both ids; with no ordering, the database
            // decides which row comes back when several match.
            return Change<weldetoprintschemedetail>().GetFirst(a => a.printSchemeId == printSchemeId&&a.billtypeId==billtypeId);
        
        }



        /// <summary>
        /// 指定列查询 根据模板编号/获取打印详情
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public List<weldetoprintschemedetail> SelectByTemplateId(int templateId)
        {
            // Every detail that uses templateId is returned across all schemes, with no join to
            // the template table.
            return Change<weldetoprintschemedetail>().GetList(p => p.templateId == templateId);
        }

       

        public List<weldetoprintschemedetail> SelectByPrintSchemeId(int printSchemeId)
        {
            // Every detail of the scheme is returned, without the template join that
            // QueryByPrintSchemeId performs.
            return Change<weldetoprintschemedetail>().GetList(p => p.printSchemeId == printSchemeId);
        }
    }

}
