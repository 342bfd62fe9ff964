namespace FendaRo.Model
{
    /// <summary>
    /// Which order to print and on which printer.
    /// </summary>
    public class PrintBillModel
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long orderId { get; set; }
        /// <summary>
        /// 打印机ID
        /// </summary>
        public int printerId { get; set; }
    }
}
