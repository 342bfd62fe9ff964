namespace FendaRo.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using FendaRo.Model;
    using SqlSugar;
    using FendaRo.Repository;

    /// <summary>
    /// Member grade levels per store. Deletion here is soft: rows keep existing with isDelete set,
    /// and the list queries filter them out.
    /// </summary>
    public class weldetousergradeServices : Repository<weldetousergrade>, IweldetousergradeServices
    {
        /// <summary>
        /// [审核通过，插入数据到正式的表]：拷贝数据到正式表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetousergrade entity)
        {
            return base.Change<weldetousergrade>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetousergrade> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetousergrade entity)
        {
            // Every listed column is overwritten from the entity, so a caller must pass a fully
            // populated grade, not just changed fields. id is matched, never written.
            return base.Change<weldetousergrade>().Update(a => new weldetousergrade()
            {
                storeId=entity.storeId,
                corpId=entity.corpId,
                title=entity.title,
                isDefault=entity.isDefault,
                isOpenUpgrade=entity.isOpenUpgrade,
                developNum=entity.developNum,    
                expenditureMoney=entity.expenditureMoney,
                rechargeAmount=entity.rechargeAmount,    
                prioritySortId=entity.prioritySortId,    
                isDelete=entity.isDelete,    
                createTime=entity.createTime}, a => a.id == entity.id);
        }
        /// <summary>
        /// [审核通过，更新数据到正式的表]：拷贝数据到正式表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetousergrade> entity)
        {
            // bl is false if any update fails; earlier failures are kept. An empty
            // list returns true.
            bool bl = true;
            foreach(weldetousergrade item in entity){
               bl&=base.Change<weldetousergrade>().Update(a => new weldetousergrade()
            {
                storeId=item.storeId,
                corpId=item.corpId,
                title=item.title,
                isDefault=item.isDefault,
                isOpenUpgrade=item.isOpenUpgrade,
                developNum=item.developNum,    
                expenditureMoney=item.expenditureMoney,
                rechargeAmount=item.rechargeAmount,    
                prioritySortId=item.prioritySortId,    
                isDelete=item.isDelete,    
                createTime=item.createTime}, a => a.id == item.id);
            }
            return bl;

          
        }

        /// <summary>
        /// [审核通过后的数据，从正式表里面删除]：根据数据ID，从正式的表里面删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            // Soft delete: the row stays and only isDelete becomes true, so ids remain taken and
            // lookups by id still find it.
            return base.Change<weldetousergrade>().Update(a => new weldetousergrade() { isDelete = true }, a => a.id == id);
        }

        /// <summary>
        /// [批量删除正式的表数据]：后台可能需要批量删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // As with the batch update, the result is false if any update fails; an empty array
            // returns true.
            bool bl = true;
            foreach (int id in ids)
            {
                bl &= base.Change<weldetousergrade>().Update(a => new weldetousergrade() { isDelete = true }, a => a.id == id);
            }
            return bl;
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        public List<weldetousergrade> GetCaChe()
        {
            return GetList();
        }

        /// <summary>
        /// 根据前端查询到的数据进行数据查询
        /// </summary>
        /// <param name="corpId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetousergrade> SelectByCorpId(int corpId, int storeId)
        {
            // Deleted grades are excluded; ordering by id gives a stable list order.
            return GetList(a => a.corpId == corpId && a.storeId == storeId && a.isDelete == false).OrderBy(a => a.id).ToList();
        }
        /// <summary>
        /// 分页查询列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetousergrade> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetousergrade> list = new List<weldetousergrade>();

            // sName is not used; the only filter applied is the soft-delete flag.
            var query = Expressionable.Create<weldetousergrade>();
            query = query.And(a => a.isDelete == false);

            if (pageIndex >= 1 && pageSize > 0)
            {
                // ToPageList fetches the page and fills count with the total matching rows; the
                // rows are sorted by id before the page is cut, so page contents follow id order
                // across the whole result. Example: pageIndex 2, pageSize 10 returns rows 11
                // to 20.
                list = AsQueryable()
                 .WhereIF(true, query.ToExpression())
                 .OrderBy(a => a.id, OrderByType.Asc).ToPageList((int)pageIndex, (int)pageSize, ref count);
            }
            else
            {
                // Without a valid page (pageIndex below 1, or pageSize 0 or null), every
                // non-deleted row is returned and count is left unchanged.
                list = AsQueryable()
                 .WhereIF(true, query.ToExpression())
                .OrderBy(a => a.id, OrderByType.Asc)
             .ToList();

            }

            return list;
        }

        /// <summary>
        /// 前端查询单圈列表
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetousergrade> QueryAsync(long typeId,int storeId)
        {
            List<weldetousergrade> list = new List<weldetousergrade>();
            var exp = Expressionable.Create<weldetousergrade>();
            // id > 0 keeps out rows with a zero or negative id; the store filter is always
            // applied.
            exp = exp.And(a => a.isDelete == false && a.id > 0 && a.storeId == storeId);
            // typeId 0 or below means no single-grade filter, so all grades of the store come
            // back.
            if (typeId > 0)
            {
                exp = exp.And(a => a.id == typeId);
            }
            list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }
    }
}
