using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services.Services.Report;
using Sunny.UI;
using System.Collections;
using System.Linq;

namespace FendaRo.App
{
    /// <summary>支付明细: every payment of the period's orders, optionally of one payment method.</summary>
    public class fpgPaymentDetail : fpgReportBase
    {
        private readonly UIComboBox cbmPayment;

        public fpgPaymentDetail() : base("支付明细", (int)GlobalEnumVars.RptPageIndex.Page1003,
            "orderNo|单号", "paymentName|支付方式", "payAmount|支付金额", "takeAmount|实收", "getBackAmount|找零", "paymentCode|支付单号", "responseCode|平台单号")
        {
            pnlTop.Visible = true;
            FormKit.Label(pnlTop, "支付方式", 10, 9, 80);
            cbmPayment = new UIComboBox { Location = new System.Drawing.Point(90, 8), Size = new System.Drawing.Size(200, 32), DropDownStyle = UIDropDownStyle.DropDownList };
            pnlTop.Controls.Add(cbmPayment);
            cbmPayment.DataSource = EnumHelper.EnumToList<GlobalEnumVars.Payment>();
            cbmPayment.DisplayMember = "description";
            cbmPayment.ValueMember = "value";
        }

        protected override IList LoadPage(PosReportRequest req, int pageIndex, int pageSize, ref int count)
        {
            return new corereportServices().GetOrderPaymentDetail(ref count, pageIndex, pageSize, req.starTime, req.endTime, 0, CommFunc.ConvertToInt32(cbmPayment.SelectedValue));
        }

        protected override void ShowTotals(IList rows)
        {
            var list = rows.Cast<Reportsweldetofoodorderpayment>().ToList();
            dgvFooter["orderNo"] = "合计：";
            dgvFooter["payAmount"] = list.Sum(p => p.payAmount).ToString("0.00");
            dgvFooter["takeAmount"] = list.Sum(p => p.takeAmount).ToString("0.00");
            dgvFooter["getBackAmount"] = list.Sum(p => p.getBackAmount).ToString("0.00");
        }
    }
}
