using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services.Services.Report;
using Sunny.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.App
{
    /// <summary>菜品销售明细: every dish line of the paid orders of the period, optionally of one order or shift number.</summary>
    public class fpgOrderDetail : fpgReportBase
    {
        private readonly UITextBox txtNumber;

        public fpgOrderDetail() : base("菜品销售明细", (int)GlobalEnumVars.RptPageIndex.Page1001,
            "orderNo|单号", "classNumber|班次", "deskNo|桌台", "name|菜品", "specName|规格", "quantity|数量", "price|单价",
            "amount|金额", "feedAmount|加料", "taskAmount|做法", "reduceAmount|优惠", "allAmount|实收", "userNumber|会员", "createTime|时间")
        {
            pnlTop.Visible = true;
            FormKit.Label(pnlTop, "单号/班次号", 10, 9, 110);
            txtNumber = FormKit.TextBox(pnlTop, 120, 8, 220);
        }

        protected override IList LoadPage(PosReportRequest req, int pageIndex, int pageSize, ref int count)
        {
            return new corereportServices().Getweldetofoodorderdetail(ref count, pageIndex, pageSize, req.starTime, req.endTime, txtNumber.Text.Trim(), 0, "");
        }

        protected override void ShowTotals(IList rows)
        {
            var list = rows.Cast<ReportOrderDetail>().ToList();
            dgvFooter["orderNo"] = "合计：";
            dgvFooter["quantity"] = list.Sum(p => p.quantity).ToString("0.###");
            dgvFooter["amount"] = list.Sum(p => p.amount).ToString("0.00");
            dgvFooter["feedAmount"] = list.Sum(p => p.feedAmount).ToString("0.00");
            dgvFooter["taskAmount"] = list.Sum(p => p.taskAmount).ToString("0.00");
            dgvFooter["reduceAmount"] = list.Sum(p => p.reduceAmount).ToString("0.00");
            dgvFooter["allAmount"] = list.Sum(p => p.allAmount).ToString("0.00");
        }
    }
}
