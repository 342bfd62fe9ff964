/*
 * Row type for ClassDataDto.departList: dptName with decimal quantity, price, amount and real
 * amount, and no logic.
 */
namespace FendaRo.Model
{
    public class ClassDeparts
    {
        public string dptName { get; set; }
        public decimal dptQuantity { get; set; }
        public decimal dptPrice { get; set; }
        public decimal dptAmount { get; set; }
        public decimal dptRealAmount { get; set; }
    }
}
