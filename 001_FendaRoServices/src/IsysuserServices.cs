using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    /// <summary>
    /// Contract for back-office staff accounts.
    /// </summary>
    public interface IsysuserServices
    {
        #region 增删改查
        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool InsertAsync(sysuser entity);
        /// <summary>
        /// 存在更新/不存在插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool InsertOrUpdate(List<sysuser> entity);
        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool UpdateAsync(sysuser entity);
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool UpdateAsync(List<sysuser> entity);
        /// <summary>
        /// 根据id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool DeleteByIdAsync(long id);
        /// <summary>
        /// 根据Ids批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        bool DeleteByIdsAsync(int[] ids);

        #endregion
        #region 查询

        /// <summary>
        /// 查询全部缓存处理
        /// </summary>
        /// <returns></returns>
        List<sysuser> GetCaChe();
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="count">总条数</param>
        /// <param name="pageIndex">当前第几页</param>
        /// <param name="pageSize">每页多少条</param>
        /// <param name="sName">搜索字符</param>
        /// <returns></returns>
        List<sysuser> QueryPageAsync(ref int count, int? pageIndex, int? pageSize, string sName);
        /// <summary>
        /// Takes a name, a password and an admin password, and returns the matching staff account.
        /// </summary>
        sysuser QueryByNameAsync(string name, string pwd, string adminPwd);
        #endregion
    }
}
