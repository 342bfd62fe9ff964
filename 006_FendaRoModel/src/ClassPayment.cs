/*
 * Row type for ClassDataDto.payments: payName, an int payCount and three decimal amounts, none of
 * them computed here.
 */
namespace FendaRo.Model
{
    public class ClassPayment
    {
        public string payName { get; set; }
        public decimal posAmount { get; set; }
        public int payCount { get; set; }
        public decimal depAmount { get; set; }
        public decimal allAmount { get; set; }
    }
}
