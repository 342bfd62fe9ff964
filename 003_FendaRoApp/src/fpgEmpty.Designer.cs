namespace FendaRo.App
{
    partial class fpgEmpty
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI Designer generated code

        private void InitializeComponent()
        {
            pnlBotton = new Sunny.UI.UIPanel();
            pnlCenter = new Sunny.UI.UIPanel();
            pnlTop = new Sunny.UI.UIPanel();
            tab2_foodName = new UIKeyboardTextBox();
            uiPanel8 = new Sunny.UI.UIPanel();
            uiPanel4 = new Sunny.UI.UIPanel();
            tab2_foodtype = new Sunny.UI.UIComboBox();
            txt2_classNumber = new UIKeyboardTextBox();
            uiPanel9 = new Sunny.UI.UIPanel();
            btn2_export = new Sunny.UI.UIButton();
            btn2_search = new Sunny.UI.UIButton();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBotton
            // 
            pnlBotton.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlBotton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlBotton.Location = new System.Drawing.Point(0, 404);
            pnlBotton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pnlBotton.MinimumSize = new System.Drawing.Size(1, 1);
            pnlBotton.Name = "pnlBotton";
            pnlBotton.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            pnlBotton.Size = new System.Drawing.Size(800, 58);
            pnlBotton.TabIndex = 133;
            pnlBotton.Text = null;
            pnlBotton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCenter
            // 
            pnlCenter.Dock = System.Windows.Forms.DockStyle.Top;
            pnlCenter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlCenter.Location = new System.Drawing.Point(0, 58);
            pnlCenter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pnlCenter.MinimumSize = new System.Drawing.Size(1, 1);
            pnlCenter.Name = "pnlCenter";
            pnlCenter.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            pnlCenter.Size = new System.Drawing.Size(800, 420);
            pnlCenter.TabIndex = 132;
            pnlCenter.Text = null;
            pnlCenter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(tab2_foodName);
            pnlTop.Controls.Add(uiPanel8);
            pnlTop.Controls.Add(uiPanel4);
            pnlTop.Controls.Add(tab2_foodtype);
            pnlTop.Controls.Add(txt2_classNumber);
            pnlTop.Controls.Add(uiPanel9);
            pnlTop.Controls.Add(btn2_export);
            pnlTop.Controls.Add(btn2_search);
            pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pnlTop.Location = new System.Drawing.Point(0, 0);
            pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            pnlTop.Name = "pnlTop";
            pnlTop.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            pnlTop.Size = new System.Drawing.Size(800, 58);
            pnlTop.TabIndex = 131;
            pnlTop.Text = null;
            pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tab2_foodName
            // 
            tab2_foodName.BackColor = System.Drawing.Color.White;
            tab2_foodName.FillColor = System.Drawing.Color.White;
            tab2_foodName.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            tab2_foodName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tab2_foodName.ForeColor = System.Drawing.Color.DimGray;
            tab2_foodName.Location = new System.Drawing.Point(569, 11);
            tab2_foodName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tab2_foodName.MinimumSize = new System.Drawing.Size(63, 0);
            tab2_foodName.Name = "tab2_foodName";
            tab2_foodName.Padding = new System.Windows.Forms.Padding(5, 0, 60, 2);
            tab2_foodName.Radius = 3;
            tab2_foodName.RectColor = System.Drawing.Color.LightGray;
            tab2_foodName.ShowText = false;
            tab2_foodName.Size = new System.Drawing.Size(159, 36);
            tab2_foodName.Style = Sunny.UI.UIStyle.Custom;
            tab2_foodName.StyleCustomMode = true;
            tab2_foodName.SymbolDropDown = 261724;
            tab2_foodName.SymbolNormal = 261724;
            tab2_foodName.SymbolSize = 40;
            tab2_foodName.TabIndex = 195;
            tab2_foodName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tab2_foodName.Watermark = "";
            // 
            // uiPanel8
            // 
            uiPanel8.FillColor = System.Drawing.Color.White;
            uiPanel8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel8.Location = new System.Drawing.Point(484, 11);
            uiPanel8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel8.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel8.Name = "uiPanel8";
            uiPanel8.Radius = 3;
            uiPanel8.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            uiPanel8.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            uiPanel8.Size = new System.Drawing.Size(86, 36);
            uiPanel8.Style = Sunny.UI.UIStyle.Custom;
            uiPanel8.StyleCustomMode = true;
            uiPanel8.TabIndex = 194;
            uiPanel8.Text = "菜品名称";
            uiPanel8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel4
            // 
            uiPanel4.FillColor = System.Drawing.Color.White;
            uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel4.Location = new System.Drawing.Point(270, 10);
            uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel4.Name = "uiPanel4";
            uiPanel4.Radius = 3;
            uiPanel4.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            uiPanel4.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            uiPanel4.Size = new System.Drawing.Size(86, 36);
            uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            uiPanel4.StyleCustomMode = true;
            uiPanel4.TabIndex = 193;
            uiPanel4.Text = "菜品分类";
            uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tab2_foodtype
            // 
            tab2_foodtype.DataSource = null;
            tab2_foodtype.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            tab2_foodtype.FillColor = System.Drawing.Color.White;
            tab2_foodtype.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tab2_foodtype.Items.AddRange(new object[] { "未付款", "已付款" });
            tab2_foodtype.Location = new System.Drawing.Point(355, 10);
            tab2_foodtype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tab2_foodtype.MinimumSize = new System.Drawing.Size(63, 0);
            tab2_foodtype.Name = "tab2_foodtype";
            tab2_foodtype.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            tab2_foodtype.Radius = 2;
            tab2_foodtype.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tab2_foodtype.Size = new System.Drawing.Size(115, 36);
            tab2_foodtype.Style = Sunny.UI.UIStyle.Custom;
            tab2_foodtype.StyleCustomMode = true;
            tab2_foodtype.TabIndex = 192;
            tab2_foodtype.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tab2_foodtype.Watermark = "";
            // 
            // txt2_classNumber
            // 
            txt2_classNumber.BackColor = System.Drawing.Color.White;
            txt2_classNumber.FillColor = System.Drawing.Color.White;
            txt2_classNumber.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            txt2_classNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txt2_classNumber.ForeColor = System.Drawing.Color.DimGray;
            txt2_classNumber.Location = new System.Drawing.Point(99, 9);
            txt2_classNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txt2_classNumber.MinimumSize = new System.Drawing.Size(63, 0);
            txt2_classNumber.Name = "txt2_classNumber";
            txt2_classNumber.Padding = new System.Windows.Forms.Padding(5, 0, 60, 2);
            txt2_classNumber.Radius = 3;
            txt2_classNumber.RectColor = System.Drawing.Color.LightGray;
            txt2_classNumber.ShowText = false;
            txt2_classNumber.Size = new System.Drawing.Size(159, 36);
            txt2_classNumber.Style = Sunny.UI.UIStyle.Custom;
            txt2_classNumber.StyleCustomMode = true;
            txt2_classNumber.SymbolDropDown = 261724;
            txt2_classNumber.SymbolNormal = 261724;
            txt2_classNumber.SymbolSize = 40;
            txt2_classNumber.TabIndex = 190;
            txt2_classNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txt2_classNumber.Watermark = "班次编号";
            // 
            // uiPanel9
            // 
            uiPanel9.FillColor = System.Drawing.Color.White;
            uiPanel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel9.Location = new System.Drawing.Point(14, 9);
            uiPanel9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiPanel9.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel9.Name = "uiPanel9";
            uiPanel9.Radius = 3;
            uiPanel9.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            uiPanel9.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            uiPanel9.Size = new System.Drawing.Size(86, 36);
            uiPanel9.Style = Sunny.UI.UIStyle.Custom;
            uiPanel9.StyleCustomMode = true;
            uiPanel9.TabIndex = 189;
            uiPanel9.Text = "班次编号";
            uiPanel9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn2_export
            // 
            btn2_export.BackColor = System.Drawing.Color.White;
            btn2_export.Cursor = System.Windows.Forms.Cursors.Hand;
            btn2_export.FillColor = System.Drawing.Color.White;
            btn2_export.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            btn2_export.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            btn2_export.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_export.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_export.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn2_export.ForeColor = System.Drawing.Color.Black;
            btn2_export.Location = new System.Drawing.Point(865, 9);
            btn2_export.MinimumSize = new System.Drawing.Size(1, 1);
            btn2_export.Name = "btn2_export";
            btn2_export.Radius = 9;
            btn2_export.RectColor = System.Drawing.Color.Silver;
            btn2_export.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            btn2_export.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_export.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_export.Size = new System.Drawing.Size(97, 38);
            btn2_export.Style = Sunny.UI.UIStyle.Custom;
            btn2_export.StyleCustomMode = true;
            btn2_export.TabIndex = 161;
            btn2_export.Text = "导    出";
            btn2_export.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // btn2_search
            // 
            btn2_search.BackColor = System.Drawing.Color.White;
            btn2_search.Cursor = System.Windows.Forms.Cursors.Hand;
            btn2_search.FillColor = System.Drawing.Color.White;
            btn2_search.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            btn2_search.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            btn2_search.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_search.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_search.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btn2_search.ForeColor = System.Drawing.Color.Black;
            btn2_search.Location = new System.Drawing.Point(758, 9);
            btn2_search.MinimumSize = new System.Drawing.Size(1, 1);
            btn2_search.Name = "btn2_search";
            btn2_search.Radius = 9;
            btn2_search.RectColor = System.Drawing.Color.Silver;
            btn2_search.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            btn2_search.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_search.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btn2_search.Size = new System.Drawing.Size(97, 38);
            btn2_search.Style = Sunny.UI.UIStyle.Custom;
            btn2_search.StyleCustomMode = true;
            btn2_search.TabIndex = 139;
            btn2_search.Text = "搜    索";
            btn2_search.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // fpgEmpty
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 462);
            Controls.Add(pnlBotton);
            Controls.Add(pnlCenter);
            Controls.Add(pnlTop);
            Name = "fpgEmpty";
            PageIndex = 1003;
            Text = "FPage3";
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }
        private Sunny.UI.UIPanel pnlBotton;
        private Sunny.UI.UIPanel pnlCenter;
        private Sunny.UI.UIPanel pnlTop;
        private UIKeyboardTextBox tab2_foodName;
        private Sunny.UI.UIPanel uiPanel8;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UIComboBox tab2_foodtype;
        private UIKeyboardTextBox txt2_classNumber;
        private Sunny.UI.UIPanel uiPanel9;
        private Sunny.UI.UIButton btn2_export;
        private Sunny.UI.UIButton btn2_search;
        #endregion
    }
}
