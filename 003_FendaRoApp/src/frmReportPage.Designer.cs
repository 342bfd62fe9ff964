namespace FendaRo.App
{
    partial class frmReportPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ubtn_exit = new Sunny.UI.UIButton();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.btnExport = new Sunny.UI.UIButton();
            this.btn1_serach = new Sunny.UI.UIButton();
            this.dateTimeRange = new UIDateTimeRange();
            this.Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // Footer
            // 
            this.Footer.Location = new System.Drawing.Point(160, 635);
            this.Footer.Size = new System.Drawing.Size(974, 45);
            this.Footer.Visible = false;
            // 
            // Header
            // 
            this.Header.Controls.Add(this.btnExport);
            this.Header.Controls.Add(this.btn1_serach);
            this.Header.Controls.Add(this.uiLabel19);
            this.Header.Controls.Add(this.dateTimeRange);
            this.Header.Controls.Add(this.ubtn_exit);
            this.Header.Location = new System.Drawing.Point(160, 0);
            this.Header.Size = new System.Drawing.Size(974, 55);
            // 
            // Aside
            // 
            this.Aside.Location = new System.Drawing.Point(0, 0);
            this.Aside.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Aside.Size = new System.Drawing.Size(160, 680);
            this.Aside.MenuItemClick += new Sunny.UI.UINavMenu.OnMenuItemClick(this.Aside_MenuItemClick);
            // 
            // ubtn_exit
            // 
            this.ubtn_exit.BackColor = System.Drawing.Color.White;
            this.ubtn_exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ubtn_exit.FillColor = System.Drawing.Color.White;
            this.ubtn_exit.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.ubtn_exit.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.ubtn_exit.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.ubtn_exit.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.ubtn_exit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ubtn_exit.ForeColor = System.Drawing.Color.Black;
            this.ubtn_exit.Location = new System.Drawing.Point(853, 8);
            this.ubtn_exit.MinimumSize = new System.Drawing.Size(1, 1);
            this.ubtn_exit.Name = "ubtn_exit";
            this.ubtn_exit.Radius = 9;
            this.ubtn_exit.RectColor = System.Drawing.Color.Silver;
            this.ubtn_exit.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.ubtn_exit.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.ubtn_exit.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.ubtn_exit.Size = new System.Drawing.Size(109, 38);
            this.ubtn_exit.Style = Sunny.UI.UIStyle.Custom;
            this.ubtn_exit.StyleCustomMode = true;
            this.ubtn_exit.TabIndex = 145;
            this.ubtn_exit.Text = "关闭";
            this.ubtn_exit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ubtn_exit.Click += new System.EventHandler(this.ubtn_exit_Click);
            // 
            // uiLabel19
            // 
            this.uiLabel19.BackColor = System.Drawing.Color.Transparent;
            this.uiLabel19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel19.ForeColor = System.Drawing.Color.DimGray;
            this.uiLabel19.Location = new System.Drawing.Point(8, 16);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(45, 21);
            this.uiLabel19.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel19.StyleCustomMode = true;
            this.uiLabel19.TabIndex = 175;
            this.uiLabel19.Text = "时间";
            this.uiLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.FillColor = System.Drawing.Color.White;
            this.btnExport.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnExport.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExport.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExport.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Location = new System.Drawing.Point(703, 7);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Radius = 9;
            this.btnExport.RectColor = System.Drawing.Color.Silver;
            this.btnExport.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExport.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExport.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExport.Size = new System.Drawing.Size(97, 38);
            this.btnExport.Style = Sunny.UI.UIStyle.Custom;
            this.btnExport.StyleCustomMode = true;
            this.btnExport.TabIndex = 177;
            this.btnExport.Text = "导    出";
            this.btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btn1_serach
            // 
            this.btn1_serach.BackColor = System.Drawing.Color.White;
            this.btn1_serach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1_serach.FillColor = System.Drawing.Color.White;
            this.btn1_serach.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btn1_serach.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btn1_serach.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btn1_serach.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btn1_serach.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1_serach.ForeColor = System.Drawing.Color.Black;
            this.btn1_serach.Location = new System.Drawing.Point(596, 7);
            this.btn1_serach.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn1_serach.Name = "btn1_serach";
            this.btn1_serach.Radius = 9;
            this.btn1_serach.RectColor = System.Drawing.Color.Silver;
            this.btn1_serach.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btn1_serach.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btn1_serach.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btn1_serach.Size = new System.Drawing.Size(97, 38);
            this.btn1_serach.Style = Sunny.UI.UIStyle.Custom;
            this.btn1_serach.StyleCustomMode = true;
            this.btn1_serach.TabIndex = 176;
            this.btn1_serach.Text = "搜    索";
            this.btn1_serach.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1_serach.Click += new System.EventHandler(this.btn1_serach_Click);
            // 
            // dateTimeRange
            // 
            this.dateTimeRange.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.dateTimeRange.FillColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.dateTimeRange.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimeRange.Location = new System.Drawing.Point(56, 4);
            this.dateTimeRange.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimeRange.MinimumSize = new System.Drawing.Size(1, 1);
            this.dateTimeRange.Name = "dateTimeRange";
            this.dateTimeRange.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.dateTimeRange.RectColor = System.Drawing.Color.Transparent;
            this.dateTimeRange.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.dateTimeRange.Size = new System.Drawing.Size(537, 45);
            this.dateTimeRange.Style = Sunny.UI.UIStyle.Custom;
            this.dateTimeRange.StyleCustomMode = true;
            this.dateTimeRange.TabIndex = 174;
            this.dateTimeRange.Text = null;
            this.dateTimeRange.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmReportPage
            // 
            this.AllowShowTitle = false;
            this.ClientSize = new System.Drawing.Size(1134, 680);
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.Name = "frmReportPage";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowFullScreen = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowTitle = false;
            this.Text = "报表中心";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Header.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILogo uiLogo1;
        private Sunny.UI.UIButton ubtn_exit;
        private UIDateTimeRange dateTimeRange;
        private Sunny.UI.UILabel uiLabel19;
        private Sunny.UI.UIButton btnExport;
        private Sunny.UI.UIButton btn1_serach;
    }
}
