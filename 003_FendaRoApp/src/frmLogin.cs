using System;
using System.Drawing;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Model.UI;
using FendaRo.Services;
using Sunny.UI;

namespace FendaRo.App
{
    /// <summary>
    /// 登录: at the back office when it answers (then its data is pulled), else with the staff
    /// rows kept here. Sets AppConstVars.sysUser and isAdminUser; OK when logged in.
    /// </summary>
    public class frmLogin : UIForm
    {
        private UILabel lblUser, lblPassword, lblMsg;
        public UITextBox txtUser, txtPassword;
        private UIButton btnOk, btnCancel;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtUser.Text.Trim(), pwd = txtPassword.Text;
            if (name.Length == 0) { lblMsg.Text = "请输入用户名。"; return; }
            lblMsg.Text = "正在登录……";
            Refresh();
            string msg;
            sysuser user = Login(name, pwd, out msg);
            if (user == null) { lblMsg.Text = msg; return; }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Logs in; null with the reason in msg when refused.
        /// </summary>
        public static sysuser Login(string name, string pwd, out string msg)
        {
            msg = "";
            var userServices = new sysuserServices();
            sysuser user = null;
            string url = AppConstVars.sUrl;
            if (string.IsNullOrEmpty(url)) url = IniFiles.ReadIniData("WebAPI", "adminApiUrl");
            if (!string.IsNullOrEmpty(url))
            {
                var remote = new PosRemoteServices(url);
                var data = new LoginData();
                user = remote.GetJwtToken(name, pwd, ref data);
                if (user != null)
                {
                    userServices.SetLoginData(ref user, data);
                    weldetoexchange exchange = new weldetoexchangeServices().GetById(data.store.id);
                    if (exchange != null)
                    {
                        exchange.timeStampPos = new PosExchangeModel();
                        exchange.timeStampRmo = new PosExchangeModel();
                        remote.GetRemoteDataAll(data.store, user, exchange);
                        remote.GetRole(data.store, user, exchange);
                        remote.GetFoodSoldout(data.store, user, exchange);
                        // The staff pull overwrote the user's row (no login time): it is recorded again.
                        userServices.InsertOrUpdate(user);
                    }
                }
                // The back office answered and refused: its reason is shown, no local try.
                else if (!string.IsNullOrEmpty(data.msg) && data.msg != "远程服务无法访问")
                {
                    msg = data.msg;
                    return null;
                }
            }
            if (user == null)
            {
                // Not reachable: the staff rows pulled earlier, whose passwords are kept encrypted.
                user = userServices.QueryByNameAsync(name, Security.Encrypt(pwd), null);
                if (user == null) { msg = "用户名或密码错误。"; return null; }
                if (user.state != 0 || user.deleted) { msg = "该用户已停用。"; return null; }
            }
            AppConstVars.sysUser = user;
            // userType 1 is the store manager (the back office's admin account).
            AppConstVars.isAdminUser = user.userType == 1;
            return user;
        }

        private void InitializeComponent()
        {
            lblUser = new UILabel { Text = "用户名", Location = new Point(40, 70), Size = new Size(80, 30) };
            txtUser = new UITextBox { Location = new Point(130, 68), Size = new Size(220, 32), TabIndex = 0 };
            lblPassword = new UILabel { Text = "密  码", Location = new Point(40, 120), Size = new Size(80, 30) };
            txtPassword = new UITextBox { Location = new Point(130, 118), Size = new Size(220, 32), TabIndex = 1, PasswordChar = '*' };
            lblMsg = new UILabel { Location = new Point(40, 160), Size = new Size(310, 28), ForeColor = Color.Red };
            btnOk = new UIButton { Text = "登录", Location = new Point(130, 200), Size = new Size(100, 40), TabIndex = 2 };
            btnCancel = new UIButton { Text = "取消", Location = new Point(250, 200), Size = new Size(100, 40), TabIndex = 3 };
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblUser, txtUser, lblPassword, txtPassword, lblMsg, btnOk, btnCancel });
            AcceptButton = btnOk;
            ClientSize = new Size(400, 270);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "用户登录";
        }
    }
}
