/*
 * Collects a gift quantity and a reason tag for one order line and sends them to SetFoodPresent as
 * a one-item request. The dialog closes with OK only when the service accepts the request; on
 * failure it stays open and shows the service's message. The reason list comes from
 * frmFoodRefund.ReasonBox, so the gift and refund dialogs offer the same tags.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Gift (赠送) part of a line of several units: how many are free and why; the service splits
    /// the line into a paid and a free one.
    /// </summary>
    public class frmFoodPresent : UIForm
    {
        private readonly weldetofoodordering ordering;
        private readonly UITextBox txtQuantity;
        private readonly UIComboBox cbmReason;

        public frmFoodPresent(weldetofoodordering ordering)
        {
            this.ordering = ordering;
            FormKit.Setup(this, "赠送", 460, 280);
            FormKit.Label(this, $"{ordering.name} {ordering.specName}  数量 {ordering.quantity:0.###}", 20, 45, 420);
            txtQuantity = FormKit.Field(this, "赠送数量", 90, type: UITextBox.UIEditType.Double);
            // Defaults to one free unit; the cashier raises it to give more.
            txtQuantity.Text = "1";
            cbmReason = frmFoodRefund.ReasonBox(this, "赠送原因", 140);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK(), "赠送");
        }

        private void DoOK()
        {
            decimal quantity = CommFunc.ConvertToDecimal(txtQuantity.Text);
            // The upper bound is the whole line's quantity, not a refundable remainder. For a line
            // of 3, the values 1 and 3 pass, while 0 and 3.5 are refused with the range shown.
            if (quantity <= 0 || quantity > ordering.quantity) { ShowWarningTip($"赠送数量应在0到{ordering.quantity:0.###}之间"); return; }
            var req = new FoodRefundReqModel
            {
                tagId = CommFunc.ConvertToInt64(cbmReason.SelectedValue),
                billerId = AppConstVars.sysUser.id,
                billerName = AppConstVars.sysUser.userName,
                items = new List<OrderingQuantity> { new OrderingQuantity { id = ordering.id, orderId = ordering.orderId, quantity = quantity } }
            };
            // The service fills msg with its reason when it returns false.
            string msg = "";
            if (!new weldetofoodorderingServices().SetFoodPresent(req, ref msg))
            {
                UIMessageBox.Show("赠送失败 " + msg, "系统提示", UIStyle.Red);
                return;
            }
            // Setting DialogResult closes the modal dialog, so the caller sees OK only after a
            // successful gift.
            DialogResult = DialogResult.OK;
        }
    }
}
