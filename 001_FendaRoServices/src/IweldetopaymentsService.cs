using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    /// <summary>
    /// Payment method contract. Reads can go by the whole list, by number or by id.
    /// </summary>
    public interface IweldetopaymentsService
    {
        /// <summary>
        /// A single update method takes the whole payment record.
        /// </summary>
        bool UpdDataInfo(weldetopayments sysPayment);
        /// <summary>
        /// Returns every payment record with no filter.
        /// </summary>
        List<weldetopayments> SelectDataAll();

        /// <summary>
        /// 根据支付编号来获取支付信息
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        weldetopayments SelectDataByNumber(string number);
        /// <summary>
        /// 根据支付ID来获取支付信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        weldetopayments SelectDataById(int id);
    }
}
