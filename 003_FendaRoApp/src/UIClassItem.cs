/*
 * Draws one selectable list row that shows up to four text columns from its ClassItemInfo, plus an
 * optional stack of wrapped gray tag lines under them. OnPaint fits the control's height to the
 * content it has just drawn, so the row grows with the number and length of its tags. Clicking a
 * row selects it and clears Selected on every other UIClassItem in the same parent, giving single
 * selection within a container. Any change to Selected, SelectedColor or ItemHeight invalidates
 * the control so that OnPaint redraws it with the new value.
 */
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// 菜单按钮
    /// </summary>
    public class UIClassItem : UIUserControl
    { 
        /// <summary>
        /// 菜单信息
        /// </summary>
        public ClassItemInfo Info { get; }

        /// <summary>
        /// Backing fields for the Appearance properties; their initial values match the
        /// DefaultValue attributes below.
        /// </summary>
        private bool selected = false;
        private Color selectedColor = Color.FromArgb(221, 221, 221);
        private int itemHeight = 50;
       

        public UIClassItem()
        {
            InitializeComponent();
            Info = new ClassItemInfo();
            // Text mirrors Field1 and is drawn as the first column in OnPaint.
            this.Text = Info.Field1;
        }

        public UIClassItem(ClassItemInfo info)
        {
            InitializeComponent();

            // The caller's info object is kept as given, and its ForeColor becomes the text color
            // for every column.
            Info = info;
            Text = info.Field1;

            ForeColor = info.ForeColor;
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [DefaultValue(false), Description("是否选中"), Category("Appearance")]
        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 选中颜色
        /// </summary>
        [DefaultValue(typeof(Color), "221, 221, 221"), Description("选中颜色"), Category("Appearance")]
        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                selectedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 菜单项高度
        /// </summary>
        [DefaultValue(50), Description("菜单项高度"), Category("Appearance")]
        public int ItemHeight
        {
            get => itemHeight;
            set
            {
                itemHeight = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Compact layout: a 30-pixel text band, a fixed 385 width and a smaller font. The
        /// designer's MinimumSize (340 x 30) still bounds the control.
        /// </summary>
        public void SetMinSize()
        {
            ItemHeight = 30;
            Width = 385;
            Font = new Font("微软雅黑", 11.5f);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (Selected)
            {
                // The selection fill covers the whole control, tag area included, and is drawn
                // before the text so the text stays on top.
                GraphicsEx.FillRectangle(e.Graphics, SelectedColor, 0, 0, Width, Height, false);
            }

            // With no Info, only the selection fill is painted and the height is left unchanged.
            if (Info == null) return;
            // Columns sit at x 15, 95, 185 and 265, with widths 80, 90, 80 and 90, inside a band
            // ItemHeight tall. ItemType 0 right-aligns the first and third columns; any other
            // value left-aligns all four. Empty Field2 to Field4 values are skipped.
            if (Info.ItemType == 0)
            {
                GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, new Rectangle(15, 0, 80, ItemHeight), ContentAlignment.MiddleRight);
                if (!Info.Field2.IsNullOrEmpty()) GraphicsEx.DrawString(e.Graphics, Info.Field2, Font, ForeColor, new Rectangle(95, 0, 90, ItemHeight), ContentAlignment.MiddleLeft);
                if (!Info.Field3.IsNullOrEmpty()) GraphicsEx.DrawString(e.Graphics, Info.Field3, Font, ForeColor, new Rectangle(195 - 10, 0, 80, ItemHeight), ContentAlignment.MiddleRight);
                if (!Info.Field4.IsNullOrEmpty()) GraphicsEx.DrawString(e.Graphics, Info.Field4, Font, ForeColor, new Rectangle(285 - 20, 0, 90, ItemHeight), ContentAlignment.MiddleLeft);
            }
            else
            {
                GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, new Rectangle(15, 0, 80, ItemHeight), ContentAlignment.MiddleLeft);
                if (!Info.Field2.IsNullOrEmpty()) GraphicsEx.DrawString(e.Graphics, Info.Field2, Font, ForeColor, new Rectangle(95, 0, 90, ItemHeight), ContentAlignment.MiddleLeft);
                if (!Info.Field3.IsNullOrEmpty()) GraphicsEx.DrawString(e.Graphics, Info.Field3, Font, ForeColor, new Rectangle(195 - 10, 0, 80, ItemHeight), ContentAlignment.MiddleLeft);
                if (!Info.Field4.IsNullOrEmpty()) GraphicsEx.DrawString(e.Graphics, Info.Field4, Font, ForeColor, new Rectangle(285 - 20, 0, 90, ItemHeight), ContentAlignment.MiddleLeft);
            }

            // imgTop tracks the next free y position and ends as the required control height; with
            // no tags it equals ItemHeight.
            int imgTop = ItemHeight;
            if (Info.Tags.Count > 0)
            {
                using (Font font = new Font("微软雅黑", 10.5f))
                {
                    foreach (var tag in Info.Tags)
                    {
                        // Each tag wraps to Width - 35 and is drawn at x 30. For example, with
                        // ItemHeight 50 and two tags measuring 20 pixels each, imgTop goes 50, 72,
                        // 94, then 96 after the final 2-pixel gap.
                        Size size = new Size(Width - 35, (int)e.Graphics.MeasureString(tag, font, Width - 35, StringFormat.GenericTypographic).Height);
                        e.Graphics.DrawString(tag, font, Brushes.Gray, new RectangleF(30, imgTop, Width - 35, size.Height));
                        imgTop += size.Height;
                        imgTop += 2;
                    }
                }
                imgTop += 2;
            }

            // 调整高度
            if (Height != imgTop) Height = imgTop;

        }

        private void UIClassItem_Click(object sender, EventArgs e)
        {
            Selected = true;
            // The false argument is passed to Sunny.UI's GetControls as it stands; the loop clears
            // every sibling row except this one.
            foreach (var item in this.Parent.GetControls<UIClassItem>(false))
            {
                if (item.Equals(this))
                {
                    continue;
                }
                item.Selected = false;
            }
        }

        #region Dispose

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 设计器生成的代码

        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UIMenuItem
            // 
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
            this.Click += new System.EventHandler(this.UIClassItem_Click);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
