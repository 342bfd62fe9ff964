/*
 * Draws one menu row from a MenuItemInfo. The row can show a return badge, the item name, a gift
 * badge, a quantity, a price with an optional struck-through second price, and wrapped tag lines
 * beneath. Painting also sizes the control: OnPaint sets Height to fit the tags, so the row's
 * height is decided there and not by the caller. Clicking a row selects it and clears Selected on
 * every sibling UIMenuItem under the same parent, so one row at a time is selected in a list.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sunny.UI;

namespace FendaRo.App
{
    public class UIMenuItem : UIUserControl
    {
        /// <summary>
        /// Set only by the constructors; the parameterless one supplies an empty MenuItemInfo.
        /// </summary>
        public MenuItemInfo Info { private set; get; }

        /**
         * 选中状态
        */
        private bool selected = false;
        /**
         * 选中颜色
        */
        private Color selectedColor = Color.FromArgb(221, 221, 221);
        /**
         * 内容项高度
        */
        private int itemHeight = 42;

        public UIMenuItem()
        {
            InitializeComponent();

            Info = new MenuItemInfo();

            Text = Info.Name;
        }

        public UIMenuItem(MenuItemInfo info)
        {
            InitializeComponent();

            Info = info;

            Text = info.Name;

            ForeColor = info.ForeColor;
        }

        public bool Selected
        {
            get => selected;
            set {
                selected = value;
                Invalidate();
            }
        }

        public Color SelectedColor
        {
            get => selectedColor;
            set {
                selectedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Height of the main line. The name, badges, count and price are centered vertically
        /// within it, and the tags start 12 px above its bottom.
        /// </summary>
        public int ItemHeight
        {
            get => itemHeight;
            set {
                itemHeight = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Compact layout: a 25 px main line, the given width and a smaller font.
        /// </summary>
        public void SetMinSize(int width = 340)
        {
            ItemHeight = 25;
            Width = width;
            Font = new Font("微软雅黑", 10.5F);
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (Selected)
            {
                GraphicsEx.FillRectangle(e.Graphics, SelectedColor, 0, 0, Width, Height, false);
            }

            if (Info == null) return;

            int startindex = 0;

            // A returning item gets a filled blue badge with the 退 character, and its name shifts
            // 22 px right, from x 26 to 48.
            if (Info.IsReturning)
            {
                startindex = 22;
                GraphicsEx.FillRoundRectangle(e.Graphics, Color.FromArgb(38, 140, 229), new Rectangle(30+1, (ItemHeight / 2)-9, 21,20), 5, true);
                using (Font fonts = new Font("微软雅黑", 10.5F))
                {
                    GraphicsEx.DrawString(e.Graphics, "退", fonts, Color.White, new Rectangle(29 + 1, 0, Width, ItemHeight), ContentAlignment.MiddleLeft);
                }
            }
            // The name's rendered width positions the gift badge directly after it.
            SizeF sizef = TextRenderer.MeasureText(Text, Font);
            GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, new Rectangle(26 + startindex, 0, Width, ItemHeight), ContentAlignment.MiddleLeft);

            // The gift badge is drawn only for items that are not returning, so its x positions
            // assume the name was not shifted.
            if (Info.IsPresent&&!Info.IsReturning)
            {
                using (Font fonts = new Font("微软雅黑", 10.5F))
                {
                    GraphicsEx.DrawString(e.Graphics, "赠", fonts, Color.Red, new Rectangle((int)(28 + sizef.Width + startindex), 0, Width, ItemHeight), ContentAlignment.MiddleLeft);
                }
                GraphicsEx.DrawRoundRectangle(e.Graphics, Color.FromArgb(255, 186, 33), new Rectangle((int)(29 + sizef.Width), (ItemHeight / 2) - 10, 21, 20), 5,true,1);
            }

            // The quantity is drawn as a small "x" at Width - 120, with the count 4 px further
            // right.
            if (StringEx.IsValid(Info.Count))
            {  
                using (Font fonts = new Font("微软雅黑", 9F))
                {
                    GraphicsEx.DrawString(e.Graphics, "x", fonts, ForeColor, Width - 120, (ItemHeight / 2) - 7);
                }
                GraphicsEx.DrawString(e.Graphics, Info.Count, Font, ForeColor, new Rectangle(Width - 120+4, 0, Width, ItemHeight), ContentAlignment.MiddleLeft);
            }

            // Without a second price, the price is right-aligned and centered on the main line.
            // With one, the price moves to a band from y 4 to 34, and the second price is drawn
            // below it in gray strikeout.
            if (StringEx.IsNullOrEmpty(Info.Discounts))
            {
                if (StringEx.IsValid(Info.Money)) GraphicsEx.DrawString(e.Graphics, "￥" + Info.Money, Font, ForeColor, new Rectangle(0, 0, Width, ItemHeight), ContentAlignment.MiddleRight);
            }
            else
            {
                if (StringEx.IsValid(Info.Money)) GraphicsEx.DrawString(e.Graphics, "￥" + Info.Money, Font, ForeColor, new Rectangle(0, 4, Width, 30), ContentAlignment.MiddleRight);
                if (StringEx.IsValid(Info.Discounts)) {
                    using (Font fonts = new Font("微软雅黑", 9F,FontStyle.Strikeout))
                    {
                        GraphicsEx.DrawString(e.Graphics, "￥" + Info.Discounts, fonts, Color.Gray, new Rectangle(0, 30, Width, 20), ContentAlignment.MiddleRight);
                    }
                }                   
            }

            // Height is recomputed on every paint. With no tags it is ItemHeight. With tags it
            // starts 12 px above ItemHeight, adds each tag's wrapped height plus 2, then adds 2
            // more. For ItemHeight 42 and two tags 20 px high, it goes 30, 52, 74, 76.
            int sumHeight = ItemHeight;
            if (Info.Tags.Count > 0)
            {
                sumHeight = ItemHeight-12;
                using (Font fonts = new Font("微软雅黑", 10.5F))
                {
                    foreach (var item in Info.Tags)
                    {
                        // Each tag is measured wrapped to Width - 35, so a long tag can take
                        // several lines.
                        Size size = new Size(Width - 35, (int)e.Graphics.MeasureString(item, fonts, Width - 35, StringFormat.GenericTypographic).Height);
                        e.Graphics.DrawString(item, fonts, Brushes.Gray, new RectangleF(30, sumHeight, Width - 35, size.Height));
                        sumHeight += size.Height;  // start to draw next tag
                        sumHeight += 2;
                    }
                }              
                sumHeight += 2;
            }
            // This resizes the control to fit its content. The assignment is skipped when Height
            // already matches.
            if (Height != sumHeight) Height = sumHeight;
        }

        private void UIMenuItem_Click(object sender, EventArgs e)
        {
            // Equals is used to pick out this instance, so it stays selected while every other
            // sibling row is cleared.
            Selected = true;
            foreach (var item in ControlEx.GetControls<UIMenuItem>(Parent,false))
            {
                if (item.Equals(this))
                {

                }
                else item.Selected = false;
            }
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
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(340, 30);
            this.Name = "UIMenuItem";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(370, 50);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Click += new System.EventHandler(this.UIMenuItem_Click);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
