/*
 * Looks up one coupon by code for the current order. FindCoupon passes the typed or scanned code
 * to frmCouponSel.QueryCoupons, keeps the first match and clears it again when its id is already
 * among the bill's coupons. DoOK runs the lookup itself when nothing has been found yet, so OK can
 * be pressed straight after entering a code.
 */
using FendaRo.Model;
using Sunny.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// One coupon by its code (PaymentUtil.GetCouponUsage), for a guest without a member card or a
    /// paper coupon: the back office checks the code against the order lines; a coupon already on
    /// the bill is refused. OK gives foodcouponuser.
    /// </summary>
    public class frmCouponUsage : UIForm
    {
        public weldetofoodcouponuser foodcouponuser;
        private readonly List<weldetofoodordering> orderingDetail;
        private readonly weldetouser member;
        private readonly List<weldetofoodcouponuser> usedCoupons;
        private readonly UITextBox txtCode;
        private readonly UILabel lblInfo;

        public frmCouponUsage(List<weldetofoodordering> orderingDetail, weldetouser member, List<weldetofoodcouponuser> usedCoupons)
        {
            this.orderingDetail = orderingDetail;
            this.member = member;
            // A null list is replaced by an empty one, so the duplicate check in FindCoupon needs
            // no null test.
            this.usedCoupons = usedCoupons ?? new List<weldetofoodcouponuser>();
            FormKit.Setup(this, "优惠券核销", 480, 270);
            txtCode = FormKit.Field(this, "券码", 50, 80, 260);
            FormKit.Button(this, "查询", 370, 47, (s, e) => FindCoupon(), 90);
            lblInfo = FormKit.Label(this, "", 20, 100, 440, 90);
            txtCode.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; FindCoupon(); } };
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK(), "使用");
            Shown += (s, e) => txtCode.Focus();
        }

        private void FindCoupon()
        {
            string code = txtCode.Text.Trim();
            if (code.Length == 0) { ShowWarningTip("请输入或扫描券码"); return; }
            // A returned coupon matches when its code equals the entered one or when it carries no
            // code at all.
            foodcouponuser = frmCouponSel.QueryCoupons(orderingDetail, member, code).FirstOrDefault(p => p.couponCode == code || string.IsNullOrEmpty(p.couponCode));
            if (foodcouponuser != null && usedCoupons.Any(p => p.id == foodcouponuser.id))
            {
                // The found coupon is cleared, so DoOK cannot accept a coupon that is already on
                // the bill.
                foodcouponuser = null;
                lblInfo.Text = "该优惠券已在本单使用";
                return;
            }
            lblInfo.Text = foodcouponuser == null ? "没有找到可用的优惠券" : $"{foodcouponuser.couponName}  面值 {foodcouponuser.parValue ?? 0:0.00}\n有效期至 {foodcouponuser.endDate:yyyy-MM-dd}";
        }

        private void DoOK()
        {
            // With nothing found yet the lookup runs once here; if it still finds nothing the
            // dialog stays open.
            if (foodcouponuser == null) FindCoupon();
            if (foodcouponuser == null) return;
            DialogResult = DialogResult.OK;
        }
    }
}
