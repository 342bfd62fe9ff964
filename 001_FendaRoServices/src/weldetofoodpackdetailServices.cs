using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace FendaRo.Services
{
    /// <summary>
    /// weldetofoodpackdetail
    /// </summary>
    public  class weldetofoodpackdetailServices : Repository<weldetofoodpackdetail>,IweldetofoodpackdetailServices
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofoodpackdetail entity)
        {
            // Inserts one set-meal component row as given.
            return Change<weldetofoodpackdetail>().Insert(entity);
        }
        public bool InsertOrUpdate(List<weldetofoodpackdetail> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 修改 
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofoodpackdetail entity)
        {
            // Writes these ten columns by id. isDelete is not part of the update, so a
            // soft-deleted row stays deleted.
            return Change<weldetofoodpackdetail>().Update(a => new weldetofoodpackdetail() {corpId = entity.corpId ,storeId= entity.storeId,foodId = entity.foodId,foodSpecId= entity.foodSpecId,packId = entity.packId,quantity= entity.quantity,setPrice = entity.setPrice,addPrice= entity.addPrice,cutPrice = entity.cutPrice,sort= entity.sort}, a => a.id == entity.id);
        }

        /// <summary>
        /// Updates are issued one per item. The result is false if any update fails, and it is true
        /// for an empty list.
        /// </summary>
        public bool UpdateAsync(List<weldetofoodpackdetail> entity)
        {
            var result = true;
            foreach (var item in entity)
            {
                result &= Change<weldetofoodpackdetail>().Update(a => new weldetofoodpackdetail() {corpId = item.corpId ,storeId= item.storeId,foodId = item.foodId,foodSpecId= item.foodSpecId,packId = item.packId,quantity= item.quantity,setPrice = item.setPrice,addPrice= item.addPrice,cutPrice = item.cutPrice,sort= item.sort},a => a.id == item.id);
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
            // Soft delete: the row is kept and flagged isDelete = true, so queries that filter on
            // isDelete hide it.
            return Change<weldetofoodpackdetail>().Update(a => new FendaRo.Model.weldetofoodpackdetail() {isDelete = true}, a => a.id == id);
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
                result &= Change<weldetofoodpackdetail>().Update(a => new FendaRo.Model.weldetofoodpackdetail() {isDelete = true}, a => a.id == id);
            }
            return result;
        }
        public List<weldetofoodpackdetail> GetCaChe()
        {
            return base.GetList();
        }

        public List<weldetofoodpackdetail> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            var data = new List<weldetofoodpackdetail>();

            var whereExpression = SqlSugar.Expressionable.Create<weldetofoodpackdetail>();
            // Rows that have been soft-deleted are always excluded.
            whereExpression = whereExpression.And(a => a.isDelete == false);

            // Paging is used only when pageIndex is 1 or more and pageSize is positive. A null or
            // out-of-range value returns all rows and leaves count unchanged. For example, page 2
            // of size 10 returns rows 11 to 20 and sets count to the total.
            if (pageIndex >= 1 && pageSize > 0)
            {
                data = AsQueryable().WhereIF(true, whereExpression.ToExpression())
                    .ToPageList(pageIndex.Value, pageSize.Value, ref count).ToList();
            }
            else
            {
                data = AsQueryable().WhereIF(true, whereExpression.ToExpression())
                    .ToList();
            }

            return data;
        }
    }
}
