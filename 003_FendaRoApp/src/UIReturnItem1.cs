/*
 * Shows one ordered dish as a 670x50 row with name, quantity, unit and amount labels, plus a
 * return checkbox. Clicking the checkbox writes its state into SelectFlag. The SelectFlag setter
 * invalidates the control, and the Paint handler then fills the whole row with SelectedColor. The
 * text properties pass straight through to their labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class UIReturnItem1 : Sunny.UI.UIUserControl
    {
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UICheckBox chbSelectFlag;
        private Sunny.UI.UILabel lblNumber;
        private Sunny.UI.UILabel lblSpecName;
        /// <summary>
        /// Default highlight for a selected row. The labels and checkbox have transparent
        /// backgrounds, so this fill shows behind them.
        /// </summary>
        private Color selectedColor = Color.FromArgb(255, 192, 128);
        private IContainer components = null;

        public UIReturnItem1() => this.InitializeComponent();

        public Color SelectedColor
        {
            get => this.selectedColor;
            set
            {
                this.selectedColor = value;
                // Repaints so that an already selected row shows the new colour at once.
                this.Invalidate();
            }
        }

        public string DishName
        {
            get => this.uiLabel3.Text;
            set => this.uiLabel3.Text = value;
        }

        public string Number
        {
            get => this.lblNumber.Text;
            set => this.lblNumber.Text = value;
        }

        public string SpecName
        {
            get => this.lblSpecName.Text;
            set => this.lblSpecName.Text = value;
        }

        public bool SelectFlag
        {
            get => this.chbSelectFlag.Checked;
            set
            {
                this.chbSelectFlag.Checked = value;
                this.Invalidate();
            }
        }

        public string Money
        {
            get => this.uiLabel4.Text;
            set => this.uiLabel4.Text = value;
        }

        private void UIReturnItem1_Paint(object sender, PaintEventArgs e)
        {
            // An unselected row draws nothing extra and keeps the white FillColor set in
            // InitializeComponent.
            if (!this.SelectFlag)
                return;
            Sunny.UI.GraphicsEx.FillRectangle(
                e.Graphics, this.SelectedColor, 0, 0, this.Width, this.Height, false);
        }

        /// <summary>
        /// Writing the checkbox's own state back through SelectFlag is what calls Invalidate, so
        /// the highlight follows each click.
        /// </summary>
        private void chbSelectFlag_Click(object sender, EventArgs e) => 
            this.SelectFlag = this.chbSelectFlag.Checked;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.chbSelectFlag = new Sunny.UI.UICheckBox();
            this.lblNumber = new Sunny.UI.UILabel();
            this.lblSpecName = new Sunny.UI.UILabel();
            this.SuspendLayout();
            this.uiLabel4.BackColor = Color.Transparent;
            this.uiLabel4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.uiLabel4.ForeColor = Color.Black;
            this.uiLabel4.Location = new Point(553, 14);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(98, 20);
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel4.StyleCustomMode = true;
            this.uiLabel4.TabIndex = 56;
            this.uiLabel4.Text = "￥13800";
            this.uiLabel4.TextAlign = ContentAlignment.MiddleRight;
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = Color.Transparent;
            this.uiLabel3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.uiLabel3.ForeColor = Color.Black;
            this.uiLabel3.Location = new Point(17, 14);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(74, 21);
            this.uiLabel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel3.StyleCustomMode = true;
            this.uiLabel3.TabIndex = 54;
            this.uiLabel3.Text = "菜品名称";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            this.chbSelectFlag.BackColor = Color.Transparent;
            this.chbSelectFlag.CheckBoxColor = Color.DarkGray;
            this.chbSelectFlag.Cursor = Cursors.Hand;
            this.chbSelectFlag.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.chbSelectFlag.ForeColor = Color.Black;
            this.chbSelectFlag.Location = new Point(450, 10);
            this.chbSelectFlag.MinimumSize = new Size(1, 1);
            this.chbSelectFlag.Name = "chbSelectFlag";
            this.chbSelectFlag.Size = new Size(83, 29);
            this.chbSelectFlag.Style = Sunny.UI.UIStyle.Custom;
            this.chbSelectFlag.StyleCustomMode = true;
            this.chbSelectFlag.TabIndex = 57;
            this.chbSelectFlag.Text = "退菜";
            this.chbSelectFlag.Click += new EventHandler(chbSelectFlag_Click);
            this.lblNumber.BackColor = Color.Transparent;
            this.lblNumber.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblNumber.ForeColor = Color.Black;
            this.lblNumber.Location = new Point(269, 13);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(81, 23);
            this.lblNumber.Style = Sunny.UI.UIStyle.Custom;
            this.lblNumber.StyleCustomMode = true;
            this.lblNumber.TabIndex = 65;
            this.lblNumber.Text = "原数量";
            this.lblNumber.TextAlign = ContentAlignment.MiddleRight;
            this.lblSpecName.AutoSize = true;
            this.lblSpecName.BackColor = Color.Transparent;
            this.lblSpecName.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblSpecName.ForeColor = Color.Black;
            this.lblSpecName.Location = new Point(352, 14);
            this.lblSpecName.Name = "lblSpecName";
            this.lblSpecName.Size = new Size(26, 21);
            this.lblSpecName.Style = Sunny.UI.UIStyle.Custom;
            this.lblSpecName.StyleCustomMode = true;
            this.lblSpecName.TabIndex = 66;
            this.lblSpecName.Text = "份";
            this.lblSpecName.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblSpecName);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.chbSelectFlag);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.FillColor = Color.White;
            this.Margin = new Padding(0);
            this.Name = nameof(UIReturnItem1);
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = Color.Silver;
            this.RectSides = ToolStripStatusLabelBorderSides.Bottom;
            this.Size = new Size(670, 50);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Paint += new PaintEventHandler(UIReturnItem1_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
