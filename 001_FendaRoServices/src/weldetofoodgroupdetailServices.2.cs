/*
 * Stores food group detail rows with insert, batch insert or update, and delete by id. Delete
 * removes the row by id instead of marking it, so it is gone from the table afterwards.
 */
using FendaRo.Model;
using System.Collections.Generic;
using System.Linq.Expressions;
using FendaRo.Repository;
using Yitter.IdGenerator;

namespace FendaRo.Services
{
    public class weldetofoodgroupdetailServices : Repository<weldetofoodgroupdetail>
    {
        /// <summary>
        /// 插入数据
        /// </summary>
        public bool InsertAsync(weldetofoodgroupdetail entity)
        {

            return Change<weldetofoodgroupdetail>().Insert(entity);
        }
        /// <summary>
        ///  批量添加
        /// </summary>
        public bool InsertOrUpdate(List<weldetofoodgroupdetail> entity)
        {

            return base.InsertOrUpdate(entity);
        }


        public bool DeleteByIdAsync(long id)
        {
            // DeleteById removes the row itself; no isDelete flag is set.
            var obj = this.Change<weldetofoodgroupdetail>().DeleteById(id);

            return obj;
        }

    }
}
