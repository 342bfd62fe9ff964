using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services.Services.Report;
using System.Collections;
using System.Collections.Generic;

namespace FendaRo.App
{
    /// <summary>销售单据列表: the orders of the period with their amounts; the footer has the totals of all of them.</summary>
    public class fpgOrderList : fpgReportBase
    {
        private Reportsweldetofoodordermaster sumRow;

        public fpgOrderList() : base("销售单据列表", (int)GlobalEnumVars.RptPageIndex.Page1000,
            "orderNo|单号", "number|流水号", "orderDate|日期", "deskName|桌台", "person|人数", "sysUserName|收银员",
            "sumAmount|原价金额", "sumDiscountAmount|折扣", "sumPresentAmount|赠送", "sumReduceAmount|优惠", "sumAllAmount|实收金额")
        { }

        protected override IList LoadPage(PosReportRequest req, int pageIndex, int pageSize, ref int count)
        {
            sumRow = null;
            return new corereportServices().Getweldetofoodordermaster(ref count, pageIndex, pageSize, req.starTime, req.endTime, 0, ref sumRow);
        }

        protected override void ShowTotals(IList rows)
        {
            dgvFooter["orderNo"] = "合计：";
            if (sumRow == null) return;
            dgvFooter["person"] = sumRow.person.ToString();
            dgvFooter["sumAmount"] = sumRow.sumAmount.ToString("0.00");
            dgvFooter["sumDiscountAmount"] = sumRow.sumDiscountAmount.ToString("0.00");
            dgvFooter["sumPresentAmount"] = sumRow.sumPresentAmount.ToString("0.00");
            dgvFooter["sumReduceAmount"] = sumRow.sumReduceAmount.ToString("0.00");
            dgvFooter["sumAllAmount"] = sumRow.sumAllAmount.ToString("0.00");
        }
    }
}
