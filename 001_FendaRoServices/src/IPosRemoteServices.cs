using FendaRo.Model;
using FendaRo.Model.UI;

namespace FendaRo.Services
{
    /// <summary>
    /// 接口
    /// </summary>
    public interface IPosRemoteServices
    {
        /// <summary>
        /// 登录获取令牌
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        sysuser GetJwtToken(string userName, string password,ref LoginData data );
    }
}
