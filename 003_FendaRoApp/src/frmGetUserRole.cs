using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Authorisation by another user when the cashier lacks a right (ProcessUtil.GetUserRoleMore):
    /// that user's name and password; on OK checkUserRole holds the merged rights of that user's
    /// roles.
    /// </summary>
    public class frmGetUserRole : UIForm
    {
        public sysrolepos checkUserRole = new sysrolepos();
        private readonly UITextBox txtName;
        private readonly UITextBox txtPassword;

        public frmGetUserRole()
        {
            FormKit.Setup(this, "授权登录", 420, 230);
            txtName = FormKit.Field(this, "用户名", 50);
            txtPassword = FormKit.Field(this, "密码", 100);
            txtPassword.PasswordChar = '*';
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK(), "授权");
            Shown += (s, e) => txtName.Focus();
        }

        private void DoOK()
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0) { ShowWarningTip("请输入用户名"); return; }
            var service = new sysuserServices();
            // Local users carry the password as the login keeps it (PosRemoteServices.GetJwtToken): Security.Encrypt.
            sysuser user = service.QueryByNameAsync(name, FendaRo.Library.Security.Encrypt(txtPassword.Text), null);
            if (user == null) { ShowWarningTip("用户名或密码错误"); return; }
            checkUserRole = ProcessUtil.GetUserRolePos(user.id);
            DialogResult = DialogResult.OK;
        }
    }
}
