/*
 * Reads and writes the rows that link a dish, and one of its specs, to a print scheme, all through
 * the base repository this class extends. Writes go through Change<weldetofoodprintscheme>() or
 * the base InsertOrUpdate, and the batch methods issue one call per entity. Reads build a SqlSugar
 * Expressionable that starts with no conditions, so every row matches until a filter is added, and
 * then sort by id.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    public class weldetofoodprintschemeServices : Repository<weldetofoodprintscheme>, IweldetofoodprintschemeServices
    {

        public bool InsertAsync(weldetofoodprintscheme entity)
        {
            return Change<weldetofoodprintscheme>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetofoodprintscheme> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodprintscheme entity)
        {
            // Only the three listed columns are written, to the row chosen by entity.id; any other
            // column keeps its stored value.
            return Change<weldetofoodprintscheme>().Update(a => new weldetofoodprintscheme()
            {
                foodId = entity.foodId,
                foodSpecId = entity.foodSpecId,
                printSchemeId = entity.printSchemeId,
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetofoodprintscheme> entity)
        {
            // Starts true, so an empty list reports success; a failed pass clears it, so the value
            // returned is false if any update fails.
            bool isSuc = true;

            foreach (var item in entity)
            {
                isSuc &= Change<weldetofoodprintscheme>().Update(a => new weldetofoodprintscheme()
                {
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    printSchemeId = item.printSchemeId,
                }, a => a.id == item.id);
            }
            return isSuc;
        }

        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofoodprintscheme>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // As in the batch update, an empty array returns true and the result is false if any
            // DeleteById fails.
            bool isSuc = true;
            foreach (int Id in ids)
            {
                isSuc &= Change<weldetofoodprintscheme>().DeleteById(Id);
            }
            return isSuc;
        }

        public List<weldetofoodprintscheme> GetCaChe()
        {
            return GetList();
        }

        public List<weldetofoodprintscheme> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodprintscheme> plist = new List<weldetofoodprintscheme>();

            var expressionable = Expressionable.Create<weldetofoodprintscheme>();//创建表达式


            // Lifted nullable comparisons are false for null, so a missing pageIndex or pageSize
            // falls to the unpaged branch. Example: pageIndex 2 and pageSize 10 ask SqlSugar for
            // rows 11 to 20 and set count to the total number of rows.
            if (pageIndex >= 1 && pageSize > 0)
            {
                // The database sorts by id before paging, so the order decides which rows each
                // page holds.
                plist = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc)
                      .ToPageList(pageIndex.Value, pageSize.Value, ref count);

            }
            else
            {
                plist = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc).ToList();

            }

            return plist;
        }

        public List<weldetofoodprintscheme> QueryAsync(long foodId)
        {
            List<weldetofoodprintscheme> pList = new List<weldetofoodprintscheme>();

            var expressionable = Expressionable.Create<weldetofoodprintscheme>();//创建表达式

            // A foodId of zero or below adds no condition, so every mapping is returned.
            if (foodId > 0)
            {
                expressionable = expressionable.And(a => a.foodId == foodId);
            }

            pList = AsQueryable().WhereIF(true, (expressionable.ToExpression())).OrderBy(a => a.id, OrderByType.Asc).ToList();

            return pList;
        }

        public List<weldetofoodprintscheme> SelectByPrintSchemeId(int printSchemeId)
        {
            // Matches on printSchemeId alone, whatever the dish or spec.
            return Change<weldetofoodprintscheme>().GetList(p=>p.printSchemeId==printSchemeId);
        }

    }
}
