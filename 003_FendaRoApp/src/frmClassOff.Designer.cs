namespace FendaRo.App
{
    partial class frmClassOff
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPrint = new Sunny.UI.UIButton();
            this.btnSettlementUn = new Sunny.UI.UIButton();
            this.layOrderDetail = new Sunny.UI.UIFlowLayoutPanel();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiLine7 = new Sunny.UI.UILine();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnRefund = new Sunny.UI.UIButton();
            this.btnExit = new Sunny.UI.UIButton();
            this.btnSetup = new Sunny.UI.UIButton();
            this.pnlGridReport = new Sunny.UI.UIPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FillColor = System.Drawing.Color.White;
            this.btnPrint.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnPrint.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnPrint.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnPrint.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Location = new System.Drawing.Point(18, 41);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 9;
            this.btnPrint.RectColor = System.Drawing.Color.Silver;
            this.btnPrint.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnPrint.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnPrint.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnPrint.Size = new System.Drawing.Size(140, 52);
            this.btnPrint.Style = Sunny.UI.UIStyle.Custom;
            this.btnPrint.StyleCustomMode = true;
            this.btnPrint.TabIndex = 55;
            this.btnPrint.Text = "打印交班单";
            this.btnPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSettlementUn
            // 
            this.btnSettlementUn.BackColor = System.Drawing.Color.White;
            this.btnSettlementUn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettlementUn.FillColor = System.Drawing.Color.White;
            this.btnSettlementUn.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnSettlementUn.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSettlementUn.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSettlementUn.ForeColor = System.Drawing.Color.Black;
            this.btnSettlementUn.Location = new System.Drawing.Point(18, 325);
            this.btnSettlementUn.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSettlementUn.Name = "btnSettlementUn";
            this.btnSettlementUn.Radius = 9;
            this.btnSettlementUn.RectColor = System.Drawing.Color.Silver;
            this.btnSettlementUn.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSettlementUn.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.Size = new System.Drawing.Size(140, 52);
            this.btnSettlementUn.Style = Sunny.UI.UIStyle.Custom;
            this.btnSettlementUn.StyleCustomMode = true;
            this.btnSettlementUn.TabIndex = 57;
            this.btnSettlementUn.Text = "打印预览";
            this.btnSettlementUn.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSettlementUn.Visible = false;
            this.btnSettlementUn.Click += new System.EventHandler(this.btnSettlementUn_Click);
            // 
            // layOrderDetail
            // 
            this.layOrderDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.layOrderDetail.FillColor = System.Drawing.Color.White;
            this.layOrderDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.layOrderDetail.Location = new System.Drawing.Point(21, 67);
            this.layOrderDetail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layOrderDetail.MinimumSize = new System.Drawing.Size(1, 1);
            this.layOrderDetail.Name = "layOrderDetail";
            this.layOrderDetail.Padding = new System.Windows.Forms.Padding(2);
            this.layOrderDetail.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightBottom | Sunny.UI.UICornerRadiusSides.LeftBottom)));
            this.layOrderDetail.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.layOrderDetail.RectSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.layOrderDetail.ScrollBarBackColor = System.Drawing.Color.White;
            this.layOrderDetail.ScrollBarColor = System.Drawing.Color.Silver;
            this.layOrderDetail.ScrollBarHandleWidth = 16;
            this.layOrderDetail.ScrollBarWidth = 30;
            this.layOrderDetail.ShowText = false;
            this.layOrderDetail.Size = new System.Drawing.Size(444, 650);
            this.layOrderDetail.Style = Sunny.UI.UIStyle.Custom;
            this.layOrderDetail.StyleCustomMode = true;
            this.layOrderDetail.TabIndex = 139;
            this.layOrderDetail.Text = "uiFlowLayoutPanel1";
            this.layOrderDetail.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layOrderDetail.Visible = false;
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiLine7);
            this.uiPanel4.FillColor = System.Drawing.Color.White;
            this.uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.Location = new System.Drawing.Point(21, 18);
            this.uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.uiPanel4.Radius = 9;
            this.uiPanel4.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.LeftTop)));
            this.uiPanel4.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel4.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.uiPanel4.Size = new System.Drawing.Size(444, 50);
            this.uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel4.StyleCustomMode = true;
            this.uiPanel4.TabIndex = 140;
            this.uiPanel4.Text = "收银员交班单";
            this.uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel4.Visible = false;
            // 
            // uiLine7
            // 
            this.uiLine7.BackColor = System.Drawing.Color.White;
            this.uiLine7.FillColor = System.Drawing.Color.White;
            this.uiLine7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiLine7.LineColor2 = System.Drawing.Color.FromArgb(80, 160, 255);
            this.uiLine7.LineDashStyle = Sunny.UI.UILineDashStyle.Dash;
            this.uiLine7.Location = new System.Drawing.Point(0, 46);
            this.uiLine7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine7.Name = "uiLine7";
            this.uiLine7.Size = new System.Drawing.Size(456, 1);
            this.uiLine7.Style = Sunny.UI.UIStyle.Custom;
            this.uiLine7.StyleCustomMode = true;
            this.uiLine7.TabIndex = 123;
            // 
            // btnRefund
            // 
            this.btnRefund.BackColor = System.Drawing.Color.White;
            this.btnRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefund.FillColor = System.Drawing.Color.White;
            this.btnRefund.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnRefund.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnRefund.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnRefund.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnRefund.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.ForeColor = System.Drawing.Color.Black;
            this.btnRefund.Location = new System.Drawing.Point(18, 114);
            this.btnRefund.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Radius = 9;
            this.btnRefund.RectColor = System.Drawing.Color.Silver;
            this.btnRefund.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnRefund.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnRefund.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnRefund.Size = new System.Drawing.Size(140, 52);
            this.btnRefund.Style = Sunny.UI.UIStyle.Custom;
            this.btnRefund.StyleCustomMode = true;
            this.btnRefund.TabIndex = 148;
            this.btnRefund.Text = "交班";
            this.btnRefund.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FillColor = System.Drawing.Color.White;
            this.btnExit.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnExit.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExit.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(18, 251);
            this.btnExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Radius = 9;
            this.btnExit.RectColor = System.Drawing.Color.Silver;
            this.btnExit.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExit.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.Size = new System.Drawing.Size(140, 52);
            this.btnExit.Style = Sunny.UI.UIStyle.Custom;
            this.btnExit.StyleCustomMode = true;
            this.btnExit.TabIndex = 147;
            this.btnExit.Text = "退出";
            this.btnExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.BackColor = System.Drawing.Color.White;
            this.btnSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetup.FillColor = System.Drawing.Color.White;
            this.btnSetup.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnSetup.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSetup.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSetup.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSetup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetup.ForeColor = System.Drawing.Color.Black;
            this.btnSetup.Location = new System.Drawing.Point(18, 184);
            this.btnSetup.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Radius = 9;
            this.btnSetup.RectColor = System.Drawing.Color.Silver;
            this.btnSetup.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSetup.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSetup.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSetup.Size = new System.Drawing.Size(140, 52);
            this.btnSetup.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetup.StyleCustomMode = true;
            this.btnSetup.TabIndex = 149;
            this.btnSetup.Text = "设置";
            this.btnSetup.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // pnlGridReport
            // 
            this.pnlGridReport.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGridReport.FillColor = System.Drawing.Color.White;
            this.pnlGridReport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlGridReport.Location = new System.Drawing.Point(0, 35);
            this.pnlGridReport.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGridReport.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlGridReport.Name = "pnlGridReport";
            this.pnlGridReport.Radius = 9;
            this.pnlGridReport.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnlGridReport.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlGridReport.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnlGridReport.Size = new System.Drawing.Size(596, 642);
            this.pnlGridReport.Style = Sunny.UI.UIStyle.Custom;
            this.pnlGridReport.StyleCustomMode = true;
            this.pnlGridReport.TabIndex = 150;
            this.pnlGridReport.Text = null;
            this.pnlGridReport.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uiPanel4);
            this.panel1.Controls.Add(this.layOrderDetail);
            this.panel1.Location = new System.Drawing.Point(1039, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 463);
            this.panel1.TabIndex = 151;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnSettlementUn);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnSetup);
            this.panel2.Controls.Add(this.btnRefund);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(596, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(171, 642);
            this.panel2.TabIndex = 152;
            // 
            // frmClassOff
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(773, 677);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlGridReport);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1966, 1204);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmClassOff";
            this.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowRect = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "收银员交班";
            this.TitleColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.FOrderList_Load);
            this.Shown += new System.EventHandler(this.FOrders_Shown);
            this.uiPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

     

    }
}
