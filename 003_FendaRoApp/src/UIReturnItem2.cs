/*
 * Shows one dish on a refund screen as a 670x50 row with name, original quantity, unit and amount
 * labels. A numeric refund-quantity box sits between minus and plus buttons, which step its text
 * by one. Every text change repaints the row, which is highlighted whenever the refund quantity is
 * above zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SqlSugar.Extensions;

namespace FendaRo.App
{
    public class UIReturnItem2 : Sunny.UI.UIUserControl
    {
        private Sunny.UI.UILabel lblAmount;
        private Sunny.UI.UILabel lblName;
        private Sunny.UI.UISymbolButton btnAdd;
        private Sunny.UI.UISymbolButton btnCut;
        private Sunny.UI.UILabel lblNumber;
        private Sunny.UI.UILabel lblSpecName;
        private Sunny.UI.UITextBox txtRefundQuantity;
        private Color selectedColor = Color.FromArgb(255, 192, 128);
        private IContainer components = null;

        public UIReturnItem2() => this.InitializeComponent();

        public Color SelectedColor
        {
            get => this.selectedColor;
            set
            {
                this.selectedColor = value;
                this.Invalidate();
            }
        }

        public string DishName
        {
            get => this.lblName.Text;
            set => this.lblName.Text = value;
        }

        public string SpecName
        {
            get => this.lblSpecName.Text;
            set => this.lblSpecName.Text = value;
        }

        public string Number
        {
            get => this.lblNumber.Text;
            set => this.lblNumber.Text = value;
        }

        public string RefundQuantity
        {
            get => this.txtRefundQuantity.Text;
            set => this.txtRefundQuantity.Text = value;
        }

        /// <summary>
        /// Maps to the box's double-typed Maximum, so values pass through double. The plus button
        /// is limited by Number, not by this value.
        /// </summary>
        public decimal MaxNumber
        {
            get => this.txtRefundQuantity.Maximum.ObjToDecimal();
            set => this.txtRefundQuantity.Maximum = (double) value;
        }

        public string Amount
        {
            get => this.lblAmount.Text;
            set => this.lblAmount.Text = value;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Steps up only while Number is greater than the box's value, with each text parsed
            // using zero as the fallback. For example, Number "3" and box "2.00" give "3", and the
            // next click is then refused.
            if (!(this.Number.ObjToDecimal(Decimal.Zero) > this.txtRefundQuantity.Text.ObjToDecimal(Decimal.Zero)))
                return;
            this.txtRefundQuantity.Text = (this.RefundQuantity.ObjToDecimal(Decimal.Zero) + Decimal.One).ToString();
            this.Invalidate();
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            // Steps down only while the box is above zero; for example, "2.00" becomes "1".
            if (!(this.txtRefundQuantity.Text.ObjToDecimal(Decimal.Zero) > Decimal.Zero))
                return;
            this.txtRefundQuantity.Text = (this.RefundQuantity.ObjToDecimal(Decimal.Zero) - Decimal.One).ObjToDecimal(Decimal.Zero).ToString();
            this.Invalidate();
        }

        private void UIReturnItem2_Paint(object sender, PaintEventArgs e)
        {
            // The box's own back colour is set to match so the box does not stay white inside the
            // highlighted row. At zero, or on text that does not convert, the box returns to
            // white.
            if (this.txtRefundQuantity.Text.ObjToDecimal(Decimal.Zero) > Decimal.Zero)
            {
                Sunny.UI.GraphicsEx.FillRectangle(e.Graphics, this.SelectedColor, 0, 0, this.Width, this.Height, false);
                this.txtRefundQuantity.BackColor = this.SelectedColor;
            }
            else
                this.txtRefundQuantity.BackColor = Color.White;
        }

        /// <summary>
        /// Repaints after typed edits, button steps and RefundQuantity writes alike, so the
        /// highlight tracks the current value.
        /// </summary>
        private void lblRefundQuantity_TextChanged(object sender, EventArgs e) => this.Invalidate();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAmount = new Sunny.UI.UILabel();
            this.lblName = new Sunny.UI.UILabel();
            this.btnAdd = new Sunny.UI.UISymbolButton();
            this.btnCut = new Sunny.UI.UISymbolButton();
            this.lblNumber = new Sunny.UI.UILabel();
            this.lblSpecName = new Sunny.UI.UILabel();
            this.txtRefundQuantity = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            this.lblAmount.BackColor = Color.Transparent;
            this.lblAmount.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblAmount.ForeColor = Color.Black;
            this.lblAmount.Location = new Point(554, 14);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(98, 20);
            this.lblAmount.Style = Sunny.UI.UIStyle.Custom;
            this.lblAmount.StyleCustomMode = true;
            this.lblAmount.TabIndex = 56;
            this.lblAmount.Text = "￥13800";
            this.lblAmount.TextAlign = ContentAlignment.MiddleRight;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblName.ForeColor = Color.Black;
            this.lblName.Location = new Point(17, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(74, 21);
            this.lblName.Style = Sunny.UI.UIStyle.Custom;
            this.lblName.StyleCustomMode = true;
            this.lblName.TabIndex = 54;
            this.lblName.Text = "菜品名称";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            this.btnAdd.BackColor = Color.Transparent;
            this.btnAdd.Cursor = Cursors.Hand;
            this.btnAdd.FillColor = Color.FromArgb(224, 224, 224);
            this.btnAdd.FillColor2 = Color.FromArgb(220, 155, 40);
            this.btnAdd.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnAdd.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnAdd.FillSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnAdd.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnAdd.ForeColor = Color.Gray;
            this.btnAdd.IsCircle = true;
            this.btnAdd.Location = new Point(535, 10);
            this.btnAdd.MinimumSize = new Size(1, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = Color.Silver;
            this.btnAdd.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnAdd.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnAdd.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnAdd.Size = new Size(34, 29);
            this.btnAdd.Style = Sunny.UI.UIStyle.Custom;
            this.btnAdd.StyleCustomMode = true;
            this.btnAdd.Symbol = 361543;
            this.btnAdd.SymbolColor = Color.Gray;
            this.btnAdd.SymbolOffset = new Point(-1, 0);
            this.btnAdd.SymbolSize = 21;
            this.btnAdd.TabIndex = 60;
            this.btnAdd.TipsFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnCut.BackColor = Color.Transparent;
            this.btnCut.Cursor = Cursors.Hand;
            this.btnCut.FillColor = Color.FromArgb(224, 224, 224);
            this.btnCut.FillColor2 = Color.FromArgb(220, 155, 40);
            this.btnCut.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnCut.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnCut.FillSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnCut.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnCut.ForeColor = Color.Gray;
            this.btnCut.IsCircle = true;
            this.btnCut.Location = new Point(423, 10);
            this.btnCut.MinimumSize = new Size(1, 1);
            this.btnCut.Name = "btnCut";
            this.btnCut.RectColor = Color.Silver;
            this.btnCut.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnCut.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnCut.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnCut.Size = new Size(34, 29);
            this.btnCut.Style = Sunny.UI.UIStyle.Custom;
            this.btnCut.StyleCustomMode = true;
            this.btnCut.Symbol = 361544;
            this.btnCut.SymbolColor = Color.Gray;
            this.btnCut.SymbolOffset = new Point(-1, 0);
            this.btnCut.SymbolSize = 21;
            this.btnCut.TabIndex = 61;
            this.btnCut.TipsFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.btnCut.Click += new EventHandler(this.btnCut_Click);
            this.lblNumber.BackColor = Color.Transparent;
            this.lblNumber.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.lblNumber.ForeColor = Color.Black;
            this.lblNumber.Location = new Point(269, 13);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(81, 23);
            this.lblNumber.Style = Sunny.UI.UIStyle.Custom;
            this.lblNumber.StyleCustomMode = true;
            this.lblNumber.TabIndex = 63;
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
            this.lblSpecName.TabIndex = 64;
            this.lblSpecName.Text = "份";
            this.lblSpecName.TextAlign = ContentAlignment.MiddleLeft;
            this.txtRefundQuantity.ButtonSymbolOffset = new Point(0, 0);
            this.txtRefundQuantity.ButtonWidth = 100;
            this.txtRefundQuantity.CanEmpty = true;
            this.txtRefundQuantity.Cursor = Cursors.IBeam;
            this.txtRefundQuantity.DoubleValue = 1.0;
            this.txtRefundQuantity.Font = new Font("微软雅黑", 13f);
            this.txtRefundQuantity.Location = new Point(457, 9);
            this.txtRefundQuantity.Margin = new Padding(4, 5, 4, 5);
            this.txtRefundQuantity.Maximum = 999999.0;
            this.txtRefundQuantity.Minimum = 0.0;
            this.txtRefundQuantity.MinimumSize = new Size(1, 1);
            this.txtRefundQuantity.Name = "txtRefundQuantity";
            this.txtRefundQuantity.Padding = new Padding(5);
            this.txtRefundQuantity.ShowText = false;
            this.txtRefundQuantity.Size = new Size(77, 31);
            this.txtRefundQuantity.Style = Sunny.UI.UIStyle.Custom;
            this.txtRefundQuantity.TabIndex = 67;
            this.txtRefundQuantity.Text = "1.00";
            this.txtRefundQuantity.TextAlignment = ContentAlignment.MiddleCenter;
            this.txtRefundQuantity.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.txtRefundQuantity.Watermark = "";
            this.txtRefundQuantity.TextChanged += new EventHandler(this.lblRefundQuantity_TextChanged);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.txtRefundQuantity);
            this.Controls.Add(this.lblSpecName);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblName);
            this.FillColor = Color.White;
            this.Margin = new Padding(0);
            this.Name = nameof(UIReturnItem2);
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = Color.Silver;
            this.RectSides = ToolStripStatusLabelBorderSides.Bottom;
            this.Size = new Size(670, 50);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Paint += new PaintEventHandler(UIReturnItem2_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
