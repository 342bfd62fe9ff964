/*
 * Reads and writes the rows that link a print scheme to a bill type and a bill template, each row
 * carrying its own print count, selected flag and food sort. Writes go through
 * Change<weldetoprintschemedetail>() one row per call, and the list forms loop over their input.
 * Lookups by scheme or by template left-join the bill template table to add the template's name
 * and food print type. QueryPrintBilltemplate also uses the bill type and bill template services
 * to pair each chosen row with its template, which it stamps with the scheme's printer name and
 * the row's print count.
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
    /// weldetoprintschemedetailServices
    /// </summary>	
    public class weldetoprintschemedetailServices : Repository<weldetoprintschemedetail>, IweldetoprintschemedetailServices
    {
        public weldetoprintschemedetailServices() : base(null)
        {
        }

        public bool InsertAsync(weldetoprintschemedetail entity)
        {
            return Change<weldetoprintschemedetail>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetoprintschemedetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// Only printSchemeId, templateId and billtypeId are written, matched on entity.id;
        /// printCount, selectedFlag and foodSort keep their stored values.
        /// </summary>
        public bool UpdateAsync(weldetoprintschemedetail entity)
        {
            return Change<weldetoprintschemedetail>().Update(a => new weldetoprintschemedetail
            {
                printSchemeId = entity.printSchemeId,
                templateId = entity.templateId,
                billtypeId =entity.billtypeId            
            }, a => a.id == entity.id);
        }
        public bool UpdateAsync(List<weldetoprintschemedetail> entity)
        {
            var isok = true;
            // Each item is updated by its own call, and isok turns false if any update fails, so
            // the result is true only when every item succeeded. An empty list returns true
            // without touching the table.
            foreach (var item in entity)
            {
                isok = Change<weldetoprintschemedetail>().Update(a => new weldetoprintschemedetail
                {
                    printSchemeId = item.printSchemeId,
                    templateId =item.templateId,
                    billtypeId =item.billtypeId
                 
                }, a => a.id == item.id) && isok;
            }
            return isok;
        }
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintschemedetail>().DeleteById(id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            var isok = true;
            // Ids are deleted one at a time in array order; any failed delete makes the result
            // false, and an empty array returns true.
            foreach (var item in ids)
            {
                isok = Change<weldetoprintschemedetail>().DeleteById(item) && isok;
            }
            return isok;
        }

        public List<weldetoprintschemedetail> GetCaChe()
        {
            return this.GetList();
        }
        public List<weldetoprintschemedetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetoprintschemedetail>();
            var exp = Expressionable.Create<weldetoprintschemedetail>();


            // A lifted comparison with null is false, so a null pageIndex or pageSize skips
            // paging. A pageIndex of 0 does the same, and both return every row ordered by id.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The rows are ordered by id and the page is cut in the database, with count set
                // to the total number of matches.
                list = base
                   .AsQueryable()
                   .WhereIF(true, exp.ToExpression())
                   .OrderBy(a => a.id, OrderByType.Asc)
                   .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = base.AsQueryable().WhereIF(true, exp.ToExpression())
                    .OrderBy(a => a.id, OrderByType.Asc)
                    .ToList();
            }

            return list;
        }
        public List<weldetoprintschemedetail> QueryByPrintSchemeId(long id)
        {
            // The left join keeps detail rows whose templateId matches no template, so
            // foodPrintType and templateName get no template values for them.
            var list = base
                .AsQueryable()
                 .LeftJoin<weldetoprintbilltemplate>((d, t) => d.templateId == t.id)
                .Where((d, t) => d.printSchemeId == id)
                 .Select((d, t) => new weldetoprintschemedetail
                {
                    id  = d.id,
                    printSchemeId  = d.printSchemeId,
                    templateId  = d.templateId,
                    billtypeId  = d.billtypeId,
                     foodPrintType =  t.foodPrintType,
                     printCount = d.printCount,
                     selectedFlag = d.selectedFlag,
                     templateName =t.name,
                    foodSort = d.foodSort
                    
                }).ToList();

            return list;
        }


        public List<weldetoprintschemedetail> QueryPrintBilltemplate(weldetoprintscheme printscheme,int billTypeTag)
        {
            var exp = Expressionable.Create<weldetoprintschemedetail>();
            exp = exp.And(a => a.printSchemeId == printscheme.id);
            exp = exp.And(a => a.selectedFlag == true);
            var billTypeService = new weldetoprintbilltypeServices();
            // Bill types are chosen by tagId rather than by id, so one billTypeTag can select
            // several bill types; all of their ids feed the detail filter below.
            var billtypes = billTypeService.AsQueryable().Where(p => p.tagId==billTypeTag).ToList();

            var billtypeIds = billtypes.Select(p => p.id).ToList();

      
            var schemedetailService = new weldetoprintschemedetailServices();
            // Only selected rows of this scheme are kept. If no bill type carries
            // the tag, billtypeIds is empty and no rows match.
            var schemedetails = schemedetailService.AsQueryable().Where(exp.ToExpression()).Where(p => billtypeIds.Contains(p.billtypeId)).ToList();

            var templateIds = schemedetails.Select(p => p.templateId).ToList();
            var billtemplateService = new weldetoprintbilltemplateServices();
            // All needed templates are fetched in one query and matched to rows in memory below.
            var tempBillTemplates = billtemplateService.AsQueryable().Where(p => templateIds.Contains(p.id)).ToList();

            // These rows must be selected but may come from any scheme, not just printscheme.
            // Templates were loaded before they were appended, so an appended row gets a
            // billtemplate only if its templateId is already in templateIds.
            var tempdetail = schemedetailService.AsQueryable().Where(p => p.billtypeId==13 && p.selectedFlag == true).ToList();
            schemedetails.AddRange(tempdetail);
            foreach (var schemedetail in schemedetails)
            {
                // Rows that share a templateId receive the same template object, so the last such
                // row's printCount and foodPackPrintType are the ones left on it.
                weldetoprintbilltemplate billtemplate = tempBillTemplates.Find(p => p.id == schemedetail.templateId);
                if (billtemplate != null)
                {
                    billtemplate.printCount = schemedetail.printCount;
                    billtemplate.printerName = printscheme.printerName;
                    schemedetail.billtemplate = billtemplate;
                    billtemplate.foodPackPrintType = schemedetail.foodPackPrintType;
                }
            }
            return schemedetails;


        }
        public List<weldetoprintschemedetail> QueryByTemplateAsync(int templateId)
        {
            // Same projection as QueryByPrintSchemeId, but keyed on templateId, so it returns
            // every scheme's rows that use this template.
            var list = base
                .AsQueryable()
                .LeftJoin<weldetoprintbilltemplate>((d, t) => d.templateId == t.id)
                .Where((d, t) => d.templateId == templateId)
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
                    foodSort =d.foodSort

                }).ToList();

            return list;
        }
        public weldetoprintschemedetail SelectById(int printSchemeId, int billtypeId)
        {
            // Returns the first row for this scheme and bill type pair; any further rows for the
            // same pair are ignored.
            return Change<weldetoprintschemedetail>().GetFirst(a => a.printSchemeId == printSchemeId && a.billtypeId == billtypeId);
        }
     public  List<weldetoprintschemedetail> SelectByTemplateId(int templateId)
        {
            return Change<weldetoprintschemedetail>().GetList(p => p.templateId == templateId);
        }

        public List<weldetoprintschemedetail> SelectByPrintSchemeId(int printSchemeId)
        {
            return Change<weldetoprintschemedetail>().GetList(p => p.printSchemeId == printSchemeId);
        }

    }
}
