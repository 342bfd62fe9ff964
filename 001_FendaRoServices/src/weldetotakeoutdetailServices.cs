/*
 * Loads the takeout delivery record for one order and fills its display fields: a formatted
 * delivery time, a combined phone string, a remark taken from caution and a creation-time string.
 */
using FendaRo.Repository;
using FendaRo.Model;
using System;
using SqlSugar;
using FendaRo.Library;

namespace FendaRo.Services 
{ 
    public  class weldetotakeoutdetailServices : Repository<weldetotakeoutdetail>
    {
        /// <summary>
        /// 根据订单ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public weldetotakeoutdetail QueryById(long id)
        {
            var modet = Change<weldetotakeoutdetail>().GetSingle(a => a.orderId == id);
            if (modet == null)
            {
                return null;
            }
            // A deliveryTime of 0 shows "立即送达"; any other value is passed as text to
            // CommFunc.ToDateTime and shown as month-day hour:minute, for example "03-07 18:30".
            modet.deliveryTimeStr = modet.deliveryTime == 0 ? "立即送达" : CommFunc.ToDateTime(modet.deliveryTime.ToString()).ToString("MM-dd HH:mm");
            if (!string.IsNullOrEmpty(modet.backupRecipientPhone))
            {
                // When there is a backup number, both numbers end up comma-separated in
                // recipientPhone, for example "A,B"; otherwise the original number is kept.
                modet.recipientPhone = modet.recipientPhone + "," + modet.backupRecipientPhone;
            }
            // remark is overwritten with caution after surrounding whitespace is trimmed.
            modet.remark = (modet.caution ?? string.Empty).Trim();
            // ctimeStr uses the parameterless ToString of the converted value, so its layout
            // follows the current culture.
            modet.ctimeStr = CommFunc.ToDateTime(modet.ctime.ToString()).ToString();
            return modet;
        }
    }
}
