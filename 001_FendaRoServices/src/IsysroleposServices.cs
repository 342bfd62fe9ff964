using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    /// <summary>
    /// Contract for role-to-position links. It offers no delete, so links can only be inserted or
    /// updated.
    /// </summary>
    public interface IsysroleposServices
    {
        #region 增删改查
        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool InsertAsync(sysrolepos entity);
        /// <summary>
        /// 存在更新/不存在插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool InsertOrUpdate(List<sysrolepos> entity);
        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool UpdateAsync(sysrolepos entity);
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool UpdateAsync(List<sysrolepos> entity);

        #endregion
        #region 查询
        /// <summary>
        /// 查询全部缓存处理
        /// </summary>
        /// <returns></returns>
        List<sysrolepos> GetCaChe();
        #endregion
    }
}
