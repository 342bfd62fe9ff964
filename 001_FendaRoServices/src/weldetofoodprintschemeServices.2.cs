/*
 * Reads and writes the rows that link a foodId, with a foodSpecId, to a printSchemeId, through the
 * inherited SqlSugar-based repository. Single-row writes go straight to the repository. List
 * updates and id-array deletes run one statement per item and fold the results into one flag. The
 * query methods start from an empty Expressionable predicate, which filters nothing unless a
 * condition is added, and sort by id.
 */
using FendaRo.Model;
using FendaRo.Repository;
using System.Collections.Generic;
using FendaRo.Library;
using System.Linq;
using SqlSugar;

namespace FendaRo.Services
{
    public class weldetofoodprintschemeServices : Repository<weldetofoodprintscheme>, IweldetofoodprintschemeServices
    {
        /// <summary>
        /// Passes the entity to the repository's Insert and returns its result flag.
        /// </summary>
        public bool InsertAsync(weldetofoodprintscheme entity)
        {
            return base.Change<weldetofoodprintscheme>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodprintscheme> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        public bool UpdateAsync(weldetofoodprintscheme entity)
        {
            // Only foodId, foodSpecId and printSchemeId are written, to the row whose id equals
            // entity.id; every other column keeps its stored value.
            return base.Change<weldetofoodprintscheme>().Update(a => new weldetofoodprintscheme()
            {
                foodId = entity.foodId,
                foodSpecId=entity.foodSpecId,
                printSchemeId=entity.printSchemeId
            }, a => a.id == entity.id);
        }
        /// <summary>
        /// Each item is updated separately. The result is false if any item's update fails, and an
        /// empty list returns true.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodprintscheme> entity)
        {
            var rflag = true;
            foreach (var item in entity)
            {
                // The &= operator evaluates both sides, so a failed update does not stop the loop;
                // later items are still written and the flag just stays false.
                rflag &= base.Change<weldetofoodprintscheme>().Update(a => new weldetofoodprintscheme()
                {
                    foodId = item.foodId,
                    foodSpecId = item.foodSpecId,
                    printSchemeId = item.printSchemeId
                }, a => a.id == item.id);
            }
            return rflag;
        }

        #region 删除实现
        public bool DeleteByIdAsync(long id)
        {
            return base.Change<weldetofoodprintscheme>().DeleteById(id);
        }

        /// <summary>
        /// Deletes one id at a time. The returned flag is false if any delete fails, and an empty
        /// array returns true.
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            var blag = true;
            foreach (var item in ids)
            {
                // Uses the same non-short-circuit fold as the list update, so every id is tried
                // even after an earlier delete fails.
                blag &= base.Change<weldetofoodprintscheme>().DeleteById(item);
            }
            return blag;
        }
        #endregion

        public List<weldetofoodprintscheme> GetCaChe()
        {
             // Reads the rows through the base GetList with no filter.
             return base.GetList();
        }


        public List<weldetofoodprintscheme> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetofoodprintscheme> rList = new List<weldetofoodprintscheme>();
            var predicate = Expressionable.Create<weldetofoodprintscheme>();
            // A null or non-positive pageIndex or pageSize makes this test false, so the whole
            // table comes back and count keeps the value the caller passed in. With pageIndex 2
            // and pageSize 10, ToPageList returns rows 11 to 20 by id and sets count to the total
            // number of rows.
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
        /// 根据菜品ID查询
        /// </summary>
        /// <param name="foodId"></param>
        /// <returns></returns>
        public List<weldetofoodprintscheme> QueryAsync(long foodId)
        {
            List<weldetofoodprintscheme> rList = new List<weldetofoodprintscheme>();
            var predicate = Expressionable.Create<weldetofoodprintscheme>();
            // A foodId of 0 or less adds no condition, so every row is returned, ordered by id.
            if (foodId>0)
            {
                predicate = predicate.And(m => m.foodId==foodId);
            }
            rList = base.AsQueryable().WhereIF(true, predicate.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return rList;
        }

        public List<weldetofoodprintscheme> SelectByPrintSchemeId(int printSchemeId)
        {
            // Returns every row whose printSchemeId matches, which may be an empty list.
            return base.Change<weldetofoodprintscheme>().GetList(p=>p.printSchemeId== printSchemeId);
        }
    }
}
