/*
 * Edits the remark of the selected line, or of the whole order when the checkbox is ticked. Load
 * adds one button per dish tag that is not deleted and shows the current remark. Toggling the
 * checkbox reloads the text box with the other remark. OK saves to the line or to the order master
 * and sets remarkType for the caller to read.
 */
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Remark (备注) of the selected line, or with 整单备注 ticked of the whole order. The store's
    /// dish tags are quick keys that add their text. remarkType is 1 for a line remark (the page
    /// redraws the line) and 0 for the order remark (the page reloads the order).
    /// </summary>
    public class frmfoodtag : UIForm
    {
        /// <summary>
        /// Read by the caller after OK; DoOK sets it before saving.
        /// </summary>
        public int remarkType = 1;
        private weldetofoodordering ordering;
        private readonly UITextBox txtRemark;
        private readonly UICheckBox chkOrder;
        private readonly FlowLayoutPanel pnlTags;

        public frmfoodtag()
        {
            FormKit.Setup(this, "备注", 640, 460);
            txtRemark = FormKit.Field(this, "备注", 45, 60, 540);
            pnlTags = new FlowLayoutPanel { Location = new Point(20, 95), Size = new Size(600, 290), AutoScroll = true };
            Controls.Add(pnlTags);
            chkOrder = new UICheckBox { Text = "整单备注", Location = new Point(20, ClientSize.Height - 52), Size = new Size(160, 32) };
            chkOrder.CheckedChanged += (s, e) => ShowRemark();
            Controls.Add(chkOrder);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            Load += (s, e) => LoadTags();
        }

        /// <summary>
        /// Prefers the owner page and otherwise the global ordering page; it can be null, so
        /// callers use ?. on it.
        /// </summary>
        private FOrdering Page => (Owner as FOrdering) ?? Program.frmOrdering;

        private void LoadTags()
        {
            ordering = Page?.orderingSelected;
            if (ordering == null) { DialogResult = DialogResult.Cancel; return; }
            // isDelete != true keeps both null and false.
            foreach (var tag in new weldetofoodtagServices().GetList().Where(p => p.isDelete != true))
            {
                var btn = new UIButton { Text = tag.content, Size = new Size(140, 40), Margin = new Padding(4) };
                btn.Click += (s, e) =>
                {
                    string text = ((Control)s).Text;
                    // Appends with a comma unless the text is already present: 少辣 then 加葱 gives
                    // 少辣,加葱, and pressing 少辣 again adds nothing. The check is a substring match,
                    // so a tag contained in longer text is also skipped.
                    if (!txtRemark.Text.Contains(text)) txtRemark.Text = string.IsNullOrEmpty(txtRemark.Text) ? text : txtRemark.Text + "," + text;
                };
                pnlTags.Controls.Add(btn);
            }
            ShowRemark();
        }

        private void ShowRemark()
        {
            if (ordering == null) return;
            // Toggling discards unsaved typing, because the box is reloaded from the page's order
            // master or from the line.
            txtRemark.Text = chkOrder.Checked ? Page?.orderingMaster?.remark : ordering.remark;
        }

        private void DoOK()
        {
            bool ok;
            if (chkOrder.Checked)
            {
                remarkType = 0;
                // Reads the master fresh by the line's orderId instead of using the page's copy;
                // if none exists, nothing is saved.
                var master = new weldetofoodorderingmasterServices().QueryById(ordering.orderId);
                if (master == null) { ShowWarningTip("没有开单"); return; }
                master.remark = txtRemark.Text.Trim();
                ok = new weldetofoodorderingmasterServices().Update(master);
                // Updates the page's in-memory master so the new remark shows without a reload.
                if (ok && Page?.orderingMaster != null) Page.orderingMaster.remark = master.remark;
            }
            else
            {
                remarkType = 1;
                ordering.remark = txtRemark.Text.Trim();
                ok = new weldetofoodorderingServices().SaveOrderingRemark(ordering);
            }
            // On failure the form stays open, but remarkType has already been changed.
            if (!ok) { UIMessageBox.Show("备注保存失败", "系统提示", UIStyle.Red); return; }
            DialogResult = DialogResult.OK;
        }
    }
}
