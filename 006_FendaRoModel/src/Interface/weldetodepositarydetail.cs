/*
 * Records one deposit detail line tied to an order: the user, store, food and spec, quantity,
 * order date, system user id and source unit. Only id and orderId are non-nullable, so every other
 * field may be null and readers must check it before use.
 */
using SqlSugar;
using System;

namespace FendaRo.Model.Interface
{
  public  class weldetodepositarydetail
    {

        public weldetodepositarydetail()
        { 
            
        }
        public Int64 id { get; set; }

        public Int64 orderId { get; set; }
        public Int64? userId { get; set; }
        public Int32? storeId { get; set; }
        public Int64? foodId { get; set; }
        public Int64? foodSpecId { get; set; }
        public Decimal? quantity { get; set; }
        public DateTime? orderDate { get; set; }
        public Int32? sysUserId { get; set; }
        /// <summary>
        /// 来源单位Id 无来源为0
        /// </summary>
        public Int64? sourceId { get; set; }

    }
}
