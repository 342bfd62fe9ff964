using FendaRo.Model;

namespace FendaRo.App
{
    /// <summary>
    /// Mobile pay of a checkout payment (PaymentUtil.SetPaymentMobile, mobilePayType 1): the
    /// scan-and-poll dialog of frmXyxPay, whose designer already names itself frmMobilePay.
    /// OK means the payment went through; payment code and response are set on the payment.
    /// </summary>
    public class frmMobilePay : frmXyxPay
    {
        public frmMobilePay(weldetofoodorderpayment orderpayment) : base(orderpayment)
        {
            Text = "移动支付";
        }
    }
}
