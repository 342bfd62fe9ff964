/*
 * Lets the user enter a database server, user and password, stores them in the Connect section of
 * an ini file and checks the connection. On load the fields are filled from that file, with the
 * password passed through Security.Decrypt; on save it goes through Security.Encrypt. Test and OK
 * both run SetConnect, and OK closes the form with DialogResult.OK only after a successful check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Repository;
using Sunny.UI;

namespace FendaRo.App
{
    /// <summary>
    /// 连接数据库
    /// </summary>
    public class frmDBConnect : UIForm
    {
        private UIKeyboardEditBox txtuid;
        private UIKeyboardEditBox txtpassword;
        private UIButton btnOk;
        private UIButton btnCancel;
        private UIKeyboardEditBox txtserver;
        private UIPanel uiPanel3;
        private UIPanel uiPanel1;
        private UIPanel uiPanel2;
        private System.ComponentModel.IContainer components = null;
        private UIButton btnTry;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UILabel uiLabel3;
        private UIButton btnDefault;

        public frmDBConnect()
        {
            InitializeComponent();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private bool SetConnect()
        {
            // The ini values are written before Program.CanConnect runs, so the check uses what
            // was just saved, and a failed check still leaves the new values in the file.
            MySqlHelper.mysqlConnect = "";
            IniFiles.IniWriteValue("Connect", "server", txtserver.Text);
            IniFiles.IniWriteValue("Connect", "password", Security.Encrypt(this.txtpassword.Text));
            IniFiles.IniWriteValue("Connect", "uid", this.txtuid.Text);
            var result = Program.CanConnect(out _);
            // Runs whether or not the connection check succeeded.
            ProcessUtil.SetWebUrlInit();

            if (result)
            {
                UIMessageBox.Show("连接成功。", "提示：", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
            }
            else
            {
                UIMessageBox.Show("连接失败，请检查。", "提示：", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
            }
            return result;
        }

        private void btnTry_Click(object sender, EventArgs e)
        {
            SetConnect();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //连接成功再关闭窗口
            if (SetConnect())
            {
                // On a modally shown form this closes it; after a failed check the form stays open
                // so the user can correct the fields.
                DialogResult = DialogResult.OK;
            }
        }

        private void frmDBConnect_Load(object sender, EventArgs e)
        {
            // Any read or decrypt failure is swallowed, leaving whichever fields were already set.
            try
            {
                txtserver.Text = IniFiles.ReadIniData("Connect", "server");
                this.txtuid.Text = IniFiles.ReadIniData("Connect", "uid");
                var pw = IniFiles.ReadIniData("Connect", "password");
                if (!string.IsNullOrEmpty(pw))
                {
                    this.txtpassword.Text = Security.Decrypt(pw);
                }
                else
                {
                    // An empty or missing stored password falls back to the same fixed text that
                    // btnDefault fills in.
                    this.txtpassword.Text = "your-db-password";
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Only fills the fields; nothing is saved until Test or OK is pressed.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            this.txtserver.Text = "127.0.0.1";
            this.txtuid.Text = "root";
            this.txtpassword.Text = "your-db-password";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load handler is attached here, so frmDBConnect_Load can only run after every control
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtpassword = new UIKeyboardEditBox();
            this.txtuid = new UIKeyboardEditBox();
            this.btnOk = new UIButton();
            this.btnCancel = new UIButton();
            this.txtserver = new UIKeyboardEditBox();
            this.uiPanel3 = new UIPanel();
            this.uiPanel1 = new UIPanel();
            this.uiPanel2 = new UIPanel();
            this.btnTry = new UIButton();
            this.uiLabel2 = new UILabel();
            this.uiLabel1 = new UILabel();
            this.uiLabel3 = new UILabel();
            this.btnDefault = new UIButton();
            this.SuspendLayout();
            // 
            // txtpassword
            // 
            this.txtpassword.FillColor = Color.White;
            this.txtpassword.FillColor2 = Color.FromArgb(253, 249, 241);
            this.txtpassword.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtpassword.Location = new Point(444, 315);
            this.txtpassword.Margin = new Padding(4, 5, 4, 5);
            this.txtpassword.MinimumSize = new Size(63, 0);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.Padding = new Padding(0, 0, 60, 2);
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.Radius = 9;
            this.txtpassword.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.txtpassword.RectColor = Color.FromArgb(255, 189, 0);
            this.txtpassword.ShowText = false;
            this.txtpassword.Size = new Size(451, 60);
            this.txtpassword.Style = UIStyle.Custom;
            this.txtpassword.StyleCustomMode = true;
            this.txtpassword.SymbolDropDown = 61724;
            this.txtpassword.SymbolNormal = 61724;
            this.txtpassword.SymbolSize = 40;
            this.txtpassword.TabIndex = 43;
            this.txtpassword.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtpassword.Watermark = "安装数据库时的密码";
            // 
            // txtuid
            // 
            this.txtuid.FillColor = Color.White;
            this.txtuid.FillColor2 = Color.FromArgb(253, 249, 241);
            this.txtuid.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtuid.Location = new Point(444, 225);
            this.txtuid.Margin = new Padding(4, 5, 4, 5);
            this.txtuid.MinimumSize = new Size(63, 0);
            this.txtuid.Name = "txtuid";
            this.txtuid.Padding = new Padding(0, 0, 60, 2);
            this.txtuid.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.txtuid.RectColor = Color.FromArgb(255, 189, 0);
            this.txtuid.ShowText = false;
            this.txtuid.Size = new Size(451, 60);
            this.txtuid.Style = UIStyle.Custom;
            this.txtuid.StyleCustomMode = true;
            this.txtuid.SymbolDropDown = 261724;
            this.txtuid.SymbolNormal = 261724;
            this.txtuid.SymbolSize = 40;
            this.txtuid.TabIndex = 8;
            this.txtuid.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtuid.Watermark = "安装数据库时设置的用户";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.White;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.FillColor = Color.FromArgb(255, 206, 0);
            this.btnOk.FillColor2 = Color.FromArgb(255, 206, 0);
            this.btnOk.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnOk.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnOk.FillSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnOk.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = Color.Black;
            this.btnOk.ForeHoverColor = Color.Black;
            this.btnOk.ForePressColor = Color.Black;
            this.btnOk.ForeSelectedColor = Color.Black;
            this.btnOk.Location = new Point(746, 443);
            this.btnOk.MinimumSize = new Size(1, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 9;
            this.btnOk.RectColor = Color.FromArgb(224, 224, 224);
            this.btnOk.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnOk.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnOk.RectSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnOk.ShowTips = true;
            this.btnOk.Size = new Size(149, 60);
            this.btnOk.Style = UIStyle.Custom;
            this.btnOk.StyleCustomMode = true;
            this.btnOk.TabIndex = 168;
            this.btnOk.Text = "确定";
            this.btnOk.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FillColor = Color.FromArgb(224, 224, 224);
            this.btnCancel.FillColor2 = Color.FromArgb(140, 140, 140);
            this.btnCancel.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnCancel.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnCancel.FillSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnCancel.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.ForeHoverColor = Color.Black;
            this.btnCancel.ForePressColor = Color.Black;
            this.btnCancel.ForeSelectedColor = Color.Black;
            this.btnCancel.Location = new Point(939, 443);
            this.btnCancel.MinimumSize = new Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 9;
            this.btnCancel.RectColor = Color.FromArgb(224, 224, 224);
            this.btnCancel.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnCancel.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnCancel.RectSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnCancel.ShowTips = true;
            this.btnCancel.Size = new Size(149, 60);
            this.btnCancel.Style = UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 167;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtserver
            // 
            this.txtserver.FillColor = Color.White;
            this.txtserver.FillColor2 = Color.FromArgb(253, 249, 241);
            this.txtserver.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtserver.Location = new Point(444, 132);
            this.txtserver.Margin = new Padding(4, 5, 4, 5);
            this.txtserver.MinimumSize = new Size(63, 0);
            this.txtserver.Name = "txtserver";
            this.txtserver.Padding = new Padding(0, 0, 60, 2);
            this.txtserver.RadiusSides = UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom;
            this.txtserver.RectColor = Color.FromArgb(255, 189, 0);
            this.txtserver.ShowText = false;
            this.txtserver.Size = new Size(451, 60);
            this.txtserver.Style = UIStyle.Custom;
            this.txtserver.StyleCustomMode = true;
            this.txtserver.SymbolDropDown = 261724;
            this.txtserver.SymbolNormal = 261724;
            this.txtserver.SymbolSize = 40;
            this.txtserver.TabIndex = 169;
            this.txtserver.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtserver.Watermark = "计算机名或IP地址";
            // 
            // uiPanel3
            // 
            this.uiPanel3.FillColor = Color.White;
            this.uiPanel3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new Point(322, 132);
            this.uiPanel3.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            this.uiPanel3.RectColor = Color.FromArgb(255, 189, 0);
            this.uiPanel3.Size = new Size(123, 60);
            this.uiPanel3.Style = UIStyle.Custom;
            this.uiPanel3.StyleCustomMode = true;
            this.uiPanel3.TabIndex = 251;
            this.uiPanel3.Text = "服务器名";
            this.uiPanel3.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel1
            // 
            this.uiPanel1.FillColor = Color.White;
            this.uiPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new Point(322, 225);
            this.uiPanel1.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            this.uiPanel1.RectColor = Color.FromArgb(255, 189, 0);
            this.uiPanel1.Size = new Size(123, 60);
            this.uiPanel1.Style = UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 252;
            this.uiPanel1.Text = "登录用户";
            this.uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel2
            // 
            this.uiPanel2.FillColor = Color.White;
            this.uiPanel2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new Point(322, 315);
            this.uiPanel2.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            this.uiPanel2.RectColor = Color.FromArgb(255, 189, 0);
            this.uiPanel2.Size = new Size(123, 60);
            this.uiPanel2.Style = UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 253;
            this.uiPanel2.Text = "登录密码";
            this.uiPanel2.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnTry
            // 
            this.btnTry.BackColor = Color.White;
            this.btnTry.Cursor = Cursors.Hand;
            this.btnTry.FillColor = Color.FromArgb(255, 206, 0);
            this.btnTry.FillColor2 = Color.FromArgb(255, 206, 0);
            this.btnTry.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnTry.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnTry.FillSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnTry.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnTry.ForeColor = Color.Black;
            this.btnTry.ForeHoverColor = Color.Black;
            this.btnTry.ForePressColor = Color.Black;
            this.btnTry.ForeSelectedColor = Color.Black;
            this.btnTry.Location = new Point(530, 443);
            this.btnTry.MinimumSize = new Size(1, 1);
            this.btnTry.Name = "btnTry";
            this.btnTry.Radius = 9;
            this.btnTry.RectColor = Color.FromArgb(224, 224, 224);
            this.btnTry.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnTry.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnTry.RectSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnTry.ShowTips = true;
            this.btnTry.Size = new Size(149, 60);
            this.btnTry.Style = UIStyle.Custom;
            this.btnTry.StyleCustomMode = true;
            this.btnTry.TabIndex = 254;
            this.btnTry.Text = "测试连接";
            this.btnTry.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnTry.Click += new EventHandler(this.btnTry_Click);
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.Font = new Font("微软雅黑", 12F);
            this.uiLabel2.ForeColor = Color.Gray;
            this.uiLabel2.Location = new Point(902, 153);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(204, 21);
            this.uiLabel2.Style = UIStyle.Custom;
            this.uiLabel2.TabIndex = 255;
            this.uiLabel2.Text = "提示：本机可填：127.0.0.1";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new Font("微软雅黑", 12F);
            this.uiLabel1.ForeColor = Color.Gray;
            this.uiLabel1.Location = new Point(904, 241);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(170, 21);
            this.uiLabel1.Style = UIStyle.Custom;
            this.uiLabel1.TabIndex = 256;
            this.uiLabel1.Text = "提示：默认用户：root";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.Font = new Font("微软雅黑", 12F);
            this.uiLabel3.ForeColor = Color.Gray;
            this.uiLabel3.Location = new Point(902, 335);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(218, 21);
            this.uiLabel3.Style = UIStyle.Custom;
            this.uiLabel3.TabIndex = 257;
            this.uiLabel3.Text = "提示：数据库安装时填的密码";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = Color.White;
            this.btnDefault.Cursor = Cursors.Hand;
            this.btnDefault.FillColor = Color.FromArgb(255, 206, 0);
            this.btnDefault.FillColor2 = Color.FromArgb(255, 206, 0);
            this.btnDefault.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnDefault.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnDefault.FillSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnDefault.Font = new Font("宋体", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDefault.ForeColor = Color.Black;
            this.btnDefault.ForeHoverColor = Color.Black;
            this.btnDefault.ForePressColor = Color.Black;
            this.btnDefault.ForeSelectedColor = Color.Black;
            this.btnDefault.Location = new Point(322, 443);
            this.btnDefault.MinimumSize = new Size(1, 1);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Radius = 9;
            this.btnDefault.RectColor = Color.FromArgb(224, 224, 224);
            this.btnDefault.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnDefault.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnDefault.RectSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnDefault.ShowTips = true;
            this.btnDefault.Size = new Size(149, 60);
            this.btnDefault.Style = UIStyle.Custom;
            this.btnDefault.StyleCustomMode = true;
            this.btnDefault.TabIndex = 258;
            this.btnDefault.Text = "默认配置";
            this.btnDefault.TipsFont = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // frmDBConnect
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1366, 768);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.btnTry);
            this.Controls.Add(this.uiPanel2);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.txtserver);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtpassword);
            this.Controls.Add(this.txtuid);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1366, 768);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 300);
            this.Name = "frmDBConnect";
            this.RectColor = Color.FromArgb(227, 175, 83);
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.Style = UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "数据库连接设置";
            this.TitleColor = Color.FromArgb(64, 64, 64);
            this.TitleFont = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            this.Load += new EventHandler(this.frmDBConnect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
