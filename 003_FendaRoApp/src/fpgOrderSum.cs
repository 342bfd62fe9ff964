using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services.Services.Report;
using Sunny.UI;
using System.Collections;
using System.Linq;

namespace FendaRo.App
{
    /// <summary>菜品销售汇总: per dish and spec the ordered, refunded, given and sold quantities and amounts of the period.</summary>
    public class fpgOrderSum : fpgReportBase
    {
        private readonly UITextBox txtName, txtType;

        public fpgOrderSum() : base("菜品销售汇总", (int)GlobalEnumVars.RptPageIndex.Page1002,
            "foodTypeName|分类", "name|菜品", "specName|规格", "quantity|点菜数量", "amount|点菜金额", "refQuantity|退菜数量", "refAmount|退菜金额",
            "giveQuantity|赠送数量", "giveAmount|赠送金额", "saleQuantity|销售数量", "saleAmount|销售金额", "reduceAmount|优惠金额")
        {
            pnlTop.Visible = true;
            FormKit.Label(pnlTop, "菜品", 10, 9, 50);
            txtName = FormKit.TextBox(pnlTop, 60, 8, 180);
            FormKit.Label(pnlTop, "分类", 260, 9, 50);
            txtType = FormKit.TextBox(pnlTop, 310, 8, 180);
        }

        protected override IList LoadPage(PosReportRequest req, int pageIndex, int pageSize, ref int count)
        {
            return new corereportServices().GetWeldetofoodorderings(ref count, pageIndex, pageSize, req.starTime, req.endTime, txtName.Text.Trim(), txtType.Text.Trim());
        }

        protected override void ShowTotals(IList rows)
        {
            var list = rows.Cast<Reportsweldetofoodordering>().ToList();
            dgvFooter["foodTypeName"] = "合计：";
            dgvFooter["quantity"] = list.Sum(p => p.quantity).ToString("0.###");
            dgvFooter["amount"] = list.Sum(p => p.amount).ToString("0.00");
            dgvFooter["refQuantity"] = list.Sum(p => p.refQuantity).ToString("0.###");
            dgvFooter["refAmount"] = list.Sum(p => p.refAmount).ToString("0.00");
            dgvFooter["giveQuantity"] = list.Sum(p => p.giveQuantity).ToString("0.###");
            dgvFooter["giveAmount"] = list.Sum(p => p.giveAmount).ToString("0.00");
            dgvFooter["saleQuantity"] = list.Sum(p => p.saleQuantity).ToString("0.###");
            dgvFooter["saleAmount"] = list.Sum(p => p.saleAmount).ToString("0.00");
            dgvFooter["reduceAmount"] = list.Sum(p => p.reduceAmount).ToString("0.00");
        }
    }
}
