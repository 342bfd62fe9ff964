namespace FendaRo.App
{
    partial class frmDeskOperate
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
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.btnTableOpt = new Sunny.UI.UISymbolButton();
            this.btnExit = new Sunny.UI.UISymbolButton();
            this.pnlTeskType = new Sunny.UI.UIPanel();
            this.btnTableType1 = new Sunny.UI.UIButton();
            this.btnTableTypeAll = new Sunny.UI.UIButton();
            this.layTestList = new Sunny.UI.UIFlowLayoutPanel();
            this.txtNumber = new UIKeyboardTextBox();
            this.uiPanel1.SuspendLayout();
            this.pnlTeskType.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.Controls.Add(this.txtNumber);
            this.uiPanel1.Controls.Add(this.btnTableOpt);
            this.uiPanel1.Controls.Add(this.btnExit);
            this.uiPanel1.Controls.Add(this.pnlTeskType);
            this.uiPanel1.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.uiPanel1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPanel1.Size = new System.Drawing.Size(1366, 60);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 1;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTableOpt
            // 
            this.btnTableOpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableOpt.FillColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnTableOpt.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnTableOpt.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnTableOpt.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableOpt.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableOpt.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableOpt.ForeColor = System.Drawing.Color.Black;
            this.btnTableOpt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTableOpt.Location = new System.Drawing.Point(1237, 8);
            this.btnTableOpt.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTableOpt.Name = "btnTableOpt";
            this.btnTableOpt.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnTableOpt.Radius = 9;
            this.btnTableOpt.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableOpt.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnTableOpt.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableOpt.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableOpt.Size = new System.Drawing.Size(121, 48);
            this.btnTableOpt.Style = Sunny.UI.UIStyle.Custom;
            this.btnTableOpt.StyleCustomMode = true;
            this.btnTableOpt.Symbol = 0;
            this.btnTableOpt.TabIndex = 47;
            this.btnTableOpt.Text = "确 定";
            this.btnTableOpt.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableOpt.Click += new System.EventHandler(this.btnTableOpt_Click);
            // 
            // btnExit
            // 
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FillColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnExit.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnExit.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExit.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(0, 12);
            this.btnExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Radius = 40;
            this.btnExit.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom)));
            this.btnExit.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnExit.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExit.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.Size = new System.Drawing.Size(100, 40);
            this.btnExit.Style = Sunny.UI.UIStyle.Custom;
            this.btnExit.StyleCustomMode = true;
            this.btnExit.Symbol = 61514;
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "返回";
            this.btnExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlTeskType
            // 
            this.pnlTeskType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTeskType.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnlTeskType.Controls.Add(this.btnTableType1);
            this.pnlTeskType.Controls.Add(this.btnTableTypeAll);
            this.pnlTeskType.FillColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.pnlTeskType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTeskType.Location = new System.Drawing.Point(326, 8);
            this.pnlTeskType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTeskType.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTeskType.Name = "pnlTeskType";
            this.pnlTeskType.Radius = 9;
            this.pnlTeskType.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.pnlTeskType.Size = new System.Drawing.Size(799, 47);
            this.pnlTeskType.Style = Sunny.UI.UIStyle.Custom;
            this.pnlTeskType.StyleCustomMode = true;
            this.pnlTeskType.TabIndex = 4;
            this.pnlTeskType.Text = null;
            this.pnlTeskType.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTableType1
            // 
            this.btnTableType1.BackColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableType1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableType1.FillColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableType1.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnTableType1.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnTableType1.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnTableType1.FillSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnTableType1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableType1.ForeHoverColor = System.Drawing.Color.Black;
            this.btnTableType1.ForePressColor = System.Drawing.Color.Black;
            this.btnTableType1.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnTableType1.Location = new System.Drawing.Point(122, 3);
            this.btnTableType1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTableType1.Name = "btnTableType1";
            this.btnTableType1.Radius = 9;
            this.btnTableType1.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableType1.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnTableType1.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnTableType1.RectSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnTableType1.Size = new System.Drawing.Size(120, 40);
            this.btnTableType1.Style = Sunny.UI.UIStyle.Custom;
            this.btnTableType1.StyleCustomMode = true;
            this.btnTableType1.TabIndex = 2;
            this.btnTableType1.Text = "大厅";
            this.btnTableType1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableType1.Click += new System.EventHandler(this.btnTableTypeAll_Click);
            // 
            // btnTableTypeAll
            // 
            this.btnTableTypeAll.BackColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableTypeAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableTypeAll.FillColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableTypeAll.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnTableTypeAll.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnTableTypeAll.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnTableTypeAll.FillSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnTableTypeAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableTypeAll.ForeHoverColor = System.Drawing.Color.Black;
            this.btnTableTypeAll.ForePressColor = System.Drawing.Color.Black;
            this.btnTableTypeAll.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnTableTypeAll.Location = new System.Drawing.Point(1, 3);
            this.btnTableTypeAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTableTypeAll.Name = "btnTableTypeAll";
            this.btnTableTypeAll.Radius = 9;
            this.btnTableTypeAll.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnTableTypeAll.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnTableTypeAll.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnTableTypeAll.RectSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnTableTypeAll.Selected = true;
            this.btnTableTypeAll.Size = new System.Drawing.Size(120, 40);
            this.btnTableTypeAll.Style = Sunny.UI.UIStyle.Custom;
            this.btnTableTypeAll.StyleCustomMode = true;
            this.btnTableTypeAll.TabIndex = 1;
            this.btnTableTypeAll.Tag = "0";
            this.btnTableTypeAll.Text = "全部";
            this.btnTableTypeAll.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableTypeAll.Click += new System.EventHandler(this.btnTableTypeAll_Click);
            // 
            // layTestList
            // 
            this.layTestList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.layTestList.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.layTestList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.layTestList.Location = new System.Drawing.Point(6, 62);
            this.layTestList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layTestList.MinimumSize = new System.Drawing.Size(1, 1);
            this.layTestList.Name = "layTestList";
            this.layTestList.Padding = new System.Windows.Forms.Padding(2);
            this.layTestList.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.layTestList.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.layTestList.ScrollBarBackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.layTestList.ScrollBarColor = System.Drawing.Color.Silver;
            this.layTestList.ScrollBarHandleWidth = 16;
            this.layTestList.ScrollBarWidth = 25;
            this.layTestList.ShowText = false;
            this.layTestList.Size = new System.Drawing.Size(1355, 694);
            this.layTestList.Style = Sunny.UI.UIStyle.Custom;
            this.layTestList.StyleCustomMode = true;
            this.layTestList.TabIndex = 85;
            this.layTestList.Text = "uiFlowLayoutPanel2";
            this.layTestList.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNumber
            // 
            this.txtNumber.FillColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.txtNumber.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            this.txtNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNumber.ForeColor = System.Drawing.Color.White;
            this.txtNumber.Location = new System.Drawing.Point(107, 10);
            this.txtNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNumber.MinimumSize = new System.Drawing.Size(63, 0);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Padding = new System.Windows.Forms.Padding(5, 0, 60, 2);
            this.txtNumber.Radius = 9;
            this.txtNumber.RectColor = System.Drawing.Color.White;
            this.txtNumber.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.txtNumber.ShowText = false;
            this.txtNumber.Size = new System.Drawing.Size(214, 44);
            this.txtNumber.Style = Sunny.UI.UIStyle.Custom;
            this.txtNumber.StyleCustomMode = true;
            this.txtNumber.SymbolDropDown = 261724;
            this.txtNumber.SymbolNormal = 261724;
            this.txtNumber.SymbolSize = 40;
            this.txtNumber.TabIndex = 44;
            this.txtNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNumber.Watermark = "桌台名称/首字母/助记码";
            // 
            // frmDeskOperate
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.Controls.Add(this.layTestList);
            this.Controls.Add(this.uiPanel1);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "frmDeskOperate";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowRect = false;
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "FTables";
            this.TitleColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.frmDeskOperate_Load);
            this.Shown += new System.EventHandler(this.FTables_Shown);
            this.uiPanel1.ResumeLayout(false);
            this.pnlTeskType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UISymbolButton btnExit;
        private Sunny.UI.UIPanel pnlTeskType;
        private Sunny.UI.UIButton btnTableTypeAll;
        private Sunny.UI.UIButton btnTableType1;
        private Sunny.UI.UIFlowLayoutPanel layTestList;
        private UIKeyboardTextBox txtNumber;
        private Sunny.UI.UISymbolButton btnTableOpt;
    }
}
