/*
 * Shows one ordered dish with its spec and unit price, takes a quantity from the keypad or the
 * owner's scale reading, and on OK leaves the accepted value in mScaleQty. For weighed specs with
 * a scale configured, Load subscribes to the owner's setWeighQty, so each reading reaches the
 * quantity box through A_SetWeighQty. Every edit of that box is filtered and recomputes the
 * amount, and FormClosed drops the subscription.
 */
using FendaRo.Library;
using FendaRo.Model;
using SqlSugar;
using Sunny.UI;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmFoodSpecWeigh : UIForm
    {
        weldetofoodordering ordering = null;
        weldetofoodspec foodspec = null;

        public frmFoodSpecWeigh(weldetofoodordering _ordering, weldetofoodspec _foodspec)
        {
            ordering = _ordering;
            foodspec = _foodspec;
            InitializeComponent();
            // Each time the quantity box gains focus, the keypad is bound to it, so its keys edit
            // that box.
            lblScaleQty.TextBox.GotFocus += txtQuantity_GotFocus;
        }

        private void txtQuantity_GotFocus(object sender, EventArgs e)
        {
            numPad.SetTextBox((UIEdit)sender, UITextBox.UIEditType.Double, 3);
        }


        private void frmTableOpen_Load(object sender, EventArgs e)
        {
            // Any exception here ends setup silently, and the labels not yet filled keep their
            // designer texts.
            try
            {
                if (foodspec == null)
                {
                    this.ShowInfoTip("foodspec is null", 1000, true);
                }
                // Format "0.###" trims trailing zeros, so 2.50 shows as "2.5". Setting Text also
                // raises TextChanged, which fills the amount.
                lblScaleQty.Text = ordering.quantity.ToString("0.###");
                if (foodspec != null && foodspec.weighType.ObjToInt() == 1)
                {
                    if (AppConstVars.mConvert == 2 && AppConstVars.mScaleType > 0)
                    {
                        // This makes room for the weight panel right of the box, e.g. 359 - 125 -
                        // 2 = 232 wide, so the panel's Left = 170 + 232 + 1 = 403.
                        lblScaleQty.Width = pnlAmount.Width - pnlScaleQty.Width - 2;
                        pnlScaleQty.Left = lblScaleQty.Left + lblScaleQty.Width + 1;
                        pnlScaleQty.Visible = true;
                    }

                    if (AppConstVars.mScaleType > 0)

                    {
                        pnlQtyName.Text = "重量";
                        pnlTitle.Text = "菜品取重";
                        (this.Owner as FMainWin).setWeighQty += A_SetWeighQty;
                        lblScaleQty.Text = Program.frmMainWin.lblScaleQty.Text;
                        // The reading copied from the main window goes through the same display
                        // path as later readings.
                        A_SetWeighQty(lblScaleQty.Text.ConvertToDecimal());
                        specName1.Visible = true;
                        specName2.Visible = true;
                        specName3.Visible = true;
                    }
                }
                specName1.Text = AppConstVars.systemsetup.specName1.ObjToString();
                specName2.Text = AppConstVars.systemsetup.specName2.ObjToString();
                specName3.Text = AppConstVars.systemsetup.specName3.ObjToString();
                
                lblFoodName.Text = ordering.name;
                txtSpecName.Text = ordering.specName;
                lblPrice.Text = ordering.realPrice.ToString();
            }

            catch
            {
            }
        }

        public delegate void SetWeighQty(string data);
        public SetWeighQty setWeighQty;

        public void A_SetWeighQty(decimal dQty)
        {
            A_SetLog(dQty.ToString());
            if (foodspec != null && foodspec.weighType.ObjToInt() == 1)
            {
                if (AppConstVars.mConvert == 2 && AppConstVars.mScaleType > 0)
                {
                    // The panel shows half the raw reading with a kilogram suffix, e.g. 3.0 shows
                    // as "1.5公斤", while the box keeps 3.0 as the quantity.
                    pnlScaleQty.Text = (dQty / 2).ToString() + "公斤";
                    lblScaleQty.Text = dQty.ToString();
                }
                else
                {
                    lblScaleQty.Text = dQty.ToString();
                }
            }
        }

        public void A_SetLog(string msg)
        {
            try
            {
                // Invoke runs the append on the UI thread. Clearing the log past 5000 characters
                // keeps it bounded.
                this.Invoke(new Action(() =>
                {
                    if (rtb_log.Text.Length > 5000) rtb_log.Text = string.Empty;
                    rtb_log.AppendText(msg);
                    rtb_log.HideSelection = false;
                }));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This field is set only on the accepted path, so it stays 0 after a cancel.
        /// </summary>
        public decimal mScaleQty = 0;
        private void numPad_OKButtonClick(object sender, string text, int intvalue, double doublevalue)
        {
            // The zero check comes first; a minimum of 0.5 with 0.3 entered is then rejected.
            // Setting DialogResult closes the modal dialog.
            if (lblScaleQty.Text.ConvertToDecimal() <= 0)
            {
                UIMessageBox.Show("没有录入正确的数量值。", "出错:", UIStyle.Green);
            }

            else if (ordering.upSell > 0 && lblScaleQty.Text.ConvertToDecimal() < ordering.upSell)
            {
                UIMessageBox.Show(string.Format("起售数量 ：{0}。",  ordering.upSell), "出错:", UIStyle.Green);
            }
            else
            {
                mScaleQty = lblScaleQty.Text.ConvertToDecimal();
                DialogResult = DialogResult.OK;
            }
        }

        private void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            UITextBox txtBox = (UITextBox)sender;

            //获取当前输入框内容
            string currentInput = txtBox.Text;

            // 移除非数字和不合法的小数点
            string cleanedInput = "";
            // Only digits and the first '.' or '。' survive, e.g. "1.2.3a" becomes "1.23".
            // Reassigning Text raises this handler again, and that pass finds nothing to remove.
            bool decimalPointAdded = false;
            foreach (char c in currentInput)
            {
                if (char.IsDigit(c))
                {
                    cleanedInput += c;
                }
                else if ((c == '.' || c == '。') && !decimalPointAdded)
                {
                    cleanedInput += c;
                    decimalPointAdded = true;
                }
            }

            // 将文本框内容更新为清理后的内容
            if (cleanedInput != currentInput)
            {
                txtBox.Text = cleanedInput;
                txtBox.SelectionStart = cleanedInput.Length;  // 光标定位到末尾
            }
            //把中文句号过滤掉
            if (cleanedInput.Contains("。"))
            {
                txtBox.Text = cleanedInput.Replace("。", ".");
                txtBox.SelectionStart = txtBox.Text.Length;
            }
            txtBox.Focus();

            // The amount is price times quantity, e.g. 12.5 × 1.234 gives "15.425" and 25 × 2
            // gives "50.00".
            lblAmount.Text = (ordering.realPrice * lblScaleQty.Text.ConvertToDecimal()).ToString("0.00#");
        }
     
        private void frmFoodSpecWeigh_Shown(object sender, EventArgs e)
        {
            // Selecting up to 100 characters covers the whole box, whose MaxLength is 7, so the
            // first key replaces the old value.
            lblScaleQty.Focus();
            lblScaleQty.SelectionStart = 0;
            lblScaleQty.SelectionLength = 100;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void uiPanel3_DoubleClick(object sender, EventArgs e)
        {
            // Widening to 1200 stretches rtb_log, which is anchored left and right and starts at
            // zero width.
            if (lblScaleQty.Text == "609") this.Width = 1200;
        }

        private void specName1_Click(object sender, EventArgs e)
        {
            string data = (sender as UIButton).Text;
            // A button with an empty caption leaves the spec name unchanged.
            if (!string.IsNullOrEmpty(data)) txtSpecName.Text=data;
            lblScaleQty.Focus();
            lblScaleQty.SelectionStart = 0;
            lblScaleQty.SelectionLength = 100;
        }

        private void frmFoodSpecWeigh_FormClosed(object sender, FormClosedEventArgs e)
        {
            (this.Owner as FMainWin).setWeighQty -= A_SetWeighQty;
        }
    }
}
