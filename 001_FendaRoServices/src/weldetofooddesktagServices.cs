/*
 * Keeps a change marker for each dining table (deskId) so callers can ask which tables changed
 * after a marker they last saw. UpdateDeskTag stamps a table with a new Yitter id as its
 * modifyTime. QueryAsync and QueryDeskIdsAsync then return rows whose modifyTime is greater than
 * the caller's lastId. Writes go through Change<weldetofooddesktag>() or the inherited
 * Repository, and each call stands alone.
 */
using FendaRo.Repository;
using FendaRo.Model;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Library;
using Yitter.IdGenerator;

namespace FendaRo.Services 
{ 
    public  class weldetofooddesktagServices : Repository<weldetofooddesktag>,IweldetofooddesktagServices
    {
        /// <summary>
        /// 新增餐桌标签表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertAsync(weldetofooddesktag entity)
        {
            return Change<weldetofooddesktag>().Insert(entity) ;
        }

        /// <summary>
        /// 修改deskid的时间
        /// </summary>
        /// <param name="deskId"></param>
        /// <returns></returns>
        public bool UpdateDeskTag(long deskId)
        {
            weldetofooddesktag entity = new weldetofooddesktag();
            entity.deskId = deskId;
            // YitIdHelper.NextId() gives a time-ordered 64-bit id, so a later stamp is larger than
            // an earlier one; the "greater than lastId" queries depend on this.
            entity.modifyTime = YitIdHelper.NextId();
            var list = new List<weldetofooddesktag>();
            list.Add(entity);
            // The entity is wrapped in a one-element list because the insert-or-update call takes
            // a list; only deskId and modifyTime are set on it.
            return Change<weldetofooddesktag>().InsertOrUpdate(list);
        }
        /// <summary>
        /// 批量新增或更新餐桌标签表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(List<weldetofooddesktag> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 更新餐桌标签表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(weldetofooddesktag entity)
        {
            // Matches on deskId, not on id, and writes only modifyTime, so every row for that
            // table gets the caller's value.
            return Change<weldetofooddesktag>().Update(a => new weldetofooddesktag()
            {
                modifyTime= entity.modifyTime
            }, a => a.deskId == entity.deskId);
        }

        /// <summary>
        /// 批量更新餐桌标签表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool UpdateAsync(List<weldetofooddesktag>entity)
        {
            // Starts as true, so an empty list returns true; each item is a separate update keyed
            // by deskId that writes only modifyTime.
            var flag = true;
            foreach(var item in entity)
            {
                flag &= Change<weldetofooddesktag>().Update(a => new weldetofooddesktag()
                {
                    modifyTime = item.modifyTime
                }, a => a.deskId == item.deskId);
            }

            return flag;
        }

        /// <summary>
        /// 单个删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetofooddesktag>().DeleteById(id);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids">一个或者多个主键的数组</param>
        /// <returns></returns>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // Starts as true, so an empty array returns true; each id is removed by its own
            // DeleteById call.
            bool flag = true;
            foreach (var id in ids)
            {
                flag &= Change<weldetofooddesktag>().DeleteById(id);
            }
            return flag;
        }



        /// <summary>
        /// 取缓存
        /// </summary>
        /// <returns></returns>
        public List<weldetofooddesktag> GetCaChe()
        {
            // Returns every marker row with no filter or ordering.
            return base.GetList();
        }

        /// <summary>
        /// 查指定时间后的数据
        /// </summary>
        /// <param name="lastId">时间标记</param>
        /// <returns></returns>
        public List<weldetofooddesktag> QueryAsync(long lastId)
        {
            List<weldetofooddesktag> list = new List<weldetofooddesktag>();
            var whereLambda = Expressionable.Create<weldetofooddesktag>();
            // A lastId of 0 or below returns every row; a positive lastId returns only rows
            // stamped after it, sorted by deskId. For example, rows stamped 100 and 250 with
            // lastId 150 return only the 250 row.
            if (lastId > 0)
            {
                whereLambda = whereLambda.And(a => a.modifyTime > lastId);
            }
            list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.deskId).ToList();
            return list;
        }

        /// <summary>
        /// 查指定时间后的数据
        /// </summary>
        /// <param name="lastId">时间标记</param>
        /// <returns></returns>
        public List<long> QueryDeskIdsAsync(long lastId)
        {
            List<weldetofooddesktag> list = new List<weldetofooddesktag>();
            var whereLambda = Expressionable.Create<weldetofooddesktag>();
            // Unlike QueryAsync, this filter is always applied, so a lastId of 0 keeps only rows
            // whose modifyTime is positive.
            whereLambda = whereLambda.And(a => a.modifyTime > lastId);
          
            list = AsQueryable().WhereIF(true, whereLambda.ToExpression()).OrderBy(a => a.deskId).ToList();
            // Takes each row's deskId, so the list holds the changed tables' ids ordered by
            // deskId.
            return list.Select(p => p.deskId).ToList();
        }
    }
}
