namespace FendaRo.App
{
    partial class UIDeskManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            btnSetFeed = new Sunny.UI.UIButton();
            btnTableMerge = new Sunny.UI.UIButton();
            uiButton1 = new Sunny.UI.UIButton();
            uiButton2 = new Sunny.UI.UIButton();
            pnlTeskType = new Sunny.UI.UIPanel();
            uiLabel45 = new Sunny.UI.UILabel();
            uiPanel1 = new Sunny.UI.UIPanel();
            uiLabel2 = new Sunny.UI.UILabel();
            uiPanel2 = new Sunny.UI.UIPanel();
            uiLabel4 = new Sunny.UI.UILabel();
            uiPanel3 = new Sunny.UI.UIPanel();
            uiLabel6 = new Sunny.UI.UILabel();
            uiPanel4 = new Sunny.UI.UIPanel();
            uiButton3 = new Sunny.UI.UIButton();
            uiLabel8 = new Sunny.UI.UILabel();
            pnlTeskType.SuspendLayout();
            uiPanel1.SuspendLayout();
            uiPanel2.SuspendLayout();
            uiPanel3.SuspendLayout();
            uiPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // btnSetFeed
            // 
            btnSetFeed.BackColor = System.Drawing.Color.White;
            btnSetFeed.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSetFeed.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            btnSetFeed.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            btnSetFeed.FillDisableColor = System.Drawing.Color.White;
            btnSetFeed.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            btnSetFeed.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnSetFeed.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnSetFeed.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSetFeed.ForeColor = System.Drawing.Color.Black;
            btnSetFeed.Location = new System.Drawing.Point(10, 10);
            btnSetFeed.MinimumSize = new System.Drawing.Size(1, 1);
            btnSetFeed.Name = "btnSetFeed";
            btnSetFeed.Radius = 9;
            btnSetFeed.RectColor = System.Drawing.Color.Silver;
            btnSetFeed.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            btnSetFeed.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnSetFeed.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnSetFeed.Size = new System.Drawing.Size(165, 47);
            btnSetFeed.Style = Sunny.UI.UIStyle.Custom;
            btnSetFeed.StyleCustomMode = true;
            btnSetFeed.TabIndex = 4;
            btnSetFeed.Text = "转台";
            btnSetFeed.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // btnTableMerge
            // 
            btnTableMerge.BackColor = System.Drawing.Color.White;
            btnTableMerge.Cursor = System.Windows.Forms.Cursors.Hand;
            btnTableMerge.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            btnTableMerge.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            btnTableMerge.FillDisableColor = System.Drawing.Color.White;
            btnTableMerge.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            btnTableMerge.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnTableMerge.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnTableMerge.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnTableMerge.ForeColor = System.Drawing.Color.Black;
            btnTableMerge.Location = new System.Drawing.Point(9, 10);
            btnTableMerge.MinimumSize = new System.Drawing.Size(1, 1);
            btnTableMerge.Name = "btnTableMerge";
            btnTableMerge.Radius = 9;
            btnTableMerge.RectColor = System.Drawing.Color.Silver;
            btnTableMerge.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            btnTableMerge.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnTableMerge.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            btnTableMerge.Size = new System.Drawing.Size(165, 49);
            btnTableMerge.Style = Sunny.UI.UIStyle.Custom;
            btnTableMerge.StyleCustomMode = true;
            btnTableMerge.TabIndex = 3;
            btnTableMerge.Text = "拼台";
            btnTableMerge.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // uiButton1
            // 
            uiButton1.BackColor = System.Drawing.Color.White;
            uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            uiButton1.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            uiButton1.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            uiButton1.FillDisableColor = System.Drawing.Color.White;
            uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton1.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton1.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton1.ForeColor = System.Drawing.Color.Black;
            uiButton1.Location = new System.Drawing.Point(12, 13);
            uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton1.Name = "uiButton1";
            uiButton1.Radius = 9;
            uiButton1.RectColor = System.Drawing.Color.Silver;
            uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton1.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton1.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton1.Size = new System.Drawing.Size(165, 47);
            uiButton1.Style = Sunny.UI.UIStyle.Custom;
            uiButton1.StyleCustomMode = true;
            uiButton1.TabIndex = 6;
            uiButton1.Text = "联台";
            uiButton1.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // uiButton2
            // 
            uiButton2.BackColor = System.Drawing.Color.White;
            uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            uiButton2.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            uiButton2.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            uiButton2.FillDisableColor = System.Drawing.Color.White;
            uiButton2.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton2.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton2.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton2.ForeColor = System.Drawing.Color.Black;
            uiButton2.Location = new System.Drawing.Point(11, 12);
            uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton2.Name = "uiButton2";
            uiButton2.Radius = 9;
            uiButton2.RectColor = System.Drawing.Color.Silver;
            uiButton2.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton2.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton2.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton2.Size = new System.Drawing.Size(165, 49);
            uiButton2.Style = Sunny.UI.UIStyle.Custom;
            uiButton2.StyleCustomMode = true;
            uiButton2.TabIndex = 5;
            uiButton2.Text = "合台";
            uiButton2.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // pnlTeskType
            // 
            pnlTeskType.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlTeskType.Controls.Add(uiLabel45);
            pnlTeskType.Controls.Add(btnTableMerge);
            pnlTeskType.FillColor = System.Drawing.Color.White;
            pnlTeskType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlTeskType.Location = new System.Drawing.Point(17, 25);
            pnlTeskType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pnlTeskType.MinimumSize = new System.Drawing.Size(1, 1);
            pnlTeskType.Name = "pnlTeskType";
            pnlTeskType.Radius = 15;
            pnlTeskType.RectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pnlTeskType.Size = new System.Drawing.Size(355, 98);
            pnlTeskType.Style = Sunny.UI.UIStyle.Custom;
            pnlTeskType.StyleCustomMode = true;
            pnlTeskType.TabIndex = 7;
            pnlTeskType.Text = null;
            pnlTeskType.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel45
            // 
            uiLabel45.AutoSize = true;
            uiLabel45.BackColor = System.Drawing.Color.White;
            uiLabel45.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel45.ForeColor = System.Drawing.Color.Gray;
            uiLabel45.Location = new System.Drawing.Point(7, 65);
            uiLabel45.Name = "uiLabel45";
            uiLabel45.Size = new System.Drawing.Size(331, 20);
            uiLabel45.Style = Sunny.UI.UIStyle.Custom;
            uiLabel45.StyleCustomMode = true;
            uiLabel45.TabIndex = 11;
            uiLabel45.Text = "注：一台多单，即一张台可以开多张单，单独结帐。";
            uiLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            uiPanel1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel1.Controls.Add(uiLabel2);
            uiPanel1.Controls.Add(btnSetFeed);
            uiPanel1.FillColor = System.Drawing.Color.White;
            uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel1.Location = new System.Drawing.Point(17, 129);
            uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.Radius = 15;
            uiPanel1.RectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel1.Size = new System.Drawing.Size(355, 98);
            uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            uiPanel1.StyleCustomMode = true;
            uiPanel1.TabIndex = 8;
            uiPanel1.Text = null;
            uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel2
            // 
            uiLabel2.AutoSize = true;
            uiLabel2.BackColor = System.Drawing.Color.White;
            uiLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel2.ForeColor = System.Drawing.Color.Gray;
            uiLabel2.Location = new System.Drawing.Point(9, 63);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new System.Drawing.Size(289, 20);
            uiLabel2.Style = Sunny.UI.UIStyle.Custom;
            uiLabel2.StyleCustomMode = true;
            uiLabel2.TabIndex = 11;
            uiLabel2.Text = "注：从A台转到B台，B台必须是未开台状态。";
            uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel2
            // 
            uiPanel2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel2.Controls.Add(uiLabel4);
            uiPanel2.Controls.Add(uiButton2);
            uiPanel2.FillColor = System.Drawing.Color.White;
            uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel2.Location = new System.Drawing.Point(17, 233);
            uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel2.Name = "uiPanel2";
            uiPanel2.Radius = 15;
            uiPanel2.RectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel2.Size = new System.Drawing.Size(355, 98);
            uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            uiPanel2.StyleCustomMode = true;
            uiPanel2.TabIndex = 9;
            uiPanel2.Text = null;
            uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel4
            // 
            uiLabel4.AutoSize = true;
            uiLabel4.BackColor = System.Drawing.Color.White;
            uiLabel4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel4.ForeColor = System.Drawing.Color.Gray;
            uiLabel4.Location = new System.Drawing.Point(10, 69);
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Size = new System.Drawing.Size(233, 20);
            uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            uiLabel4.StyleCustomMode = true;
            uiLabel4.TabIndex = 11;
            uiLabel4.Text = "注：多台一单，一次下单一次结算。";
            uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel3
            // 
            uiPanel3.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel3.Controls.Add(uiLabel6);
            uiPanel3.Controls.Add(uiButton1);
            uiPanel3.FillColor = System.Drawing.Color.White;
            uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel3.Location = new System.Drawing.Point(17, 340);
            uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel3.Name = "uiPanel3";
            uiPanel3.Radius = 15;
            uiPanel3.RectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel3.Size = new System.Drawing.Size(355, 98);
            uiPanel3.Style = Sunny.UI.UIStyle.Custom;
            uiPanel3.StyleCustomMode = true;
            uiPanel3.TabIndex = 10;
            uiPanel3.Text = null;
            uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel6
            // 
            uiLabel6.AutoSize = true;
            uiLabel6.BackColor = System.Drawing.Color.White;
            uiLabel6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel6.ForeColor = System.Drawing.Color.Gray;
            uiLabel6.Location = new System.Drawing.Point(10, 68);
            uiLabel6.Name = "uiLabel6";
            uiLabel6.Size = new System.Drawing.Size(345, 20);
            uiLabel6.Style = Sunny.UI.UIStyle.Custom;
            uiLabel6.StyleCustomMode = true;
            uiLabel6.TabIndex = 11;
            uiLabel6.Text = "注：多台多单，一台下单，所有联台同步相同的菜单。";
            uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel4
            // 
            uiPanel4.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel4.Controls.Add(uiButton3);
            uiPanel4.Controls.Add(uiLabel8);
            uiPanel4.FillColor = System.Drawing.Color.White;
            uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel4.Location = new System.Drawing.Point(17, 448);
            uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel4.Name = "uiPanel4";
            uiPanel4.Radius = 15;
            uiPanel4.RectColor = System.Drawing.Color.FromArgb(240, 240, 240);
            uiPanel4.Size = new System.Drawing.Size(355, 98);
            uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            uiPanel4.StyleCustomMode = true;
            uiPanel4.TabIndex = 11;
            uiPanel4.Text = null;
            uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiButton3
            // 
            uiButton3.BackColor = System.Drawing.Color.White;
            uiButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            uiButton3.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            uiButton3.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            uiButton3.FillDisableColor = System.Drawing.Color.White;
            uiButton3.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton3.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton3.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton3.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton3.ForeColor = System.Drawing.Color.Black;
            uiButton3.Location = new System.Drawing.Point(14, 11);
            uiButton3.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton3.Name = "uiButton3";
            uiButton3.Radius = 9;
            uiButton3.RectColor = System.Drawing.Color.Silver;
            uiButton3.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            uiButton3.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton3.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            uiButton3.Size = new System.Drawing.Size(165, 47);
            uiButton3.Style = Sunny.UI.UIStyle.Custom;
            uiButton3.StyleCustomMode = true;
            uiButton3.TabIndex = 13;
            uiButton3.Text = "消台";
            uiButton3.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // uiLabel8
            // 
            uiLabel8.AutoSize = true;
            uiLabel8.BackColor = System.Drawing.Color.White;
            uiLabel8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel8.ForeColor = System.Drawing.Color.Gray;
            uiLabel8.Location = new System.Drawing.Point(10, 67);
            uiLabel8.Name = "uiLabel8";
            uiLabel8.Size = new System.Drawing.Size(261, 20);
            uiLabel8.Style = Sunny.UI.UIStyle.Custom;
            uiLabel8.StyleCustomMode = true;
            uiLabel8.TabIndex = 11;
            uiLabel8.Text = "注：取消桌台，已下单的桌台不能取消。";
            uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UIDeskManage
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            Controls.Add(uiPanel4);
            Controls.Add(uiPanel3);
            Controls.Add(uiPanel2);
            Controls.Add(uiPanel1);
            Controls.Add(pnlTeskType);
            FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            MaximumSize = new System.Drawing.Size(400, 708);
            MinimumSize = new System.Drawing.Size(100, 200);
            Name = "UIDeskManage";
            Radius = 10;
            RadiusSides = Sunny.UI.UICornerRadiusSides.All;
            RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            Size = new System.Drawing.Size(392, 566);
            Style = Sunny.UI.UIStyle.Custom;
            StyleCustomMode = true;
            pnlTeskType.ResumeLayout(false);
            pnlTeskType.PerformLayout();
            uiPanel1.ResumeLayout(false);
            uiPanel1.PerformLayout();
            uiPanel2.ResumeLayout(false);
            uiPanel2.PerformLayout();
            uiPanel3.ResumeLayout(false);
            uiPanel3.PerformLayout();
            uiPanel4.ResumeLayout(false);
            uiPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Sunny.UI.UIButton btnSetFeed;
        private Sunny.UI.UIButton btnTableMerge;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIPanel pnlTeskType;
        private Sunny.UI.UILabel uiLabel45;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIButton uiButton3;
    }
}
