/*
 * Takes payments for one open order until they cover its total, then settles the order. The order
 * and its lines are loaded when the form loads, and every payment goes into an in-memory list.
 * Due, Paid and Left are recomputed from that list each time ShowAmounts refreshes the labels, the
 * grid, the default amount and the 结账 button. DoSettle spends coupons, member balance and credit
 * at the back office, marking each spent payment with status 1, then saves the order locally,
 * prints, and uploads in the background. LoginMember can attach a member during checkout, and it
 * reprices the order only while no payment has been taken.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Checkout (结账) of an open order. It shows the amount due and takes one or more payments
    /// with the store's payment methods: cash (the amount handed over, the change worked out),
    /// member balance (the member logs in here when the order has none), coupons (frmCouponSel for
    /// a member, frmCouponUsage by code), mobile pay (PaymentUtil; a scanned pay code passed in
    /// starts it at once) and the other methods for the amount typed. When the payments cover the
    /// amount due, 结账 spends the coupons and the member balance at the back office, settles the
    /// order (weldetofoodordermasterServices.SaveOrderData, which also frees the desk), prints the
    /// receipt, opens the cash drawer for cash and uploads the order; it closes with OK.
    /// </summary>
    public class frmSetBalance : UIForm
    {
        /// <summary>
        /// The paying member, or null for a walk-in guest. LoginMember sets it, and after a credit
        /// payment it is replaced by the back office's answer.
        /// </summary>
        private weldetouser member;
        private readonly long orderId;
        /// <summary>
        /// A pay code scanned before checkout, held as an empty string when there is none; the
        /// Shown handler and AddMobile test it by its length.
        /// </summary>
        private readonly string payCode;
        private weldetofoodorderingmaster master;
        private List<weldetofoodordering> detail;
        /// <summary>
        /// Payments taken so far. Paid sums their payAmount, and entries with status 1 are already
        /// spent and cannot be removed.
        /// </summary>
        private readonly List<weldetofoodorderpayment> payments = new List<weldetofoodorderpayment>();
        private readonly UILabel lblDue, lblPaid, lblLeft, lblChange, lblMember;
        private readonly UITextBox txtAmount;
        private readonly UIDataGridView gridPay;
        private readonly FlowLayoutPanel pnlPayments;
        private readonly UIButton btnSettle;

        public frmSetBalance(weldetouser member, long orderId, string payCode)
        {
            this.member = member;
            this.orderId = orderId;
            this.payCode = payCode ?? "";
            FormKit.Setup(this, "结账", 860, 560);
            var big = new Font("微软雅黑", 16F, FontStyle.Bold);
            lblDue = FormKit.Label(this, "", 20, 45, 260, 40);
            lblPaid = FormKit.Label(this, "", 20, 90, 260, 40);
            lblLeft = FormKit.Label(this, "", 20, 135, 260, 40);
            lblChange = FormKit.Label(this, "", 20, 180, 260, 40);
            foreach (var lbl in new[] { lblDue, lblPaid, lblLeft, lblChange }) lbl.Font = big;
            lblLeft.ForeColor = Color.OrangeRed;
            lblMember = FormKit.Label(this, "", 20, 225, 400, 32);
            txtAmount = FormKit.Field(this, "收款金额", 265, 100, 160, UITextBox.UIEditType.Double);
            txtAmount.Font = big;
            gridPay = FormKit.Grid(this, 20, 310, 400, 180, "payName|付款方式", "payAmount|金额", "takeAmount|实收", "getBackAmount|找零");
            FormKit.Button(this, "删除付款", 20, ClientSize.Height - 56, (s, e) => RemovePayment());
            pnlPayments = new FlowLayoutPanel { Location = new Point(440, 45), Size = new Size(400, 400), AutoScroll = true };
            Controls.Add(pnlPayments);
            btnSettle = FormKit.OkCancel(this, (s, e) => DoSettle(), "结账");
            // Enter takes the typed amount in cash while something is due, then settles.
            txtAmount.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.SuppressKeyPress = true;
                // The cash method is looked up among the store's payments; when there is none,
                // Enter can only settle.
                var cash = AppConstVars.sysPayments?.FirstOrDefault(p => p.id == (int)GlobalEnumVars.Payment.cash);
                if (Left > 0 && cash != null) AddPayment(cash);
                else if (Left == 0) DoSettle();
            };
            Load += (s, e) => LoadOrder();
            Shown += (s, e) =>
            {
                txtAmount.Focus();
                // A pay code scanned on the ordering page goes straight to mobile pay.
                if (payCode.Length > 0 && master != null) AddMobile(0, "移动支付");
            };
        }

        /// <summary>
        /// Due is 0 until the order is loaded, which makes Left 0 as well, so DoSettle also checks
        /// that master is loaded.
        /// </summary>
        private decimal Due => master == null ? 0 : master.sumAllAmount;
        private decimal Paid => payments.Sum(p => p.payAmount);
        /// <summary>
        /// Left cannot go negative, because cash handed over beyond what is due goes into
        /// getBackAmount rather than payAmount. For example, Due 88 with payments of 50 and 38
        /// gives Left 0.
        /// </summary>
        private decimal Left => Math.Max(0, Due - Paid);

        private void LoadOrder()
        {
            master = new weldetofoodorderingmasterServices().GetForUpdateOrderingMaster(orderId, AppConstVars.systemsetup.sumAmountDecimal);
            // Without the order, the dialog closes with Cancel straight away.
            if (master == null) { UIMessageBox.Show("没有找到订单", "系统提示", UIStyle.Red); DialogResult = DialogResult.Cancel; return; }
            detail = new weldetofoodorderingServices().QueryByOrderId(orderId);
            Text = "结账 - " + (string.IsNullOrEmpty(master.deskName) ? master.number : master.deskName);
            // Each store payment method becomes a button that carries the method in its Tag; a
            // null method list gives no buttons.
            foreach (var pay in AppConstVars.sysPayments ?? new List<weldetopayments>())
            {
                // Point pay has no points-to-money rate anywhere in the settings, so it is not offered.
                if (pay.code == "point") continue;
                var btn = new UIButton { Text = pay.name, Tag = pay, Size = new Size(120, 60), Margin = new Padding(4) };
                btn.Click += (s, e) => AddPayment((weldetopayments)((Control)s).Tag);
                pnlPayments.Controls.Add(btn);
            }
            ShowAmounts();
        }

        private void ShowAmounts()
        {
            lblDue.Text = $"应收：{Due:0.00}";
            lblPaid.Text = $"已收：{Paid:0.00}";
            lblLeft.Text = $"待收：{Left:0.00}";
            // Change is the sum of getBackAmount, which in this form only cash payments set.
            lblChange.Text = $"找零：{payments.Sum(p => p.getBackAmount):0.00}";
            lblMember.Text = member == null ? "散客" : $"会员：{member.userName}  余额：{member.balance + (member.giftBalance ?? 0):0.00}";
            // The amount box is refilled with what is left, so the next payment defaults to
            // settling the rest.
            txtAmount.Text = Left.ToString("0.00");
            gridPay.DataSource = null;
            gridPay.DataSource = payments.ToList();
            // 结账 is enabled only when the order is loaded and nothing is left to collect.
            btnSettle.Enabled = master != null && Left == 0;
        }

        /// <summary>
        /// Builds a payment for this order and store. takeAmount starts equal to payAmount and is
        /// raised only for cash.
        /// </summary>
        private weldetofoodorderpayment NewPayment(int paymentId, string name, decimal amount) => new weldetofoodorderpayment
        {
            orderId = orderId,
            paymentId = paymentId,
            payName = name,
            btnTitle = name,
            payAmount = amount,
            takeAmount = amount,
            paymentCode = "",
            payCode = "",
            corpId = AppConstVars.sysUser.corpId,
            storeId = AppConstVars.sysUser.storeId,
        };

        private void AddPayment(weldetopayments pay)
        {
            if (Left == 0) { ShowInfoTip("已收足，请结账"); return; }
            decimal typed = CommFunc.ConvertToDecimal(txtAmount.Text);
            // Coupons need no typed amount, because their value comes from the coupon itself.
            if (typed <= 0 && pay.id != (int)GlobalEnumVars.Payment.coupon) { ShowWarningTip("请输入收款金额"); return; }
            switch (pay.id)
            {
                case (int)GlobalEnumVars.Payment.cash:
                    // The guest may hand over more than is due: the rest is the change.
                    var cash = NewPayment(pay.id, pay.name, Math.Min(typed, Left));
                    // Worked example with Left 88: typing 100 gives payAmount 88, takeAmount 100
                    // and getBackAmount 12, while typing 50 gives 50, 50 and 0.
                    cash.takeAmount = typed;
                    cash.getBackAmount = typed - cash.payAmount;
                    payments.Add(cash);
                    break;
                case (int)GlobalEnumVars.Payment.balancepay:
                    // A member logging in here may change the prices; the typed amount is capped at what is left after it.
                    if (!LoginMember()) break;
                    AddBalance(pay, Math.Min(typed, Left));
                    break;
                case (int)GlobalEnumVars.Payment.coupon:
                    AddCoupon(pay);
                    break;
                case (int)GlobalEnumVars.Payment.wechatpay:
                case (int)GlobalEnumVars.Payment.alipay:
                case (int)GlobalEnumVars.Payment.OnlinePay:
                    AddMobile(pay.id, pay.name);
                    break;
                case CreditPaymentId:
                    // The user right checked by GetUserRole(9, 0) comes first, so an unauthorised
                    // user is never asked for a member; a member is required as well.
                    if (!ProcessUtil.GetUserRole(9, 0) || !LoginMember()) break;
                    AddCredit(pay, Math.Min(typed, Left));
                    break;
                default:
                    // Any other method marked isOnline goes through mobile pay under its own id.
                    if (pay.isOnline) { AddMobile(pay.id, pay.name); break; }
                    payments.Add(NewPayment(pay.id, pay.name, Math.Min(typed, Left)));
                    break;
            }
            ShowAmounts();
        }

        private void AddBalance(weldetopayments pay, decimal amount)
        {
            // Balance already booked in this checkout counts against the member's balance plus
            // gift balance. For example, a balance of 100, a gift balance of 20 and 90 already
            // booked leave at most 30 more.
            decimal booked = payments.Where(p => p.paymentId == pay.id).Sum(p => p.payAmount);
            decimal balance = member.balance + (member.giftBalance ?? 0);
            if (balance - booked < amount) { UIMessageBox.Show($"会员余额不足，可用 {balance - booked:0.00}", "系统提示", UIStyle.Orange); return; }
            payments.Add(NewPayment(pay.id, pay.name, amount));
        }

        /// <summary>Payment 106 (赊账): on the member's credit, within the credit limit, for users with the 挂账 right.</summary>
        private const int CreditPaymentId = 106;

        private void AddCredit(weldetopayments pay, decimal amount)
        {
            decimal booked = payments.Where(p => p.paymentId == pay.id).Sum(p => p.payAmount);
            // Available credit is the limit minus the credit already used minus credit booked
            // here. For example, a limit of 500, 420 used and 50 booked leave 30.
            if (!member.enableCredit || member.creditLimit - member.creditAmount - booked < amount)
            {
                UIMessageBox.Show($"会员不能赊账或赊账额度不足，可用 {Math.Max(0, member.creditLimit - member.creditAmount - booked):0.00}", "系统提示", UIStyle.Orange);
                return;
            }
            payments.Add(NewPayment(pay.id, pay.name, amount));
        }

        private bool LoginMember()
        {
            // A member who is already known is reused without asking again.
            if (member != null) return true;
            using (var frm = new FrmUserGetInfo(null) { Owner = this })
                if (frm.ShowDialog() == DialogResult.OK) member = frm.member;
            if (member == null) return false;
            // The member is attached to the order even when payments already exist, but the order
            // is then not repriced.
            master.userId = member.id;
            // Before any payment is taken the order gets the member's prices, as on the ordering page.
            if (payments.Count == 0)
            {
                new weldetofoodorderingServices().SetMemberData(orderId, member);
                // The order is reloaded so that Due and the lines reflect the member prices;
                // userId is set again on the new master object.
                master = new weldetofoodorderingmasterServices().GetForUpdateOrderingMaster(orderId, AppConstVars.systemsetup.sumAmountDecimal);
                master.userId = member.id;
                detail = new weldetofoodorderingServices().QueryByOrderId(orderId);
            }
            ShowAmounts();
            return true;
        }

        private void AddCoupon(weldetopayments pay)
        {
            weldetofoodorderpayment payment;
            if (member != null)
            {
                List<weldetofoodcouponuser> coupons = null;
                // For a member, the coupons are picked from the member's own, and coupons receives
                // the ones chosen.
                payment = PaymentUtil.GetUserCouponPay(detail, member, payments, ref coupons);
                if (payment == null) return;
                payment.couponList = coupons;
            }
            else
            {
                // Without a member, a coupon is looked up by its code, and its par value (0 when
                // null) becomes the payment amount.
                var coupon = PaymentUtil.GetCouponUsage(detail, null, payments);
                if (coupon == null) return;
                payment = new weldetofoodorderpayment { payCode = coupon.couponCode, payAmount = coupon.parValue ?? 0, couponList = new List<weldetofoodcouponuser> { coupon } };
            }
            // A coupon worth more than what is left pays only what is left.
            var pay7 = NewPayment(pay.id, pay.name, Math.Min(payment.payAmount, Left));
            // The coupon code goes into paymentCode, and the coupon list stays with the payment so
            // that DoSettle can spend it.
            pay7.paymentCode = payment.payCode;
            pay7.couponList = payment.couponList;
            payments.Add(pay7);
        }

        private void AddMobile(int paymentId, string name)
        {
            // When a scanned code is used with paymentId 0, the payment covers all that is left;
            // otherwise it is the typed amount capped at Left.
            decimal amount = payCode.Length > 0 && paymentId == 0 ? Left : Math.Min(CommFunc.ConvertToDecimal(txtAmount.Text), Left);
            // paymentId 0 is the scanned-code case and is booked as OnlinePay.
            var payment = NewPayment(paymentId == 0 ? (int)GlobalEnumVars.Payment.OnlinePay : paymentId, name, amount);
            if (paymentId == 0) payment.payCode = payCode;
            // When SetPaymentMobile returns false, nothing is added.
            if (!PaymentUtil.SetPaymentMobile(payment)) return;
            // Status 1 marks money already taken, so RemovePayment refuses to delete this payment.
            payment.status = 1;
            var known = AppConstVars.sysPayments?.FirstOrDefault(p => p.id == payment.paymentId);
            // The name shown is the store's name for the payment's paymentId, when that method is
            // known.
            if (known != null) payment.payName = known.name;
            payments.Add(payment);
            ShowAmounts();
            // A mobile payment that covers the rest settles the order at once.
            if (Left == 0) DoSettle();
        }

        private void RemovePayment()
        {
            var payment = FormKit.Current<weldetofoodorderpayment>(gridPay);
            if (payment == null) return;
            if (payment.status == 1) { ShowWarningTip("该付款已收款，不能删除"); return; }
            payments.Remove(payment);
            ShowAmounts();
        }

        private void DoSettle()
        {
            if (master == null || Left > 0) { ShowWarningTip("收款不足，不能结账"); return; }
            // Settling needs an open shift, meaning classId must not be 0.
            if (AppConstVars.classId == 0) { UIMessageBox.Show("当前用户没有当班,无法结算", "系统提示", UIStyle.Orange); return; }
            var remote = new PosRemoteServices(AppConstVars.sUrl);
            string msg = "";

            // Coupons and member balance are spent at the back office before the order is closed.
            // A payment already spent (status 1) is not sent again when a later step fails and
            // the cashier presses 结账 once more; it can no longer be deleted either.
            var couponPays = payments.Where(p => p.couponList != null && p.status != 1).ToList();
            // The coupons of all unspent coupon payments are sent together in a single call.
            var coupons = couponPays.SelectMany(p => p.couponList).ToList();
            if (coupons.Count > 0)
            {
                if (!remote.SetCouponUsers(coupons, ref msg, AppConstVars.sysUser.ccessToken))
                {
                    UIMessageBox.Show(msg, "系统提示", UIStyle.Red);
                    return;
                }
                // The coupon payments are marked spent only after the whole call has succeeded.
                couponPays.ForEach(p => p.status = 1);
            }
            foreach (var payment in payments.Where(p => p.paymentId == (int)GlobalEnumVars.Payment.balancepay && p.status != 1))
            {
                if (!remote.SetPaymentMember(payment, member, AppConstVars.sysUser, ref msg))
                {
                    UIMessageBox.Show("会员余额支付失败：" + msg, "系统提示", UIStyle.Red);
                    // Balance payments that were spent before the failure keep status 1.
                    ShowAmounts();
                    return;
                }
                payment.status = 1;
            }
            // Only credit not yet spent is summed, and it is sent in a single DoCredit call.
            var credit = payments.Where(p => p.paymentId == CreditPaymentId && p.status != 1).Sum(p => p.payAmount);
            if (credit > 0)
            {
                var debtor = member;
                // creditMoney carries the amount to be charged to the member's credit.
                debtor.creditMoney = credit;
                if (!remote.DoCredit(ref debtor, ref msg, AppConstVars.sysUser.ccessToken))
                {
                    UIMessageBox.Show("会员赊账失败：" + msg, "系统提示", UIStyle.Red);
                    return;
                }
                // The member returned by the back office replaces the local one and is stored
                // locally.
                member = debtor;
                new weldetouserServices().UpdateAsync(member);
                payments.Where(p => p.paymentId == CreditPaymentId).ToList().ForEach(p => p.status = 1);
            }
            // From this point every payment counts as taken, so none can be deleted if a later
            // step fails.
            foreach (var payment in payments) payment.status = 1;

            // An order that has no order number gets one from GetNumberPos(8) before it is saved.
            if (string.IsNullOrEmpty(master.orderNo)) master.orderNo = ProcessUtil.GetNumberPos(8);
            if (member != null) master.userId = member.id;
            master.storeName = AppConstVars.sysStore?.storeName;
            var tags = new weldetofoodorderingtagServices().QueryByOrderId(orderId);
            weldetofoodordermaster orderMaster = null;
            // orderMaster receives the settled order, which is then used for the receipt and the
            // upload.
            if (!new weldetofoodordermasterServices().SaveOrderData(AppConstVars.sysUser, master, detail, tags, payments, AppConstVars.classId, ref orderMaster))
            {
                UIMessageBox.Show("结账保存失败", "系统提示", UIStyle.Red);
                return;
            }

            try
            {
                // A print error only produces a warning, because the order is already saved.
                AppConstVars.printServices?.SetPrintSettlement(orderMaster);
            }
            catch (Exception ex)
            {
                UIMessageBox.Show("小票打印失败：" + ex.Message, "系统提示", UIStyle.Orange);
            }
            decimal change = payments.Sum(p => p.getBackAmount);
            if (payments.Any(p => p.paymentId == (int)GlobalEnumVars.Payment.cash))
            {
                // The cash drawer opens only when there is a cash payment, and any error from it
                // is ignored.
                try { CustomerDisplay.OpenCashbox(); } catch { }
            }
            var user = AppConstVars.sysUser;
            // The user and the settled order id are captured before the task starts.
            long settledId = orderMaster.orderId;
            // The upload runs on a worker thread with its errors swallowed, so the dialog does not
            // wait for it to finish.
            Task.Run(() => { try { new PosRemoteServices(AppConstVars.sUrl).A_UpLoadData(settledId, user); } catch { } });

            // Change is shown only when cash handed over exceeded what was due.
            if (change > 0) UIMessageBox.Show($"找零：{change:0.00}", "结账成功", UIStyle.Green);
            DialogResult = DialogResult.OK;
        }
    }
}
