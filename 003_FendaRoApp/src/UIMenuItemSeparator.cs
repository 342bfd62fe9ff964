/*
 * Paints a divider row for menu lists. Normally it draws a label followed by a horizontal rule at
 * mid-height, or a bare full-width rule when there is no text. In OtherMode it draws only the
 * text, left-aligned, with no rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace FendaRo.App
{
    public class UIMenuItemSeparator : UIUserControl
    {
        public Boolean OtherMode { get; set; } = false;

        public UIMenuItemSeparator()
        {
            InitializeComponent();
            // The parameterless separator is 20 px tall, overriding the 40 px designer size.
            Height = 20;
        }

        public UIMenuItemSeparator(string text, int height = 40,int Width = 260)
        {
            InitializeComponent();
            // The Width parameter hides the property. It is raised to at least the text's
            // character count before being applied: text "abc" with Width 2 gives 3.
            if (Width < text.Length) Width = text.Length;
            Text = text;
            Height = height;
            this.Width = Width;
        }

        private void UIMenuItemSeparator_Paint(object sender, PaintEventArgs e)
        {
            if (!OtherMode)
            {
                if (StringEx.IsValid(Text))
                {
                    Size sizef = TextRenderer.MeasureText(Text, Font);
                    GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, new Rectangle(30, 0, Width, Height), ContentAlignment.MiddleLeft);
                    // The rule starts 3 px after the measured label ends. With a 60 px label, it
                    // runs from x 93 to the right edge.
                    GraphicsEx.DrawLine(e.Graphics, ForeColor, new Point(30 + sizef.Width + 3, Height / 2), new Point(Width, Height / 2), false, 1f);
                }
                else
                {
                    GraphicsEx.DrawLine(e.Graphics, ForeColor, new Point(0, Height / 2), new Point(Width, Height / 2), false, 1f);
                }
            }
            else
            {
                // Text starts at x 0 here, not at the 30 px indent used in normal mode.
                GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, new Rectangle(0, 0, Width, Height), ContentAlignment.MiddleLeft);
            }
        }

        /// <summary>
        /// Later Paint calls draw only the text, in orange-red at a larger font.
        /// </summary>
        public void SetOtherMode()
        {
            OtherMode = true;
            ForeColor = Color.OrangeRed;
            Font = new Font("微软雅黑", 12F);
            Invalidate();
        }

        #region 窗体代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.FillColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.LightGray;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UIMenuItemSeparator";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(360, 40);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "以下是优惠菜品";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UIMenuItemSeparator_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
