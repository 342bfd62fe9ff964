using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Kitchen ticket reprint (补打厨房单): the selected line, or every line of the order already
    /// sent to the kitchen. The tickets are queued marked "(补)" and sent to the kitchen printers.
    /// </summary>
    public class frmFoodKcPrint : UIForm
    {
        private readonly weldetofoodordering ordering;
        private readonly weldetofoodorderingmaster master;
        private readonly UIRadioButton rbLine, rbOrder;

        public frmFoodKcPrint(weldetofoodordering ordering, weldetofoodorderingmaster master)
        {
            this.ordering = ordering;
            this.master = master;
            FormKit.Setup(this, "补打厨房单", 440, 230);
            rbLine = new UIRadioButton { Text = "本菜：" + ordering.name, Location = new System.Drawing.Point(30, 55), Size = new System.Drawing.Size(380, 32), Checked = true };
            rbOrder = new UIRadioButton { Text = "整单已下单菜品", Location = new System.Drawing.Point(30, 100), Size = new System.Drawing.Size(380, 32) };
            Controls.Add(rbLine);
            Controls.Add(rbOrder);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoPrint(), "补打");
        }

        private void DoPrint()
        {
            List<long> ids = rbLine.Checked ? new List<long> { ordering.id }
                : new weldetofoodorderingServices().QueryByOrderId(master.orderId).Where(p => p.itemStatus == 1 && p.dataType != -1).Select(p => p.id).ToList();
            if (ids.Count == 0) { ShowWarningTip("没有已下单的菜品"); return; }
            if (!new weldetofoodorderingServices().SetOrderingCheckRepair(master, ids))
            {
                UIMessageBox.Show("补打厨房单失败", "系统提示", UIStyle.Red);
                return;
            }
            // Sent at once, as the tickets of a placed order are.
            new PrintUtil().SetPrintOrdering(null, master);
            DialogResult = DialogResult.OK;
        }
    }
}
