/*
 * Row type for ClassDataDto.Consumption: a classId, paymentId and payMentName, plus payCount and
 * Amount.
 */
namespace FendaRo.Model
{
    public class Consumption
    {
        public long classId { get; set; }
        public int paymentId { get; set; }
        public string payMentName { get; set; }
        public int payCount { get; set; }
        public decimal Amount { get; set; }
    }
}
