/*
 * Asks for the name and price of a temporary dish. It closes with OK only when the name is not
 * blank and the price parses as zero or more; the caller reads both text boxes afterwards.
 */
using FendaRo.Library;
using Sunny.UI;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Temporary dish (菜品类型 3): the cashier types the name and the price of the line.
    /// ProcessUtil.CreateByFoodId reads txtName/txtPrice after OK.
    /// </summary>
    public class frmFoodTemporary : UIForm
    {
        public UITextBox txtName;
        public UITextBox txtPrice;

        public frmFoodTemporary()
        {
            FormKit.Setup(this, "临时菜", 420, 230);
            txtName = FormKit.Field(this, "菜品名称", 50);
            txtPrice = FormKit.Field(this, "价格", 100, type: UITextBox.UIEditType.Double);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            Shown += (s, e) => txtName.Focus();
        }

        private void DoOK()
        {
            if (string.IsNullOrWhiteSpace(txtName.Text)) { ShowWarningTip("请输入菜品名称"); txtName.Focus(); return; }
            // A price of 0 is accepted. The price text is not rewritten, so the caller parses it
            // again.
            if (!decimal.TryParse(txtPrice.Text, out decimal price) || price < 0) { ShowWarningTip("请输入有效的价格"); txtPrice.Focus(); return; }
            // The name is trimmed in place so that the caller reads it without surrounding spaces.
            txtName.Text = txtName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
