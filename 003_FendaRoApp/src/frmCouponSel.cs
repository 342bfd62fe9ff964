/*
 * Lets the cashier tick member coupons as payment. On load the back office is asked which of the
 * member's coupons fit the order lines, coupons already on the bill are dropped, and the rest fill
 * the grid. Each row click flips that coupon's id in a set, and ShowSum rebuilds the selected
 * list, total and names that the caller reads after OK. QueryCoupons is shared with
 * frmCouponUsage, which passes a code.
 */
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Coupon payment of a member (PaymentUtil.GetUserCouponPay): the member's coupons that the
    /// back office accepts for this order, less those already on the bill; the cashier ticks
    /// some. OK gives couponPays, their total value allCouponAmount and the names as sSelectTxt.
    /// </summary>
    public class frmCouponSel : UIForm
    {
        public string sSelectTxt = "";
        public decimal allCouponAmount;
        public List<weldetofoodcouponuser> couponPays = new List<weldetofoodcouponuser>();
        private readonly DataGridView grid;
        private readonly UILabel lblSum;
        private List<weldetofoodcouponuser> coupons = new List<weldetofoodcouponuser>();
        /// <summary>
        /// The selection lives in this id set rather than in the grid's check cells; ShowSum reads
        /// only the set.
        /// </summary>
        private readonly HashSet<long> ticked = new HashSet<long>();

        public frmCouponSel(List<weldetofoodordering> orderingDetail, weldetouser member, List<weldetofoodcouponuser> usedCoupons)
        {
            FormKit.Setup(this, "优惠券 - " + member?.userName, 720, 520);
            grid = FormKit.Grid(this, 20, 45, 680, 360, "couponName|优惠券", "typeName|类型", "parValue|面值", "couponCode|券码", "endDate|有效期至");
            grid.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = "sel", HeaderText = "选择", FillWeight = 40 });
            // A click on any cell toggles, not only on the check column; header clicks give row
            // -1, which Toggle ignores.
            grid.CellClick += (s, e) => Toggle(e.RowIndex);
            lblSum = FormKit.Label(this, "", 20, ClientSize.Height - 56, 300);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            Load += (s, e) =>
            {
                coupons = QueryCoupons(orderingDetail, member, "");
                var used = new HashSet<long>((usedCoupons ?? new List<weldetofoodcouponuser>()).Select(p => p.id));
                coupons = coupons.Where(p => !used.Contains(p.id)).ToList();
                grid.DataSource = coupons;
                if (coupons.Count == 0) ShowWarningTip("没有可用的优惠券");
                ShowSum();
            };
        }

        /// <summary>Coupons the back office accepts for these order lines (by member, or by code).</summary>
        internal static List<weldetofoodcouponuser> QueryCoupons(List<weldetofoodordering> orderingDetail, weldetouser member, string couponCode)
        {
            var post = new OrderCouponPost
            {
                storeId = AppConstVars.sysUser.storeId,
                userId = member?.id ?? 0,
                couponCode = couponCode,
                channel = 3,
                items = orderingDetail.Where(p => p.dataType != -1).Select(p => new OrderCouponItem { foodSpecId = p.foodSpecId, foodTypeId = p.foodTypeId, quantity = p.quantity, allAmount = p.allAmount }).ToList()
            };
            string msg = "";
            // A null reply becomes an empty list, so callers can filter and count without null
            // checks.
            return new PosRemoteServices(AppConstVars.sUrl).GetCouponListByOrder(post, ref msg, AppConstVars.sysUser.ccessToken) ?? new List<weldetofoodcouponuser>();
        }

        private void Toggle(int row)
        {
            if (row < 0 || row >= coupons.Count) return;
            long id = coupons[row].id;
            // Remove returns false when the id was not ticked, and then it is added, so one call
            // flips the state.
            if (!ticked.Remove(id)) ticked.Add(id);
            grid.Rows[row].Cells["sel"].Value = ticked.Contains(id);
            ShowSum();
        }

        private void ShowSum()
        {
            couponPays = coupons.Where(p => ticked.Contains(p.id)).ToList();
            // A coupon without a face value counts as 0; ticks on 10, 5 and a null one give 15.
            allCouponAmount = couponPays.Sum(p => p.parValue ?? 0);
            sSelectTxt = string.Join(",", couponPays.Select(p => p.couponName));
            lblSum.Text = $"已选 {couponPays.Count} 张，合计 {allCouponAmount:0.00}";
        }

        private void DoOK()
        {
            // The outputs are rebuilt first, so they match the ticks at the moment OK is pressed.
            ShowSum();
            if (couponPays.Count == 0) { ShowWarningTip("请选择优惠券"); return; }
            DialogResult = DialogResult.OK;
        }
    }
}
