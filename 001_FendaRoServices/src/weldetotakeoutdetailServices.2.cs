/*
 * Loads the takeout detail whose orderId equals the given id and fills its display fields: a
 * formatted delivery time, merged recipient phones, a trimmed remark and a creation time string.
 */
using FendaRo.Model;
using FendaRo.Repository;
using System;
using SqlSugar;
using Yitter.IdGenerator;
using Newtonsoft.Json;
using FendaRo.Library;

namespace FendaRo.Services
{
	/// <summary>
	/// 外卖表

	/// </summary>
	public class weldetotakeoutdetailServices : Repository<weldetotakeoutdetail>
 	{
		 

		public weldetotakeoutdetail QueryById(long id)
		{
			// The lookup is by orderId. When no row matches, null is returned.
			weldetotakeoutdetail data = Change<weldetotakeoutdetail>().GetSingle(a => a.orderId == id);
			if (data == null)
				return null;
			// A deliveryTime of 0 gets a fixed text instead of a date; other values are formatted
			// as month-day hour:minute.
			data.deliveryTimeStr = data.deliveryTime == 0 ? "立即送达" : CommFunc.ToDateTime(data.deliveryTime.ToString()).ToString("MM-dd HH:mm");
			if(!string.IsNullOrEmpty(data.backupRecipientPhone))
            {
				data.recipientPhone = data.recipientPhone + "," + data.backupRecipientPhone;
			}
			if (string.IsNullOrEmpty(data.caution))
				data.remark = "";
			else
				data.remark = data.caution.Trim();
			data.ctimeStr = CommFunc.ToDateTime(data.ctime.ToString()).ToString();
			return data;
		}

	}
}
