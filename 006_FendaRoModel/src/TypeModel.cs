/*
 * A name paired with decimal quantity and amount, both zero by default.
 */
namespace FendaRo.Model
{
    public class TypeModel
    {
        public string name { get; set; }
        public decimal quantity { get; set; }
        public decimal amount { get; set; }
    }
}
