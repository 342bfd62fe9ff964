using FendaRo.Model;
using System.Collections.Generic;

namespace FendaRo.Services
{
    /// <summary>
    /// 菜品数据接口
    /// </summary>
    public interface ISignalDataServices
    {
        /// <summary>
        /// 获取菜品列表
        /// </summary>
        List<FoodInfoModel> GetFoodList(FoodReqModel entry);

    }
}
