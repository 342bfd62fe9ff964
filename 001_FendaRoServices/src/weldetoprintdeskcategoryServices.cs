/*
 * Maintains link rows that tie a desk category to a print scheme, each with a selectedFlag. Single
 * and batch updates overwrite only deskCategoryId, printSchemeId and selectedFlag by id. Batch
 * updates and deletes run one statement per item and combine the results with &=, so a single
 * failure makes the whole call return false. Queries return rows ordered by id, either paged or
 * filtered to one scheme.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetoprintdeskcategoryServices : Repository<weldetoprintdeskcategory>, IweldetoprintdeskcategoryServices
    {
        public bool InsertAsync(weldetoprintdeskcategory entity)
        {
            return Change<weldetoprintdeskcategory>().Insert(entity);
        }

        /// <summary>
        /// Passes the whole list to the base repository's insert-or-update.
        /// </summary>
        public bool InsertOrUpdate(List<weldetoprintdeskcategory> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetoprintdeskcategory entity)
        {
            return Change<weldetoprintdeskcategory>().Update(a => new weldetoprintdeskcategory()
            {
                deskCategoryId = entity.deskCategoryId,
                printSchemeId = entity.printSchemeId,
                selectedFlag = entity.selectedFlag,
            }, a => a.id == entity.id);
        }

        public bool UpdateAsync(List<weldetoprintdeskcategory> entity)
        {
            // Starts at true, so an empty list returns true. Because &= does not short-circuit,
            // the remaining items are still updated after a failure.
            bool flag = true;
            foreach (var item in entity)
            {
                flag &= Change<weldetoprintdeskcategory>().Update(a => new weldetoprintdeskcategory()
                {
                    deskCategoryId = item.deskCategoryId,
                    selectedFlag = item.selectedFlag,
                    printSchemeId = item.printSchemeId,
                }, a => a.id == item.id);
            }
            return flag;
        }

        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintdeskcategory>().DeleteById(id);
        }

        public bool DeleteByIdsAsync(int[] ids)
        {
            // Each id is deleted on its own. An empty array returns true, and a failed id does not
            // stop the loop.
            bool flag = true;
            foreach (var item in ids)
            {
                flag &= Change<weldetoprintdeskcategory>().DeleteById(item);
            }
            return flag;
        }

        /// <summary>
        /// Returns GetList(), which is every link row with no filter.
        /// </summary>
        public List<weldetoprintdeskcategory> GetCaChe()
        {
            return GetList();
        }

        public List<weldetoprintdeskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetoprintdeskcategory> list = new List<weldetoprintdeskcategory>();
            var queryWhere = Expressionable.Create<weldetoprintdeskcategory>();
            // Paging needs pageIndex >= 1 and pageSize > 0. A null or smaller value returns every
            // row and leaves count unchanged. For example, pageIndex 2 with pageSize 10 returns
            // rows 11 to 20 by id and sets count to the total.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, queryWhere.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, queryWhere.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }

        public List<weldetoprintdeskcategory> QueryAsync(long printSchemeId)
        {
            List<weldetoprintdeskcategory> list = new List<weldetoprintdeskcategory>();
            var queryWhere = Expressionable.Create<weldetoprintdeskcategory>();
            // A printSchemeId of 0 or less returns links for every scheme.
            if (printSchemeId > 0)
            {
                queryWhere = queryWhere.And(a => a.printSchemeId == printSchemeId);
            }
            list = AsQueryable().WhereIF(true, queryWhere.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }

        /// <summary>
        /// 根据打印方案id查询数据
        /// </summary>
        /// <param name="printSchemeId"></param>
        /// <returns></returns>
        public List<weldetoprintdeskcategory> SelectByPrintSchemeId(int printSchemeId)
        {
            // Unlike QueryAsync, the results are not ordered, and 0 is a real id here, matching
            // only rows whose printSchemeId is 0.
            return Change<weldetoprintdeskcategory>().GetList(p => p.printSchemeId == printSchemeId);
        }
    }
}
