/*
 * Inserts, updates and reads department rows through the generic repository base. UpdDataInfo
 * changes only number, name and isDelete on the row with the given id. The read methods return all
 * rows, the first row with a given number, or the single row with a given id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetodeparment表数据操作层服务接口实现
    /// </summary>
    public class weldetodepartmentService : Repository<weldetodepartment>, IweldetodepartmentService
    {
        #region 添加
        /// <summary>
        /// Runs synchronously despite its name and returns the repository's insert result.
        /// </summary>
        public bool InsertAsync(weldetodepartment entity)
        {
            return Change<weldetodepartment>().Insert(entity);
        }
        public bool UpdDataInfo(weldetodepartment sysPayment)
        {
            //主键Id更新部门数据信息（部门编码，部门名称，是否删除{0:正常，1删除}）
            var result = Update(a => new weldetodepartment
            {
                number = sysPayment.number,
                name = sysPayment.name,
                isDelete = sysPayment.isDelete
            }, a => a.id ==sysPayment.id);
            return result;
        }

        public List<weldetodepartment> SelectDataAll()
        {
            var list = new List<weldetodepartment>();
            var wheres = Expressionable.Create<weldetodepartment>();
            // The id > 0 condition leaves out rows with an id of 0 or below. WhereIF(true) always
            // applies it, and the result is ordered by id.
            wheres = wheres.And(f => f.id > 0);
            list = AsQueryable().WhereIF(true, wheres.ToExpression()).OrderBy(a => a.id).ToList();
            return list;
        }

        public weldetodepartment SelectDataByNumber(string number)
        {
            // GetFirst returns one row even if several share the same number.
            var data = GetFirst(a => a.number == number);
            return data;
        }

        public weldetodepartment SelectDataById(int id)
        {
            // Uses GetSingle rather than GetFirst, so the lookup expects at most one row per id.
            var data = GetSingle(a => a.id == id);
            return data;
        }
        #endregion

        #region 删除
        #endregion

        #region 缓存
        #endregion

        #region 查询
        #endregion

    }
}
