namespace FendaRo.PrintService
{
    partial class frmBillTemplateEdit
    {
        /// <summary>
        /// 设计器变量。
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
            this.rbData = new Sunny.UI.UIRadioButton();
            this.rbBlank = new Sunny.UI.UIRadioButton();
            this.rbLine = new Sunny.UI.UIRadioButton();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.cbColumn = new Sunny.UI.UIComboBox();
            this.uiLine1 = new Sunny.UI.UILine();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.edtFontSize = new Sunny.UI.UIComboBox();
            this.lblCount = new Sunny.UI.UILabel();
            this.cbSingle = new Sunny.UI.UICheckBox();
            this.e5 = new FendaRo.PrintService.UIEditor();
            this.e4 = new FendaRo.PrintService.UIEditor();
            this.e3 = new FendaRo.PrintService.UIEditor();
            this.e2 = new FendaRo.PrintService.UIEditor();
            this.e1 = new FendaRo.PrintService.UIEditor();
            this.e0 = new FendaRo.PrintService.UIEditor();
            this.pnlBtm.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtm
            // 
            this.pnlBtm.Controls.Add(this.lblCount);
            this.pnlBtm.Location = new System.Drawing.Point(1, 326);
            this.pnlBtm.Size = new System.Drawing.Size(716, 55);
            this.pnlBtm.Controls.SetChildIndex(this.lblCount, 0);
            // 
            // rbData
            // 
            this.rbData.Checked = true;
            this.rbData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbData.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbData.Location = new System.Drawing.Point(356, 48);
            this.rbData.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbData.Name = "rbData";
            this.rbData.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbData.Size = new System.Drawing.Size(67, 29);
            this.rbData.TabIndex = 0;
            this.rbData.Text = "数据行";
            this.rbData.Visible = false;
            this.rbData.ValueChanged += new Sunny.UI.UIRadioButton.OnValueChanged(this.rbData_ValueChanged);
            // 
            // rbBlank
            // 
            this.rbBlank.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbBlank.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbBlank.Location = new System.Drawing.Point(434, 48);
            this.rbBlank.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbBlank.Name = "rbBlank";
            this.rbBlank.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbBlank.Size = new System.Drawing.Size(67, 29);
            this.rbBlank.TabIndex = 1;
            this.rbBlank.Text = "空白行";
            this.rbBlank.Visible = false;
            this.rbBlank.ValueChanged += new Sunny.UI.UIRadioButton.OnValueChanged(this.rbBlank_ValueChanged);
            // 
            // rbLine
            // 
            this.rbLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbLine.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLine.Location = new System.Drawing.Point(512, 48);
            this.rbLine.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbLine.Name = "rbLine";
            this.rbLine.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.rbLine.Size = new System.Drawing.Size(67, 29);
            this.rbLine.TabIndex = 2;
            this.rbLine.Text = "分割线";
            this.rbLine.Visible = false;
            this.rbLine.ValueChanged += new Sunny.UI.UIRadioButton.OnValueChanged(this.rbLine_ValueChanged);
            // 
            // uiLabel10
            // 
            this.uiLabel10.AutoSize = true;
            this.uiLabel10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel10.Location = new System.Drawing.Point(160, 51);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(37, 20);
            this.uiLabel10.TabIndex = 22;
            this.uiLabel10.Text = "列数";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbColumn
            // 
            this.cbColumn.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.cbColumn.FillColor = System.Drawing.Color.White;
            this.cbColumn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbColumn.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cbColumn.Location = new System.Drawing.Point(202, 48);
            this.cbColumn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbColumn.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbColumn.Name = "cbColumn";
            this.cbColumn.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.cbColumn.Size = new System.Drawing.Size(110, 26);
            this.cbColumn.TabIndex = 3;
            this.cbColumn.Text = "1";
            this.cbColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbColumn.SelectedIndexChanged += new System.EventHandler(this.cbColumn_SelectedIndexChanged);
            // 
            // uiLine1
            // 
            this.uiLine1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.uiLine1.Location = new System.Drawing.Point(27, 79);
            this.uiLine1.MinimumSize = new System.Drawing.Size(2, 2);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new System.Drawing.Size(662, 16);
            this.uiLine1.TabIndex = 32;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(23, 51);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(65, 20);
            this.uiLabel1.TabIndex = 33;
            this.uiLabel1.Text = "字体大小";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtFontSize
            // 
            this.edtFontSize.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.edtFontSize.FillColor = System.Drawing.Color.White;
            this.edtFontSize.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edtFontSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.edtFontSize.Location = new System.Drawing.Point(93, 48);
            this.edtFontSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edtFontSize.MinimumSize = new System.Drawing.Size(63, 0);
            this.edtFontSize.Name = "edtFontSize";
            this.edtFontSize.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.edtFontSize.Size = new System.Drawing.Size(63, 26);
            this.edtFontSize.TabIndex = 35;
            this.edtFontSize.Text = "1";
            this.edtFontSize.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edtFontSize.SelectedIndexChanged += new System.EventHandler(this.edtFontSize_SelectedIndexChanged);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.Color.Red;
            this.lblCount.Location = new System.Drawing.Point(22, 19);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(137, 20);
            this.lblCount.Style = Sunny.UI.UIStyle.Custom;
            this.lblCount.StyleCustomMode = true;
            this.lblCount.TabIndex = 34;
            this.lblCount.Text = "可用字符个数为：32";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSingle
            // 
            this.cbSingle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSingle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbSingle.Location = new System.Drawing.Point(356, 48);
            this.cbSingle.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbSingle.Name = "cbSingle";
            this.cbSingle.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbSingle.Size = new System.Drawing.Size(132, 29);
            this.cbSingle.TabIndex = 37;
            this.cbSingle.Text = "第一行单行显示";
            this.cbSingle.Visible = false;
            // 
            // e5
            // 
            this.e5.Column = 5;
            this.e5.Enabled = false;
            this.e5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.e5.Location = new System.Drawing.Point(17, 282);
            this.e5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.e5.MinimumSize = new System.Drawing.Size(1, 1);
            this.e5.Name = "e5";
            this.e5.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.e5.Size = new System.Drawing.Size(684, 38);
            this.e5.TabIndex = 10;
            this.e5.Text = "uiEditor5";
            this.e5.VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            this.e5.Weight = 10;
            // 
            // e4
            // 
            this.e4.Column = 4;
            this.e4.Enabled = false;
            this.e4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.e4.Location = new System.Drawing.Point(17, 244);
            this.e4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.e4.MinimumSize = new System.Drawing.Size(1, 1);
            this.e4.Name = "e4";
            this.e4.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.e4.Size = new System.Drawing.Size(684, 38);
            this.e4.TabIndex = 9;
            this.e4.Text = "uiEditor6";
            this.e4.VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            this.e4.Weight = 10;
            // 
            // e3
            // 
            this.e3.Column = 3;
            this.e3.Enabled = false;
            this.e3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.e3.Location = new System.Drawing.Point(17, 206);
            this.e3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.e3.MinimumSize = new System.Drawing.Size(1, 1);
            this.e3.Name = "e3";
            this.e3.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.e3.Size = new System.Drawing.Size(684, 38);
            this.e3.TabIndex = 8;
            this.e3.Text = "uiEditor3";
            this.e3.VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            this.e3.Weight = 10;
            // 
            // e2
            // 
            this.e2.Column = 2;
            this.e2.Enabled = false;
            this.e2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.e2.Location = new System.Drawing.Point(17, 168);
            this.e2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.e2.MinimumSize = new System.Drawing.Size(1, 1);
            this.e2.Name = "e2";
            this.e2.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.e2.Size = new System.Drawing.Size(684, 38);
            this.e2.TabIndex = 7;
            this.e2.Text = "uiEditor4";
            this.e2.VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            this.e2.Weight = 10;
            // 
            // e1
            // 
            this.e1.Column = 1;
            this.e1.Enabled = false;
            this.e1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.e1.Location = new System.Drawing.Point(17, 130);
            this.e1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.e1.MinimumSize = new System.Drawing.Size(1, 1);
            this.e1.Name = "e1";
            this.e1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.e1.Size = new System.Drawing.Size(684, 38);
            this.e1.TabIndex = 6;
            this.e1.Text = "uiEditor2";
            this.e1.VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            this.e1.Weight = 10;
            // 
            // e0
            // 
            this.e0.Column = 0;
            this.e0.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.e0.Location = new System.Drawing.Point(17, 92);
            this.e0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.e0.MinimumSize = new System.Drawing.Size(1, 1);
            this.e0.Name = "e0";
            this.e0.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.e0.Size = new System.Drawing.Size(684, 38);
            this.e0.TabIndex = 5;
            this.e0.Text = "uiEditor1";
            this.e0.VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top;
            this.e0.Weight = 10;
            // 
            // frmBillTemplateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 384);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLine1);
            this.Controls.Add(this.e5);
            this.Controls.Add(this.e4);
            this.Controls.Add(this.e3);
            this.Controls.Add(this.e2);
            this.Controls.Add(this.e1);
            this.Controls.Add(this.e0);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.rbBlank);
            this.Controls.Add(this.rbData);
            this.Controls.Add(this.cbColumn);
            this.Controls.Add(this.rbLine);
            this.Controls.Add(this.edtFontSize);
            this.Controls.Add(this.cbSingle);
            this.Name = "FEdit";
            this.Text = "编辑";
            this.Controls.SetChildIndex(this.cbSingle, 0);
            this.Controls.SetChildIndex(this.edtFontSize, 0);
            this.Controls.SetChildIndex(this.rbLine, 0);
            this.Controls.SetChildIndex(this.cbColumn, 0);
            this.Controls.SetChildIndex(this.rbData, 0);
            this.Controls.SetChildIndex(this.rbBlank, 0);
            this.Controls.SetChildIndex(this.uiLabel10, 0);
            this.Controls.SetChildIndex(this.e0, 0);
            this.Controls.SetChildIndex(this.e1, 0);
            this.Controls.SetChildIndex(this.e2, 0);
            this.Controls.SetChildIndex(this.e3, 0);
            this.Controls.SetChildIndex(this.e4, 0);
            this.Controls.SetChildIndex(this.e5, 0);
            this.Controls.SetChildIndex(this.uiLine1, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.pnlBtm, 0);
            this.pnlBtm.ResumeLayout(false);
            this.pnlBtm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Sunny.UI.UIRadioButton rbData;
        private Sunny.UI.UIRadioButton rbBlank;
        private Sunny.UI.UIRadioButton rbLine;
        private Sunny.UI.UILabel uiLabel10;
        private UIEditor e0;
        private UIEditor e1;
        private UIEditor e3;
        private UIEditor e2;
        private Sunny.UI.UIComboBox cbColumn;
        private UIEditor e5;
        private UIEditor e4;
        private Sunny.UI.UILine uiLine1;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIComboBox edtFontSize;
        private Sunny.UI.UILabel lblCount;
        private Sunny.UI.UICheckBox cbSingle;
    }
}
