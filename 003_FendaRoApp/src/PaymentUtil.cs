/*
 * Static helpers used around checkout payment. SetPaymentMobile and SetRefundMobilePay branch on
 * the configured mobilePayType. Under type 0 they either pass straight through or show a notice.
 * Under type 1 they collect the payment through frmMobilePay or refund it through SxfPay.
 * GetCouponUsage and GetUserCouponPay first gather the coupons already attached to the order's
 * payments through GetCouponsFormPayments. They then pass them to a selection dialog and return
 * the choice, or null when the dialog is not confirmed.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class PaymentUtil
    {
        /// <summary>
        /// Returns true only when the payment counts as done. Under type 0 that happens only when
        /// sxfMno equals the fixed string compared below. Under type 1 it happens only when
        /// frmMobilePay closes with OK. Any other mobilePayType returns false without a prompt.
        /// </summary>
        public static bool SetPaymentMobile(weldetofoodorderpayment orderpayment)
        {
            switch (AppConstVars.systemsetup.mobilePayType)
            {                
                case 0:
                    if (AppConstVars.systemsetup.sxfMno=="8888")
                        return true;
                    else
                    Sunny.UI.UIMessageBox.Show("未绑定移动支付，请联系软件服务商开通。", "系统提示", Sunny.UI.UIStyle.Green);
                    return false;
                case 1:
                    frmMobilePay frm = new frmMobilePay(orderpayment);
                    DialogResult result = frm.ShowDialog();
                    frm.Dispose();
                    if (result == DialogResult.OK)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// retMsg is passed on by ref only under type 1. The type 0 paths and unknown types leave
        /// it unchanged.
        /// </summary>
        public static bool SetRefundMobilePay(OrderPaymentPost orderpayment, ref string retMsg)
        {
            switch (AppConstVars.systemsetup.mobilePayType)
            {                
                case 0:
                    if (AppConstVars.systemsetup.sxfMno == "8888")
                        return true;
                    else
                        Sunny.UI.UIMessageBox.Show("未绑定移动支付，请联系软件服务商开通。", "系统提示", Sunny.UI.UIStyle.Green);
                    return false;
                case 1:
                    SxfPay sxfpay = new SxfPay(AppConstVars.systemsetup);
                    // The refund id is the order id with a suffix added, so order 1024 is refunded
                    // as 1024Rt, while the plain 1024 goes in as the second argument.
                    string orderid = orderpayment.orderId.ToString() + "Rt";
                    return sxfpay.SetRefund(orderid, orderpayment.orderId.ToString(), orderpayment.payAmount, ref retMsg);
            }
            return false;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled. The form is disposed either way, because a
        /// form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        public static weldetofoodcouponuser GetCouponUsage(List<weldetofoodordering> orderingDetail, weldetouser member, List<weldetofoodorderpayment> orderpayments)
        {
            weldetofoodcouponuser foodcouponuser = null;
            List<weldetofoodcouponuser> payCoupons = GetCouponsFormPayments(orderpayments);
            frmCouponUsage frm = new frmCouponUsage(orderingDetail, member, payCoupons);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foodcouponuser = frm.foodcouponuser;
            }
            frm.Dispose();
            return foodcouponuser;
        }

        /// <summary>
        /// On OK this builds a payment whose payCode is the dialog's selected text and whose
        /// payAmount is its total coupon amount, and it overwrites payCoupons. On cancel it returns
        /// null and leaves the caller's list untouched.
        /// </summary>
        public static weldetofoodorderpayment GetUserCouponPay(List<weldetofoodordering> orderingDetail, weldetouser member, List<weldetofoodorderpayment> orderpayments,ref List<weldetofoodcouponuser> payCoupons)
        {
            weldetofoodorderpayment orderpayment = null;
            List<weldetofoodcouponuser> sendCoupons = GetCouponsFormPayments(orderpayments);
            frmCouponSel frm = new frmCouponSel(orderingDetail, member, sendCoupons); ;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                orderpayment = new weldetofoodorderpayment()
                {
                    payCode = frm.sSelectTxt,
                    payAmount = frm.allCouponAmount
                };
                payCoupons = frm.couponPays;                
            }
            frm.Dispose();
            return orderpayment;
        }

        /// <summary>
        /// Collects the couponList entries of payments whose paymentId is 7 and skips payments with
        /// no list. It returns null when no payment matches, but an empty list when matches exist
        /// and none carry coupons. orderpayments itself must not be null, because Where throws on a
        /// null source.
        /// </summary>
        public static List<weldetofoodcouponuser> GetCouponsFormPayments(List<weldetofoodorderpayment> orderpayments)
        {
            List<weldetofoodcouponuser> couponPayment = new List<weldetofoodcouponuser>();
            List<weldetofoodorderpayment> lsCouponPayment = orderpayments.Where(p=> p.paymentId==7).ToList();
            if (lsCouponPayment == null || lsCouponPayment.Count == 0) return null;
            foreach (weldetofoodorderpayment item in lsCouponPayment)
            {
                if (item.couponList == null) continue;
                couponPayment.AddRange(item.couponList);
            }
            return couponPayment;
        }
    }
}
