/*
 * Password-change dialog driven by an on-screen keypad: three masked boxes hold the current, new
 * and confirmation passwords, and whichever box takes focus becomes the keypad's target. Pressing
 * the keypad's OK button checks that every box is filled, numeric and consistent, then compares
 * the Md5For32 digest of the current entry with user.passWord. On a match, the new digest is
 * written into the shared user object, sent to the remote service, and the returned record is
 * saved locally; if the remote call fails, the old digest is put back.
 */
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmPassword : BaseForm
    {
        public weldetouser user;
        public frmPassword(weldetouser _user)
        {
            InitializeComponent();
            // The handlers cast sender to UIEdit, so they are attached to each box's inner TextBox
            // rather than to the UITextBox itself.
            txtSendKey.TextBox.GotFocus += txtSendKey_GotFocus;
            txtSendKey1.TextBox.GotFocus += txtSendKey1_GotFocus;
            txtSendKey2.TextBox.GotFocus += txtSendKey2_GotFocus;

            user = _user;
        }
        private void txtSendKey_GotFocus(object sender, EventArgs e)
        {
            numPad.SetTextBox((UIEdit)sender, UITextBox.UIEditType.String, 0);
        }
        private void txtSendKey1_GotFocus(object sender, EventArgs e)
        {
            numPad.SetTextBox((UIEdit)sender, UITextBox.UIEditType.String, 0);
        }
        private void txtSendKey2_GotFocus(object sender, EventArgs e)
        {
            numPad.SetTextBox((UIEdit)sender, UITextBox.UIEditType.String, 0);
        }
        
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                double d;
                // Enter here checks only the current-password box before DoOK, so "12a" shows the
                // error and "1234" passes.
                if (!double.TryParse(txtSendKey.Text, out d))
                {
                    MessageBox.Show("请输入有效的数字！");
                }
                else
                {
                    DoOK();
                }
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmInputTxt_Shown(object sender, EventArgs e)
        {
            // Focusing the first box fires its GotFocus handler, so the keypad starts bound to the
            // current-password field.
            this.txtSendKey.Focus();
        }

        private void numPad_OKButtonClick(object sender, string text, int intvalue, double doublevalue)
        {
            if (txtSendKey.Text == null || txtSendKey.Text == "")
            {
                MessageBox.Show("请输入初始密码！");
                return;
            }
            if (txtSendKey1.Text == null || txtSendKey1.Text == "")
            {
                MessageBox.Show("请输入新密码！");
                return;
            }
            if (txtSendKey2.Text == null || txtSendKey2.Text == "")
            {
                MessageBox.Show("请输入确认密码！");
                return;
            }
            double d;
            // All three entries must parse as double; d only receives the discarded result.
            if (!(double.TryParse(txtSendKey.Text, out d)
                && double.TryParse(txtSendKey1.Text, out d)
                && double.TryParse(txtSendKey2.Text, out d)))
            {
                MessageBox.Show("请输入有效的数字！");
                return;
            }
            if (txtSendKey1.Text != txtSendKey2.Text)
            {
                MessageBox.Show("输入的新密码与确认新密码不一致！");
                return;
            }

            string md5 = CommonHelper.Md5For32(txtSendKey.Text);
            // An empty digest is rejected before comparing it with the stored digest.
            if (string.IsNullOrEmpty(md5) || md5 != user.passWord)
            {
                MessageBox.Show("输入的当前密码与初始密码不符！");
                return;
            }

            // The old digest is kept so the in-memory user can be restored if the remote change
            // returns null.
            string oldPassWord = user.passWord;
            user.passWord = CommonHelper.Md5For32(txtSendKey1.Text);
            string retMsg = string.Empty;
            // retMsg is filled by reference and appended to the failure message when ret is null.
            var ret = new PosRemoteServices(AppConstVars.sUrl).DoChangUserPassword(user, AppConstVars.sysUser.ccessToken, ref retMsg);
            if (ret !=null)
            {
                bool upd = new weldetouserServices().UpdateAsync(ret);
                // On a false result the method returns without setting DialogResult.
                if (!upd)
                {
                    UIMessageBox.Show("保存失败", "系统提示", UIStyle.Red, UIMessageBoxButtons.OK, true, true);
                    return;
                }

                MessageBox.Show("保存密码成功，请记住新密码！");
                DialogResult = DialogResult.OK;
            }
            else
            {
                user.passWord = oldPassWord;
                UIMessageBox.Show("保存失败" + retMsg, "系统提示", UIStyle.Red, UIMessageBoxButtons.OK, true, true);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
