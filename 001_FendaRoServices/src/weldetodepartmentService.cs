/*
 * Handles department rows on the Repository base: insert, partial update by id, a full listing
 * ordered by id, and single lookups by number or by id. An update writes only number, name and
 * isDelete, so other columns keep their stored values.
 */
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services
{
    /// <summary>
    /// 部门管理
    /// </summary>
    public class weldetodepartmentService : Repository<weldetodepartment>, IweldetodepartmentService
    {
        public bool InsertAsync(weldetodepartment entity)
        {
            return Change<weldetodepartment>().Insert(entity);
        }
        /// <summary>
        /// 编辑部门数据
        /// </summary>
        /// <param name="sysPayment"></param>
        /// <returns></returns>
        public bool UpdDataInfo(weldetodepartment sysPayment)
        {
            // The first lambda lists the columns to set and the second selects the row by id.
            // Setting isDelete here is how a department is soft-deleted or restored.
            var result = Update(a => new weldetodepartment
            {
                number = sysPayment.number,
                name = sysPayment.name,
                isDelete = sysPayment.isDelete,
            }, a => a.id == sysPayment.id);
            return result;
        }
        /// <summary>
        /// 查询部门数据
        /// </summary>
        /// <returns></returns>
        public List<weldetodepartment> SelectDataAll()
        {
            List<weldetodepartment> list = new List<weldetodepartment>();
          var queryWhere = Expressionable.Create<weldetodepartment>();
            // The condition id > 0 drops rows with a zero or negative id. Rows flagged isDelete
            // are still returned.
            queryWhere = queryWhere.And(a => a.id > 0);
            list = AsQueryable().WhereIF(true, queryWhere.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }
        /// <summary>
        /// 根据编码查询部门数据
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public weldetodepartment SelectDataByNumber(string number)
        {
            // Matches on number alone and returns the first row found.
            var result = GetFirst(a => a.number == number);
            return result;
        }
        /// <summary>
        /// 根据Id查询部门数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public weldetodepartment SelectDataById(int id)
        {
            var result = GetSingle(a => a.id == id);
            return result;
        }
    }
}
