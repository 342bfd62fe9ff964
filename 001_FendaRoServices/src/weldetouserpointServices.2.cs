namespace FendaRo.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using FendaRo.Model;
    using SqlSugar;
    using FendaRo.Repository;
    using FendaRo.Library;
    using static FendaRo.Library.GlobalEnumVars;
    using Yitter.IdGenerator;

    /// <summary>
    /// Point records for members. Unlike grades, deletion here removes the row.
    /// </summary>
    public class weldetouserpointServices : Repository<weldetouserpoint>, IweldetouserpointServices
    {
        /// <summary>
        /// [审核通过，插入数据到正式的表]：拷贝数据到正式表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetouserpoint entity)
        {
            return base.Change<weldetouserpoint>().Insert(entity);
        }

        /// <summary>
        /// 批量插入或更新数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetouserpoint> entity)
        {
            return base.InsertOrUpdate(entity);
        }
        public bool UpdateAsync(weldetouserpoint entity)
        {
            // Overwrites every listed column, including balance, from the given record.
            return base.Change<weldetouserpoint>().Update(a => new weldetouserpoint()
            {
                id=entity.id,    
                userId=entity.userId,    
                corpId=entity.corpId,    
                storeId=entity.storeId,    
                type=entity.type,    
                num=entity.num,
                balance=entity.balance,    
                remarks=entity.remarks,    
                createTime=entity.createTime}, a => a.id == entity.id);
        }
        /// <summary>
        /// [审核通过，更新数据到正式的表]：拷贝数据到正式表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetouserpoint> entity)
        {
            // bl is false if any update fails; an empty list returns true.
            bool bl = true;
            foreach(weldetouserpoint item in entity){
               bl&=base.Change<weldetouserpoint>().Update(a => new weldetouserpoint()
            {
                id=item.id,    
                userId=item.userId,    
                corpId=item.corpId,    
                storeId=item.storeId,    
                type=item.type,    
                num=item.num,
                balance=item.balance,
                remarks = item.remarks,    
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
            // Hard delete: the record is removed, not flagged.
            return base.Change<weldetouserpoint>().DeleteById(id);
        }

        /// <summary>
        /// [批量删除正式的表数据]：后台可能需要批量删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any delete fails; an empty array returns true.
            bool bl = true;
            foreach (int id in ids)
            {
                bl &= base.Change<weldetouserpoint>().DeleteById(id);
            }
            return bl;
        }

        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        public List<weldetouserpoint> GetCaChe()
        {
            return GetList();
        }

        /// <summary>
        /// 根据前端查询到的数据进行数据查询
        /// </summary>
        /// <param name="corpId"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public List<weldetouserpoint> SelectByCorpId(int corpId, int storeId)
        {
            // No deletion filter applies, since point rows are removed outright.
            return GetList(a => a.corpId == corpId && a.storeId == storeId).OrderBy(a => a.id).ToList();
        }
        /// <summary>
        /// 分页查询列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public List<weldetouserpoint> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName)
        {
            List<weldetouserpoint> list = new List<weldetouserpoint>();
            // The expression has no conditions, so both branches cover the whole table; sName is
            // not used.
            var query = Expressionable.Create<weldetouserpoint>();

            if (pageIndex >= 1 && pageSize > 0)
            {
                // count receives the total row count; the rows are sorted by id before the page is
                // cut.
                list = AsQueryable()
                 .WhereIF(true, query.ToExpression())
                 .OrderBy(a => a.id, OrderByType.Asc).ToPageList((int)pageIndex, (int)pageSize, ref count);
            }
            else
            {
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
        /// <returns></returns>
        public List<weldetouserpoint> QueryAsync(long typeId)
        {
            List<weldetouserpoint> list = new List<weldetouserpoint>();
            var exp = Expressionable.Create<weldetouserpoint>();
            // typeId 0 or below returns every point record.
            if (typeId > 0)
            {
                exp = exp.And(a => a.id == typeId);
            }
            list = AsQueryable().WhereIF(true, exp.ToExpression()).OrderBy(a => a.id, OrderByType.Asc).ToList();
            return list;
        }

    }
}
