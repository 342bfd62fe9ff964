/// <summary>
/// 内部方法传递参数的类型
/// </summary>
namespace FendaRo.Model.FromBody
{
    /// <summary>
    /// Passes an order id as a string together with the amount paid against it.
    /// </summary>
    public class OrderPaymentPost
    {
        public string orderId { get; set; }
        public decimal payAmount { get; set; }
    }
}
