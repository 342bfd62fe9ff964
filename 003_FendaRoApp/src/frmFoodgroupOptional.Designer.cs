namespace FendaRo.App
{
    partial class frmFoodgroupOptional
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

        private void InitializeComponent()
        {
            this.lblFoodName = new Sunny.UI.UILabel();
            this.pnl_top_cmd = new Sunny.UI.UIPanel();
            this.btnOk = new Sunny.UI.UISymbolButton();
            this.sbtHome = new Sunny.UI.UISymbolButton();
            this.layFoodList = new Sunny.UI.UIFlowLayoutPanel();
            this.pnl_top_cmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFoodName
            // 
            this.lblFoodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFoodName.AutoSize = true;
            this.lblFoodName.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.lblFoodName.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFoodName.ForeColor = System.Drawing.Color.White;
            this.lblFoodName.Location = new System.Drawing.Point(148, 14);
            this.lblFoodName.Name = "lblFoodName";
            this.lblFoodName.Size = new System.Drawing.Size(172, 27);
            this.lblFoodName.Style = Sunny.UI.UIStyle.Custom;
            this.lblFoodName.StyleCustomMode = true;
            this.lblFoodName.TabIndex = 51;
            this.lblFoodName.Text = "加料：桂花脆皮鸭";
            this.lblFoodName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_top_cmd
            // 
            this.pnl_top_cmd.Controls.Add(this.btnOk);
            this.pnl_top_cmd.Controls.Add(this.sbtHome);
            this.pnl_top_cmd.Controls.Add(this.lblFoodName);
            this.pnl_top_cmd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top_cmd.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_top_cmd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_top_cmd.Location = new System.Drawing.Point(2, 2);
            this.pnl_top_cmd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_top_cmd.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_top_cmd.Name = "pnl_top_cmd";
            this.pnl_top_cmd.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_top_cmd.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_top_cmd.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_top_cmd.Size = new System.Drawing.Size(891, 58);
            this.pnl_top_cmd.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_top_cmd.StyleCustomMode = true;
            this.pnl_top_cmd.TabIndex = 151;
            this.pnl_top_cmd.Text = null;
            this.pnl_top_cmd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(255, 205, 0);
            this.btnOk.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnOk.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnOk.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnOk.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnOk.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(714, 8);
            this.btnOk.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 10;
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnOk.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnOk.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnOk.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnOk.Size = new System.Drawing.Size(144, 45);
            this.btnOk.Style = Sunny.UI.UIStyle.Custom;
            this.btnOk.StyleCustomMode = true;
            this.btnOk.SymbolColor = System.Drawing.Color.DarkBlue;
            this.btnOk.TabIndex = 52;
            this.btnOk.Text = "确 定";
            this.btnOk.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // sbtHome
            // 
            this.sbtHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbtHome.FillColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.sbtHome.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.sbtHome.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.sbtHome.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbtHome.Location = new System.Drawing.Point(0, 10);
            this.sbtHome.MinimumSize = new System.Drawing.Size(1, 1);
            this.sbtHome.Name = "sbtHome";
            this.sbtHome.Radius = 40;
            this.sbtHome.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom)));
            this.sbtHome.RectColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.sbtHome.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.sbtHome.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.Size = new System.Drawing.Size(100, 40);
            this.sbtHome.Style = Sunny.UI.UIStyle.Custom;
            this.sbtHome.StyleCustomMode = true;
            this.sbtHome.Symbol = 61514;
            this.sbtHome.TabIndex = 0;
            this.sbtHome.Text = "返回";
            this.sbtHome.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbtHome.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // layFoodList
            // 
            this.layFoodList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layFoodList.FillColor = System.Drawing.Color.White;
            this.layFoodList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.layFoodList.Location = new System.Drawing.Point(2, 60);
            this.layFoodList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layFoodList.MinimumSize = new System.Drawing.Size(1, 1);
            this.layFoodList.Name = "layFoodList";
            this.layFoodList.Padding = new System.Windows.Forms.Padding(2);
            this.layFoodList.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.layFoodList.RectColor = System.Drawing.Color.White;
            this.layFoodList.ScrollBarBackColor = System.Drawing.Color.White;
            this.layFoodList.ScrollBarColor = System.Drawing.Color.Silver;
            this.layFoodList.ScrollBarHandleWidth = 16;
            this.layFoodList.ScrollBarWidth = 30;
            this.layFoodList.ShowText = false;
            this.layFoodList.Size = new System.Drawing.Size(891, 530);
            this.layFoodList.Style = Sunny.UI.UIStyle.Custom;
            this.layFoodList.StyleCustomMode = true;
            this.layFoodList.TabIndex = 152;
            this.layFoodList.Text = null;
            this.layFoodList.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmFoodgroupOptional
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(895, 592);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.Controls.Add(this.layFoodList);
            this.Controls.Add(this.pnl_top_cmd);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFoodgroupOptional";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.RectColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "套餐选择";
            this.TitleColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Load += new System.EventHandler(this.frmfoodgroup_Load);
            this.pnl_top_cmd.ResumeLayout(false);
            this.pnl_top_cmd.PerformLayout();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UILabel lblFoodName;
        private Sunny.UI.UIPanel pnl_top_cmd;
        private Sunny.UI.UISymbolButton sbtHome;
        private Sunny.UI.UIFlowLayoutPanel layFoodList;
        private Sunny.UI.UISymbolButton btnOk;
    }
}
