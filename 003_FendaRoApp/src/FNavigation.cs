/*
 * Builds the home page as a title, a flow panel of large buttons and a user line, and routes each
 * button to a dialog, to a page hosted in its own window, or to the main window's table or order
 * view. Dialogs go through ShowForm, which makes the main window their owner, shows them modally
 * and disposes them; pages go through ShowPage, which first wraps them in a fresh UIForm. Several
 * buttons check ProcessUtil.GetUserRole before opening anything. Each time the page becomes
 * visible, the bottom label shows the logged-in operator and today's date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace FendaRo.App
{
    /// <summary>
    /// 首页 (FMainWin page 1001): the way to the table map (the counter order in orderingMode 1)
    /// and to every screen that no other screen opens.
    /// </summary>
    public class FNavigation : UIPage
    {
        private UILabel lblTitle, lblUser;
        private FlowLayoutPanel pnlButtons;

        public FNavigation()
        {
            // InitializeComponent must run first because AddButton adds to pnlButtons, which
            // InitializeComponent creates.
            InitializeComponent();
            AddButton("桌台", btnTables_Click);
            // After the handover no shift is current: the next desk opened asks for a new one.
            AddButton("收银交班", (s, e) => { if (ShowForm(new frmClassOff()) == DialogResult.OK) AppConstVars.classId = 0; });
            AddButton("订单列表", (s, e) => ShowForm(new frmBusinessData()));
            AddButton("报表中心", (s, e) => ShowForm(new frmReportPage()));
            AddButton("沽清列表", (s, e) => ShowForm(new frmFoodSoldoutList()));
            AddButton("会员存菜", (s, e) => ShowForm(new frmSelectFoods(2, "会员存菜")));
            AddButton("会员领菜", (s, e) => ShowForm(new frmSelectFoods(3, "会员领菜")));
            AddButton("会员密码", btnPassword_Click);
            // Each guarded button opens its screen only when ProcessUtil.GetUserRole returns true
            // for the role number given.
            AddButton("付款方式", (s, e) => { if (ProcessUtil.GetUserRole(6)) ShowForm(new frmPaymentInfo()); });
            AddButton("打印机管理", (s, e) => { if (ProcessUtil.GetUserRole(6)) ShowPage(new FPrinterManage(), "打印机管理"); });
            AddButton("菜品导入", (s, e) => { if (ProcessUtil.GetUserRole(15)) ShowForm(new frmFoodImportSelect()); });
            AddButton("会员导入", (s, e) => { if (ProcessUtil.GetUserRole(14)) ShowForm(new frmUserImportSelect()); });
            AddButton("数据清理", (s, e) => { if (ProcessUtil.GetUserRole(11)) ShowForm(new frmDataClear()); });
            AddButton("数据库设置", (s, e) => { if (ProcessUtil.GetUserRole(6)) ShowForm(new frmDBConnect()); });
            AddButton("退出系统", (s, e) => Program.frmMainWin.SetMainwinClose());
        }

        private void btnTables_Click(object sender, EventArgs e)
        {
            // 现翻模式 (orderingMode 1) serves at the counter: the order page opens on desk 0.
            if (AppConstVars.systemsetup.orderingMode == 1) Program.frmMainWin.ShowOrdering(0);
            else Program.frmMainWin.ShowTables();
        }

        /// <summary>The member is looked up first (会员登录), then frmPassword changes the password.</summary>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            // Passing null starts the lookup with no member; frmPassword opens only after OK with
            // a member found.
            using (var frm = new FrmUserGetInfo(null) { Owner = Program.frmMainWin })
                if (frm.ShowDialog() == DialogResult.OK && frm.member != null) ShowForm(new frmPassword(frm.member));
        }

        private void FNavigation_VisibleChanged(object sender, EventArgs e)
        {
            // Before login sysUser is null and the label keeps its earlier text.
            if (Visible && AppConstVars.sysUser != null)
                lblUser.Text = "操作员：" + AppConstVars.sysUser.userName + "    " + DateTime.Now.ToString("yyyy-MM-dd");
        }

        private DialogResult ShowForm(Form frm)
        {
            // The form is disposed as soon as ShowDialog returns, so callers get only the
            // DialogResult and must pass a new form each time.
            using (frm)
            {
                frm.Owner = Program.frmMainWin;
                return frm.ShowDialog();
            }
        }

        /// <summary>A page (UIPage) opened in a window of its own.</summary>
        private void ShowPage(UIPage page, string title)
        {
            using (var frm = new UIForm { Text = title, Size = new Size(1024, 700), StartPosition = FormStartPosition.CenterParent })
            {
                // A Form can be added to another control's Controls only when it is not top-level;
                // WinForms throws otherwise.
                page.TopLevel = false;
                page.FormBorderStyle = FormBorderStyle.None;
                page.Dock = DockStyle.Fill;
                frm.Controls.Add(page);
                // Show is needed because a child form stays hidden until it is shown.
                page.Show();
                // Mono's modal loop disables every other open form, the page (a Form) among them.
                frm.Shown += (s, e) => page.Enabled = true;
                ShowForm(frm);
            }
        }

        private void AddButton(string text, EventHandler click)
        {
            // Names run btn0, btn1 and so on, and TabIndex follows the same count, so the tab
            // order matches the order of the AddButton calls.
            var btn = new UIButton
            {
                Name = "btn" + pnlButtons.Controls.Count,
                Text = text,
                Size = new Size(180, 110),
                Margin = new Padding(12),
                Font = new Font("微软雅黑", 15F),
                TabIndex = pnlButtons.Controls.Count
            };
            btn.Click += click;
            pnlButtons.Controls.Add(btn);
        }

        /// <summary>
        /// pnlButtons is added first so that it docks last: WinForms docks from the back of the
        /// z-order, so the title and user labels take the top and bottom strips and the panel fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new UILabel();
            lblUser = new UILabel();
            pnlButtons = new FlowLayoutPanel();
            SuspendLayout();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("微软雅黑", 20F, FontStyle.Bold);
            lblTitle.Height = 60;
            lblTitle.Text = "首页";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblUser.Dock = DockStyle.Bottom;
            lblUser.Height = 32;
            lblUser.TextAlign = ContentAlignment.MiddleRight;
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.Padding = new Padding(40, 20, 40, 20);
            pnlButtons.AutoScroll = true;
            Controls.Add(pnlButtons);
            Controls.Add(lblUser);
            Controls.Add(lblTitle);
            Name = "FNavigation";
            Text = "首页";
            VisibleChanged += FNavigation_VisibleChanged;
            ResumeLayout(false);
        }
    }
}
