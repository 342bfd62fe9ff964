/*
 * Records a quantity of one food spec held for a user at a store, with its creation time. The food
 * name, spec name and the member's name and phone are carried alongside for display.
 */
using System;

namespace FendaRo.Model.FromBody
{
  public  class weldetodepositary
    {
        public long id { get; set; }
        public long userId { get; set; }
        public int storeId { get; set; }
        public long foodId { get; set; }
        public long foodSpecId { get; set; }
        /// <summary>
        /// This is a decimal, so fractional quantities can be held.
        /// </summary>
        public decimal quantity { get; set; }

        public DateTime createTime { get; set; }
        public string name { get; set; }
        public string specName { get; set; }

        public string memberName { get; set; }
        public string memberPhone { get; set; }
    }
}
