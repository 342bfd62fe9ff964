using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SqlSugar;
using FendaRo.Model;
using FendaRo.Repository;
namespace FendaRo.Services
{
    public class weldetoprintbilltypeServices:Repository<weldetoprintbilltype>, IweldetoprintbilltypeServices
    {
        #region 实现接口基本方法

        /// <summary>
        /// 新增打印业务类型
        /// </summary>
        public bool InsertAsync(weldetoprintbilltype entity)
        {
            return Change<weldetoprintbilltype>().Insert(entity);
        }

        public bool InsertOrUpdate(List<weldetoprintbilltype> entity)
        {
            return base.InsertOrUpdate(entity);
        }

        /// <summary>
        /// 根据模型更新打印业务类型
        /// </summary>
        public bool UpdateAsync(weldetoprintbilltype entity)
        {
            // Only name is written. An id that matches no row updates nothing.
            return Change<weldetoprintbilltype>().Update(a => new weldetoprintbilltype
            {
                name = entity.name,
            }, a => a.id == entity.id);
        }

        /// <summary>
        /// 根据模型数据更新打印业务类型集
        /// </summary>
        public bool UpdateAsync(List<weldetoprintbilltype> entity)
        {
            // The result is false if any update fails, and an empty list returns true.
            bool result = true;

            foreach (var item in entity)
                result &= Change<weldetoprintbilltype>().Update(a => new weldetoprintbilltype
                {
                    name = item.name
                }, a => a.id == item.id);

            return result;
        }

        /// <summary>
        /// 单条数据删除
        /// </summary>
        public bool DeleteByIdAsync(long id)
        {
            return Change<weldetoprintbilltype>().DeleteById(id);
        }


        /// <summary>
        /// 批量数据删除
        /// </summary>
        public bool DeleteByIdsAsync(int[] ids)
        {
            // The result is false if any delete fails, and an empty array returns true.
            bool result = true;

            foreach (var id in ids)
                result &= Change<weldetoprintbilltype>().DeleteById(id);

            return result;
        }

        /// <summary>
        /// 读取缓存列表
        /// </summary>
        public List<weldetoprintbilltype> GetCaChe()
        {

            return GetList();
        }

       
        /// <summary>
        /// 查询全部打印业务类型
        /// </summary>
        public List<weldetoprintbilltype> QueryAsync(long typeId)
        {
            // typeId is not used. Every row with an id above zero comes back in ascending id
            // order.
            return AsQueryable().Where(p=> p.id> 0).OrderBy(a => a.id, OrderByType.Asc).ToList();
        }

        #endregion

        /// <summary>
        /// 指定列查询
        /// </summary>
        public weldetoprintbilltype SelectByType(int type)
        {
            // The parameter is compared with the primary key id, not with tagId.
            return Change<weldetoprintbilltype>().GetSingle(a => a.id == type);
        }
    }
}
