/*
 * One food spec, with its foodSpecId, specName, posPrice and vipPrice, all plain values.
 */
namespace FendaRo.Model
{
    public class FoodSpecModel
    {
        public long foodSpecId { get; set; }
        public string specName { get; set; }
        public decimal posPrice { get; set; }
        public decimal vipPrice { get; set; }
    }
}
