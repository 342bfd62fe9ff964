using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodordertask
    /// </summary>
    public  class weldetofoodordertaskServices : Repository<weldetofoodordertask>,IweldetofoodordertaskServices
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodordertask entity)
        {
            // Inserts one order flavour row as given.
            return Change<weldetofoodordertask>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodordertask> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodordertask entity)
        {
            // Only detailId, orderId, tasteId and price are written, on the row whose id matches
            // entity.id.
            return Change<weldetofoodordertask>().Update(a => new weldetofoodordertask() {detailId = entity.detailId ,orderId= entity.orderId,tasteId = entity.tasteId,price= entity.price}, a => a.id == entity.id);
        }

        /// <summary>
        /// Updates are issued one per item. The result is false if any update fails, and it is true
        /// for an empty list.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodordertask> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetofoodordertask>().Update(a => new weldetofoodordertask() {detailId = item.detailId ,orderId= item.orderId,tasteId = item.tasteId,price= item.price},a => a.id == item.id);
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
            return Change<weldetofoodordertask>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Hard delete per id. The result is false if any delete fails, and it is true for an
            // empty array.
            var result = true;
            foreach (var item in ids)
            {
                result &= Change<weldetofoodordertask>().DeleteById(item);
            }
            return result;
        }

        /// <summary>
        /// 根据条件查詢
        /// </summary>
        /// <returns></returns>
        public List<weldetofoodordertask> SelectByOrderId(List<long> orderIds)
        {
            var list = AsQueryable();
            // An empty orderIds list matches no rows.
            var result = list.Where(p => orderIds.Contains(p.orderId)).ToList();
            return result;
        }

        public List<weldetofoodordertask> GetCaChe()
        {
            return base.GetList();
        }
        public List<weldetofoodordertask> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var data = new List<weldetofoodordertask>();

            var whereExpression = SqlSugar.Expressionable.Create<weldetofoodordertask>();

            // The condition builder has no clauses, so every flavour row is returned, ordered by
            // id.
            data = AsQueryable().WhereIF(true, whereExpression.ToExpression())
                  .OrderBy(a => a.id, SqlSugar.OrderByType.Asc)
                  .ToList();

            return data;
        }
    }
}
