/*
 * Maintains the link rows between desk categories and print schemes through the generic
 * repository. Updates write only deskCategoryId, printSchemeId and selectedFlag, matched by id.
 * The batch update and batch delete attempt every item and report true only if all of them
 * succeed. The queries return every row paged or unpaged, the rows of one print scheme, or the
 * whole table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetoprintdeskcategory表数据操作层服务接口实现
    /// </summary>
    public class weldetoprintdeskcategoryServices : Repository<weldetoprintdeskcategory>, IweldetoprintdeskcategoryServices
    {
       		#region 修改
		public bool InsertAsync(weldetoprintdeskcategory entity)
		{
            return Change<weldetoprintdeskcategory>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetoprintdeskcategory> entity)
        {
            // Hands the whole list to the base class's InsertOrUpdate.
            return base.InsertOrUpdate(entity);
		}
        public bool UpdateAsync(weldetoprintdeskcategory entity)
        {
            // The row is matched by entity.id, and only the three listed columns are changed.
            return Change<weldetoprintdeskcategory>().Update(a => new weldetoprintdeskcategory
            {
                deskCategoryId = entity.deskCategoryId,                //台位类型Id
                printSchemeId = entity.printSchemeId,                //打印方案Id
                selectedFlag = entity.selectedFlag                //套餐内菜品是否需要单独打印【0:允许打印1:不允许打印】
            }, p => p.id == entity.id);
        }
        public bool UpdateAsync(List<weldetoprintdeskcategory> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                // `&=` does not short-circuit, so every item is still updated after a failure. For
                // example, results true, false, true give false overall, with all three updates
                // attempted.
                result &= Change<weldetoprintdeskcategory>().Update(a => new weldetoprintdeskcategory
                {
                    deskCategoryId = item.deskCategoryId,                //台位类型Id
                    selectedFlag = item.selectedFlag,                //套餐内菜品是否需要单独打印【0:允许打印1:不允许打印】
                    printSchemeId = item.printSchemeId                //打印方案Id
                }, p => p.id == item.id);
            }
            return result;
        }
        #endregion

        #region 删除
        public bool DeleteByIdAsync(long id)
        {
            // The long id is cast to object before it is passed to DeleteById.
            return Change<weldetoprintdeskcategory>().DeleteById((object)id);
        }
        public bool DeleteByIdsAsync(int[] ids)
        {
            var result = true;
            foreach (int id in ids)
            {
                // Deletes one id per call. The combined result is false if any single delete
                // fails, yet every id is still attempted.
                result &= Change<weldetoprintdeskcategory>().DeleteById(id);
            }
            return result;
        }
        #endregion

        #region 缓存
        public List<weldetoprintdeskcategory> GetCaChe()
        {
            // Reads the whole table with GetList on every call.
            return GetList();
        }
        #endregion

        #region 查询
        /// <summary>
        /// The filter stays empty, so sName has no effect here and every row is returned ordered by
        /// id.
        /// </summary>
        public List<weldetoprintdeskcategory> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetoprintdeskcategory>();
            var wheres = Expressionable.Create<weldetoprintdeskcategory>();
            // Paging needs pageIndex ≥ 1 and pageSize > 0, and null values fail both tests. For
            // example, pageIndex 2 with pageSize 10 returns rows 11–20 and sets count to the
            // total. Otherwise all rows are returned and count is left unchanged.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.id).ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.id).ToList();
            }
            return list;
        }

        public List<weldetoprintdeskcategory> QueryAsync(long printSchemeId)
        {
            var list = new List<weldetoprintdeskcategory>();
            var wheres = Expressionable.Create<weldetoprintdeskcategory>();

            // A printSchemeId of 0 or below adds no condition, so all rows come back ordered by
            // id.
            if (printSchemeId > 0)
            {
                wheres = wheres.And(f => f.printSchemeId == printSchemeId);
            }

            list = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.id).ToList();

            return list;
        }


        public List<weldetoprintdeskcategory> SelectByPrintSchemeId(int printSchemeId)
        {
           // Unlike QueryAsync, this always filters by the id, even when it is 0.
           var data = Change<weldetoprintdeskcategory>().GetList(p => p.printSchemeId == printSchemeId);
            return data;
        }
        #endregion

    }
}
