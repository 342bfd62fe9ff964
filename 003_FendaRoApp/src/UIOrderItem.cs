/*
 * Draws one order row in two lines from an OrderItemInfo and acts as a selectable list entry. The
 * first line shows the name with red boxed tags after it. At its right is the order text, preceded
 * by an optional gray boxed label. The second line shows the order ID at the left and two amounts
 * at the right. Clicking selects the row, clears Selected on sibling UIOrderItem controls under
 * the same parent, and raises TableClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace FendaRo.App
{
    public class UIOrderItem : UIUserControl
    {
        /**
       * 选中状态
      */
        private bool selected = false;
        /**
         * 选中颜色
        */
        private Color selectedColor = Color.FromArgb(221, 221, 221);

        public UIOrderItem()
        {
            InitializeComponent();

            Info = new OrderItemInfo();

            Text = Info.Name;
        }

        /// <summary>
        /// Set only by the constructors; the parameterless one supplies an empty OrderItemInfo.
        /// </summary>
        public OrderItemInfo Info { get; private set; }

        public UIOrderItem(OrderItemInfo info)
        {
            InitializeComponent();

            Info = info;

            Text = info.Name;
        }

        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                Invalidate();
            }
        }

        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                selectedColor = value;
                Invalidate();
            }
        }

        private void UIOrderItem_Paint(object sender, PaintEventArgs e)
        {
            if (Selected)
            {
                GraphicsEx.FillRectangle(e.Graphics, SelectedColor, 0, 0, Width, Height, false);
            }

            // The selection background is painted even when there is no Info to draw.
            if (Info == null) return;

            SizeF sizef = TextRenderer.MeasureText(Text, Font);
            GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, new Rectangle(25, 17, Width, 22), ContentAlignment.MiddleLeft);

            using (Font fonts = new Font("微软雅黑", 10.5F))
            {
                // Each tag gets a 40 px slot after the name, with a 35x20 box drawn 2 px in from
                // the slot's start.
                int startnum = 0;
                foreach (string item in Info.Tags)
                {
                    GraphicsEx.DrawString(e.Graphics, item, fonts, Color.Red, new Rectangle(25 + (int)sizef.Width + startnum * 40, 17, Width, 22), ContentAlignment.MiddleLeft);
                    GraphicsEx.DrawRoundRectangle(e.Graphics, Color.Red, new Rectangle(27 + (int)sizef.Width + startnum * 40, 19, 35, 20), 3);
                    startnum++;
                }

                // sizef now holds the order text's width, which places the gray label just to its
                // left.
                sizef = TextRenderer.MeasureText(Info.Order, fonts);
                GraphicsEx.DrawString(e.Graphics, Info.Order, fonts, ForeColor, new Rectangle(0, 17, Width - 10, 22), ContentAlignment.MiddleRight);
                if (StringEx.IsValid(Info.Returning))
                {
                    using (Font fontss = new Font("微软雅黑", 9F))
                    {

                        GraphicsEx.DrawString(e.Graphics, Info.Returning, fontss, Color.DarkGray, new Rectangle(0, 18, Width - 8 - (int)sizef.Width, 22), ContentAlignment.MiddleRight);
                        SizeF sizef1 = TextRenderer.MeasureText(Info.Returning, fontss);
                        // The box starts at Width - 10 minus the order width minus the label
                        // width, so it ends where the order text begins.
                        GraphicsEx.DrawRoundRectangle(e.Graphics, Color.DarkGray, new Rectangle(Width - 10 - (int)sizef.Width - (int)sizef1.Width, 19, (int)sizef1.Width, (int)sizef1.Height), 3);
                    }
                }

                GraphicsEx.DrawString(e.Graphics, Info.OrderID, fonts, ForeColor, new Rectangle(25, 49, Width, 22), ContentAlignment.MiddleLeft);

                // sizef now holds the Money width. MoneyFrom is placed beside Money only if it
                // fits between x 160 and Money. With Width 445 and Money 60 px wide, a MoneyFrom
                // narrower than 215 px is right-aligned to end at x 375.
                sizef = TextRenderer.MeasureText(Info.Money, fonts);
                SizeF sizef2 = TextRenderer.MeasureText(Info.MoneyFrom, fonts);
                if (sizef2.Width < Width - 10 - 160 - sizef.Width)
                {
                    GraphicsEx.DrawString(e.Graphics, Info.Money, fonts, foreColor, new Rectangle(0, 49, Width - 10, 22), ContentAlignment.MiddleRight);
                    GraphicsEx.DrawString(e.Graphics, Info.MoneyFrom, fonts, foreColor, new Rectangle(0, 49, Width - 10 - (int)sizef.Width, 22), ContentAlignment.MiddleRight);
                }
                else
                {
                    // Otherwise MoneyFrom starts at x 160 and may run under Money. The Money area
                    // is therefore covered with the row background (the selection color when
                    // selected), and Money is drawn on top.
                    GraphicsEx.DrawString(e.Graphics, Info.MoneyFrom, fonts, ForeColor, new Rectangle(160, 49, Width, 22), ContentAlignment.MiddleLeft);
                    GraphicsEx.FillRectangle(e.Graphics, Selected ? SelectedColor : Color.White, new Rectangle(Width - 15 - (int)sizef.Width, 49, Width, 22), false);
                    GraphicsEx.DrawString(e.Graphics, Info.Money, fonts, foreColor, new Rectangle(0, 49, Width - 10, 22), ContentAlignment.MiddleRight);
                }

                // The bottom border separates stacked rows.
                GraphicsEx.DrawLine(e.Graphics, Color.Silver, 0, Height - 1, Width, Height - 1, false, 1f);

            }
        }

        /// <summary>
        /// Raised on click with the row's Info as the sender rather than the control.
        /// </summary>
        public event EventHandler TableClick;


        private void UIOrderItem_Click(object sender, EventArgs e)
        {
            Selected = true;
            foreach (UIOrderItem item in ControlEx.GetControls<UIOrderItem>(Parent, false))
            {
                if (item.Equals(this))
                {

                }
                else item.Selected = false;
            }
            TableClick?.Invoke(Info, e);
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
            this.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(445, 88);
            this.MinimumSize = new System.Drawing.Size(340, 88);
            this.Name = "UIOrderItem";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(445, 88);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Click += new System.EventHandler(this.UIOrderItem_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UIOrderItem_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
