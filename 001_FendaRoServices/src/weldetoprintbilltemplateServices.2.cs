/*
 * Stores and reads print bill templates through the inherited repository; each template holds
 * billtypeId, foodPrintType, name, content, reportFile, reportData and taskSign. Inserts, updates
 * and deletes act one row at a time. The list and array variants loop over their items and AND the
 * per-item flags together. When no bill type is given, QueryAsync uses the system setup and the
 * print bill type table to decide which templates to return.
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
    public class weldetoprintbilltemplateServices : Repository<weldetoprintbilltemplate>, IweldetoprintbilltemplateServices
    {
        public bool InsertAsync(weldetoprintbilltemplate entity)
        {
            return base.Change<weldetoprintbilltemplate>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetoprintbilltemplate> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintbilltemplate entity)
        {
            // Seven columns are set on the row whose id equals entity.id; the id itself and any
            // column not listed stay unchanged.
            return base.Change<weldetoprintbilltemplate>().Update(a => new weldetoprintbilltemplate()
            {
                billtypeId = entity.billtypeId,
                foodPrintType=entity.foodPrintType,
                name =entity.name,
                content = entity.content,
                reportFile=entity.reportFile,
                reportData=entity.reportData,
                taskSign=entity.taskSign
            }, a => a.id == entity.id);
        }
        /// <summary>
        /// Updates run one per item. The result is false if any update fails, and an empty list
        /// yields true.
        /// </summary>
        public bool UpdateAsync(List<weldetoprintbilltemplate> entity)
        {
            var rflag = true;
            foreach (var item in entity)
            {
                // Writes the same columns as the single-item update. Because &= keeps running
                // after a failure, every item is still tried.
                rflag &= base.Change<weldetoprintbilltemplate>().Update(a => new weldetoprintbilltemplate()
                {
                    billtypeId = item.billtypeId,
                    name = item.name,
                    foodPrintType=item.foodPrintType,
                    content = item.content,
                    reportFile = item.reportFile,
                    reportData = item.reportData,
                    taskSign = item.taskSign
                }, a => a.id == item.id);
            }
            return rflag;
        }
        #region 删除实现
        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetoprintbilltemplate>().DeleteById(id);
        }

        /// <summary>
        /// Deletes run one per id. The flag is false if any delete fails, and an empty array
        /// returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var blag = true;
            foreach (var item in ids)
            {
                // Each id is attempted even after an earlier delete fails; a failure only clears
                // the flag.
                blag &= base.Change<weldetoprintbilltemplate>().DeleteById(item);
            }
            return blag;
        }
        #endregion
        public List<weldetoprintbilltemplate> GetCaChe()
        {
             // Reads the rows through the base GetList with no filter.
             return base.GetList();
        }


        public List<weldetoprintbilltemplate> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoprintbilltemplate> rList = new List<weldetoprintbilltemplate>();
            var predicate = Expressionable.Create<weldetoprintbilltemplate>();
            // If either paging value is null or out of range, the full ordered list is returned
            // and count is not touched. Otherwise count receives the total number of rows and only
            // the requested page is returned.
            if (pageIndex>=1&&pageSize>0)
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
        /// 根据单类型ID查询
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="systemsetup"></param>
        /// <returns></returns>
        public List<weldetoprintbilltemplate> QueryAsync(long typeId, weldetosystemsetup systemsetup)
        {
            List<weldetoprintbilltemplate> rList = new List<weldetoprintbilltemplate>();
            var predicate = Expressionable.Create<weldetoprintbilltemplate>();
            // There are three cases. A positive typeId limits results to that bill type. A typeId
            // of 0 or less with isKitchen false limits them to bill types whose tagId is not 2.
            // Otherwise no filter applies. systemsetup is only read when typeId is 0 or less.
            if (typeId > 0)
            {
                predicate = predicate.And(m => m.billtypeId == typeId);
            }
            else if (!systemsetup.isKitchen)//不启用厨打
            {
              var predicatePrintbilltype =  Expressionable.Create<weldetoprintbilltype>();
                predicatePrintbilltype.And(p => p.tagId != 2);
                // The qualifying bill type ids are loaded into memory first. Contains on that list
                // then becomes a membership test in the template query, so if no bill type
                // qualifies, no template matches.
                List<int> billtypeIds = new weldetoprintbilltypeServices().AsQueryable().Where(predicatePrintbilltype.ToExpression()).ToList().Select(p => p.id).ToList();
                predicate = predicate.And(m => billtypeIds.Contains(m.billtypeId));
            }
            // Sorted by billtypeId rather than id, so templates of the same bill type come back
            // next to each other.
            rList = base.AsQueryable().WhereIF(true, predicate.ToExpression()).OrderBy(a => a.billtypeId, OrderByType.Asc).ToList();
            return rList;
        }

        public weldetoprintbilltemplate SelectById(int id)
        {
            // Returns the template with this id through GetSingle.
            return base.Change<weldetoprintbilltemplate>().GetSingle(a=>a.id==id);
        }
    }
}
