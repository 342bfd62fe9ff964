/*
 * Collects a refund quantity and a reason tag for one order line and sends them to SetFoodRefund
 * as a one-item request. The request is built the same way as the gift dialog's. The refundable
 * maximum is fixed once, when the dialog opens; the label, the default quantity and the check in
 * DoOK all use that value. OK is returned only when the service accepts the refund.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Refund (退菜) of one order line: how many (up to what is left of it) and why. The service
    /// splits or marks the line, makes the kitchen refund tickets and gives the stock back.
    /// </summary>
    public class frmFoodRefund : UIForm
    {
        private readonly weldetofoodordering ordering;
        private readonly UITextBox txtQuantity;
        private readonly UIComboBox cbmReason;
        private readonly decimal maxQuantity;

        public frmFoodRefund(weldetofoodordering ordering)
        {
            this.ordering = ordering;
            // A positive canRefundQty limits the refund to what is still refundable, while zero or
            // less falls back to the whole line. For example, a line of 4 with canRefundQty 1.5
            // allows 1.5, and with canRefundQty 0 it allows 4.
            maxQuantity = ordering.canRefundQty > 0 ? ordering.canRefundQty : ordering.quantity;
            FormKit.Setup(this, "退菜", 460, 280);
            FormKit.Label(this, $"{ordering.name} {ordering.specName}  可退 {maxQuantity:0.###}", 20, 45, 420);
            txtQuantity = FormKit.Field(this, "退菜数量", 90, type: UITextBox.UIEditType.Double);
            // The default is the full refundable amount, so pressing OK straight away refunds
            // everything left.
            txtQuantity.Text = maxQuantity.ToString("0.###");
            cbmReason = ReasonBox(this, "退菜原因", 140);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK(), "退菜");
        }

        /// <summary>A label and an editable list of the store's dish tags, used as reasons.</summary>
        internal static UIComboBox ReasonBox(Form form, string caption, int y)
        {
            FormKit.Label(form, caption, 20, y);
            var cbm = new UIComboBox { Location = new System.Drawing.Point(120, y), Size = new System.Drawing.Size(300, 34) };
            // Tags whose isDelete is true are left out; a null isDelete counts as not deleted,
            // because null != true.
            List<weldetofoodtag> tags = new weldetofoodtagServices().GetList().Where(p => p.isDelete != true).ToList();
            cbm.DataSource = tags;
            // The combo shows each tag's content, and its SelectedValue is the tag id, which DoOK
            // converts to tagId.
            cbm.DisplayMember = "content";
            cbm.ValueMember = "id";
            form.Controls.Add(cbm);
            return cbm;
        }

        private void DoOK()
        {
            decimal quantity = CommFunc.ConvertToDecimal(txtQuantity.Text);
            // Zero, negative amounts and anything above maxQuantity are refused before the service
            // is called.
            if (quantity <= 0 || quantity > maxQuantity) { ShowWarningTip($"退菜数量应在0到{maxQuantity:0.###}之间"); return; }
            var req = new FoodRefundReqModel
            {
                tagId = CommFunc.ConvertToInt64(cbmReason.SelectedValue),
                billerId = AppConstVars.sysUser.id,
                billerName = AppConstVars.sysUser.userName,
                items = new List<OrderingQuantity> { new OrderingQuantity { id = ordering.id, orderId = ordering.orderId, quantity = quantity } }
            };
            string msg = "";
            if (!new weldetofoodorderingServices().SetFoodRefund(req, ref msg))
            {
                UIMessageBox.Show("退菜失败 " + msg, "系统提示", UIStyle.Red);
                return;
            }
            // The dialog closes with OK only after the service has accepted the refund.
            DialogResult = DialogResult.OK;
        }
    }
}
