using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodpack
    /// </summary>
    public  class weldetofoodpackServices : Repository<weldetofoodpack>,IweldetofoodpackServices
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodpack entity)
        {
            // Inserts one set meal as given.
            return Change<weldetofoodpack>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodpack> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodpack entity)
        {
            // Writes these nine columns by id. isDelete and sort are not touched.
            return Change<weldetofoodpack>().Update(a => new weldetofoodpack() {foodId = entity.foodId ,corpId= entity.corpId,storeId = entity.storeId,name= entity.name,selectType = entity.selectType,plateType= entity.plateType,quantityStar = entity.quantityStar,quantityEnd= entity.quantityEnd,isSelectSame = entity.isSelectSame}, a => a.id == entity.id);
        }

        /// <summary>
        /// Updates are issued one per item. The result is false if any update fails, and it is true
        /// for an empty list.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodpack> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetofoodpack>().Update(a => new weldetofoodpack() {foodId = item.foodId ,corpId= item.corpId,storeId = item.storeId,name= item.name,selectType = item.selectType,plateType= item.plateType,quantityStar = item.quantityStar,quantityEnd= item.quantityEnd,isSelectSame = item.isSelectSame},a => a.id == item.id);
            }
            return result;
        }

       /// <summary>
       /// 删除
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Soft delete of the set meal only. Its component rows are not flagged here.
            return Change<weldetofoodpack>().Update(a => new FendaRo.Model.weldetofoodpack() {isDelete = true}, a => a.id == id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Flags each id in turn. The result is false if any update fails, and it is true for an
            // empty array.
            var result = true;
            foreach (var id in ids)
            {
                result &= Change<weldetofoodpack>().Update(a => new FendaRo.Model.weldetofoodpack() {isDelete = true}, a => a.id == id);
            }
            return result;
        }
        public List<weldetofoodpack> GetCaChe()
        {
            return base.GetList();
        }
        public List<weldetofoodpack> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var list = new List<weldetofoodpack>();

            var whereExpression = SqlSugar.Expressionable.Create<weldetofoodpack>();
            // Soft-deleted set meals are always excluded.
            whereExpression = whereExpression.And(a => a.isDelete == false);
            // A null or empty sName applies no name filter. Otherwise the name must contain sName
            // as a substring.
            if (!string.IsNullOrEmpty(sName))
            {
                whereExpression = whereExpression.And(a => a.name.Contains(sName));
            }

            // Paging is used only for pageIndex 1 or more and a positive pageSize. In that branch
            // the ordering by name is applied in the query before the page is taken.
            if (pageIndex >= 1 && pageSize > 0)
            {
                list = AsQueryable().WhereIF(true, whereExpression.ToExpression())
                    .OrderBy(a => a.name, SqlSugar.OrderByType.Asc)
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count);
            }
            else
            {
                list = AsQueryable().WhereIF(true, whereExpression.ToExpression())
                    .OrderBy(a => a.name, SqlSugar.OrderByType.Asc)
                    .ToList();
            }

            return list;
        }

        /// <summary>
        /// Returns the active set meals for one food, in ascending sort order.
        /// </summary>
        public List<weldetofoodpack> GetListByFoodId(long id)
        {
            var list = AsQueryable();

            return list.Where(p => p.foodId == id && p.isDelete == false)
                .OrderBy(a => a.sort, OrderByType.Asc)
                .ToList();
        }
    }
}
