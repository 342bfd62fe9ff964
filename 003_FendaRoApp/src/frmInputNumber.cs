/*
 * A modal dialog for entering a number with an on-screen keypad. The constructor takes the title
 * and an upper limit. When the form is shown it focuses the text box, whose GotFocus handler binds
 * the keypad to it. Pressing OK on the keypad checks the text and sets DialogResult to OK only
 * when it is non-empty, parses when IsNumber is set, is not negative and is within the limit.
 */
using FendaRo.Library;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmInputNumber : BaseForm
    {
      /// <summary>
      /// A value of 0 or less means no upper limit, because the limit check also requires it to be
      /// positive.
      /// </summary>
      private  double mMaxNumber = 0;
        public frmInputNumber(double dMaxNumber, string _Caption)
        {

            this.sCaption = _Caption;
            this.mMaxNumber = dMaxNumber;
            // GotFocus is hooked after InitializeComponent because txtNumber is created there.
            InitializeComponent();
            this.txtNumber.TextBox.GotFocus += new EventHandler(this.txtNumber_GotFocus);
        }

        private void txtNumber_GotFocus(object sender, EventArgs e)
        {
            // Binds the keypad to the inner edit control for double input, so keypad presses go
            // into this box.
            numPad.SetTextBox((Sunny.UI.UIEdit)sender, Sunny.UI.UITextBox.UIEditType.Double, 2);
        }

        string sCaption = "请输入";

        public bool IsNumber = false;
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only checks that the text parses, and only when IsNumber is set; there is no
            // sign or limit check here before DoOK.
            if (e.KeyCode == Keys.Return)
            {
                double dValue;
                if (IsNumber && !double.TryParse(this.txtNumber.Text, out  dValue))
                {
                    Sunny.UI.UIMessageBox.Show("请输入有效的数字！",true,true);
                }
                else
                    DoOK();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // btnExit is also the form's CancelButton, so Escape takes this path too.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtSendKey_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double dValue;
            if (IsNumber && !double.TryParse(this.txtNumber.Text, out dValue))
            {
                Sunny.UI.UIMessageBox.Show("请输入有效的数字！", true, true);
                e.Cancel = true;
            }
        }

        private void frmInputTxt_Shown(object sender, EventArgs e)
        {
            // The caption is applied here, replacing the designer title, and focusing the box
            // triggers the keypad binding.
            this.Text = sCaption;
            this.txtNumber.Focus();
        }



        private void numPad_OKButtonClick(object sender, string text, int intvalue, double doublevalue)
        {
            if (string.IsNullOrEmpty(this.txtNumber.Text))
            {
                Sunny.UI.UIMessageBox.Show("输入的内容不能为空！", true, true);
                return;
            }

            double dValue = 0;
            // When IsNumber is false, dValue stays 0, so any non-empty text passes both the sign
            // and limit checks.
            if (IsNumber && !double.TryParse(this.txtNumber.Text, out dValue))
            {
                Sunny.UI.UIMessageBox.Show("请输入有效的数字！", true, true);
            }
            else if (dValue < 0)
            {
                Sunny.UI.UIMessageBox.Show("输入的数不能为负数！", true, true);
            }
            else if (dValue > mMaxNumber && mMaxNumber > 0)
            {
                string smsg = string.Format("输入的数不能大于{0}！", mMaxNumber);
                Sunny.UI.UIMessageBox.Show(smsg, true, true);
            }
            else
                this.DialogResult = DialogResult.OK;
        }
    }
}
