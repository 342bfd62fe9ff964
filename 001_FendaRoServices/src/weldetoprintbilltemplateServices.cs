/*
 * Stores and looks up bill print templates, each tied to a bill type through billtypeId. Writes
 * copy a fixed set of columns onto the row with the same id through
 * Change<weldetoprintbilltemplate>(), and the batch writes handle one entity per call. QueryAsync
 * is the only read that touches another table: when no type is given and the kitchen setting is
 * off, it first loads the allowed bill types from weldetoprintbilltypeServices and then limits the
 * templates to those types.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetoprintbilltemplateServices : Repository<weldetoprintbilltemplate>, IweldetoprintbilltemplateServices
    {

        public bool InsertAsync(weldetoprintbilltemplate entity)
        {
            return Change<weldetoprintbilltemplate>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetoprintbilltemplate> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintbilltemplate entity)
        {
            // Columns not named in the initializer keep their stored values; the row is chosen by
            // entity.id.
            return Change<weldetoprintbilltemplate>().Update(a => new weldetoprintbilltemplate()
            {
                billtypeId = entity.billtypeId,
                foodPrintType = entity.foodPrintType,
                name = entity.name,
                content = entity.content,
                reportFile = entity.reportFile,
                reportData = entity.reportData,

                taskSign = entity.taskSign
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetoprintbilltemplate> entity)
        {
            // An empty list returns true; otherwise the value is false if any update
            // fails.
            bool isSuc = true;

            foreach (var item in entity)
            {
                isSuc &= Change<weldetoprintbilltemplate>().Update(a => new weldetoprintbilltemplate()
                {
                    billtypeId = item.billtypeId,
                    name = item.name,
                    foodPrintType = item.foodPrintType,
                    content = item.content,
                    reportFile = item.reportFile,
                    reportData = item.reportData,
                    taskSign = item.taskSign

                }, a => a.id == item.id);
            }
            return isSuc;
        }

        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintbilltemplate>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // The same rule as the batch update: an empty array gives true, and the result is false
            // if any delete fails.
            bool isSuc = true;
            foreach (int Id in ids)
            {
                isSuc &= Change<weldetoprintbilltemplate>().DeleteById(Id);
            }
            return isSuc;
        }

        public List<weldetoprintbilltemplate> GetCaChe()
        {
            return GetList();
        }

        public List<weldetoprintbilltemplate> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoprintbilltemplate> plist = new List<weldetoprintbilltemplate>();

            var expressionable = Expressionable.Create<weldetoprintbilltemplate>();//创建表达式


            // Null or non-positive paging values fall through to the full id-ordered list. With
            // paging, count receives the total, and the query sorts by id before the page is
            // taken.
            if (pageIndex >= 1 && pageSize > 0)
            {
                plist = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc)
                      .ToPageList(pageIndex.Value, pageSize.Value, ref count);

            }
            else
            {
                plist = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc).ToList();

            }

            return plist;
        }

        public List<weldetoprintbilltemplate> QueryAsync(long typeId, weldetosystemsetup systemsetup)
        {
            List<weldetoprintbilltemplate> pList = new List<weldetoprintbilltemplate>();

            var expressionable = Expressionable.Create<weldetoprintbilltemplate>();//创建表达式

            // A positive typeId returns only that bill type's templates and ignores the kitchen
            // setting, so systemsetup is not read on this path.
            if (typeId > 0)
            {
                expressionable = expressionable.And(a => a.billtypeId == typeId);
            }
            else
            {
                // systemsetup is dereferenced only here, so passing null with a typeId of zero or
                // below throws a NullReferenceException.
                if (!systemsetup.isKitchen)
                {
                    //非智慧厨房排除厨打单
                    var billtypeexpressionable = Expressionable.Create<weldetoprintbilltype>();
                    billtypeexpressionable = billtypeexpressionable.And(p => p.tagId != 2);
                    // The allowed bill type ids are read into memory first, through a fresh
                    // weldetoprintbilltypeServices instance, so the template query can test
                    // membership against a plain list.
                    List<int> billtypeIds = new weldetoprintbilltypeServices().AsQueryable().Where(billtypeexpressionable.ToExpression()).ToList().Select(p => p.id).ToList();
                    // If no bill type passes the tagId test, the list is empty and no template can
                    // match. With the kitchen setting on, no condition is added and all templates
                    // are returned.
                    expressionable = expressionable.And(a => billtypeIds.Contains(a.billtypeId));
                }
            }

            // Sorting on billtypeId groups templates by bill type; rows sharing a bill type come
            // back in no defined order.
            pList = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.billtypeId, OrderByType.Asc).ToList();

            return pList;
        }

        public weldetoprintbilltemplate SelectById(int id)
        {
            return Change<weldetoprintbilltemplate>().GetSingle(a=>a.id==id);
        }

    }
}
