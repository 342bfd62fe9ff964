using FendaRo.Model;
using System.Collections.Generic;


namespace FendaRo.Services
{
    /// <summary>
    /// weldetodepartment接口
    /// </summary>
    public interface IweldetodepartmentService
    {
        /// <summary>
        /// Saves changes to an existing department and reports whether it succeeded.
        /// </summary>
        bool UpdDataInfo(weldetodepartment sysPayment);
        /// <summary>
        /// 查询所有的部门
        /// </summary>
        /// <returns></returns>
        List<weldetodepartment> SelectDataAll();

        /// <summary>
        /// 根据部门编号查询
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        weldetodepartment SelectDataByNumber(string number);

        /// <summary>
        /// Looks up one department by its numeric key, unlike the lookup by department number
        /// above.
        /// </summary>
        weldetodepartment SelectDataById(int id);
    }
}
