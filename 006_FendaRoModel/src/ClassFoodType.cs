/*
 * Row type for ClassDataDto.foodTypes: typeName with decimal quantity, price, amount and real
 * amount.
 */
namespace FendaRo.Model
{
    public class ClassFoodType
    {
        public string typeName { get; set; }
        public decimal typeQuantity { get; set; }
        public decimal typePrice { get; set; }
        public decimal typeAmount { get; set; }
        public decimal typeRealAmount { get; set; }
    }
}
