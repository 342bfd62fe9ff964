/*
 * Shows a wrapping row of selectable buttons and tracks which of them are selected. Add builds
 * each styled button into the flow panel and hooks its Click and Paint handlers. Btn_Click applies
 * either single selection or multi-selection capped by MaxSelected, then raises SelectedChanged or
 * OnOverSelectedCount. Selection lives only in each button's Selected flag, so SelectedCount and
 * the Selected* arrays rescan the panel on every read instead of keeping a separate list.
 */
using FendaRo.Library;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class UIMultiButtons : UIUserControl
    {
        /// <summary>
        /// Counter for GroupIndex: the first button added gets 0, the next 1, and so on. Clear does
        /// not reset it, so indices keep climbing after the panel is emptied.
        /// </summary>
        private int AutoIndex;

        public UIMultiButtons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only when Add runs, so changing ItemSize later resizes none of the buttons already
        /// added; the same holds for FontSize and FillColorXp.
        /// </summary>
        private Size itemSize = new Size(108, 40);
        public Size ItemSize
        {
            get
            {
                return itemSize;
            }
            set { itemSize = value; }
        }
        private Color fillColorXp = Color.White;
        public Color FillColorXp { get => fillColorXp; set => fillColorXp = value; }
        public int FontSize = 12;
        public bool AutoWidth { set; get; }
        public UIButton SelectedBtn { set; get; }
        /// <summary>
        /// Creates one button and appends it to the panel; tag is stored in Tag and is what
        /// SelectedButtonsValues and SelectedButtonsInts convert back to numbers. Passing
        /// isSelected true marks it selected without raising SelectedChanged or checking
        /// MaxSelected.
        /// </summary>
        public void Add(string text, long tag, bool isSelected = false, string tagString = "")
        {
            UIButton btn = new UIButton();
            btn.Text = text;
            btn.Tag = tag;
            btn.TagString = tagString;
            btn.Style = UIStyle.Gradient_Yellow;
            btn.Style = UIStyle.Custom;
            btn.StyleCustomMode = true;
            btn.Size = ItemSize;
            btn.Font = new Font("宋体", FontSize);
            btn.Click += Btn_Click;
            btn.Selected = isSelected;
            btn.BackColor = Color.White;
            btn.Cursor = Cursors.Hand;
            btn.FillColor = FillColorXp;
            btn.FillColor2 = Color.FromArgb(220, 155, 40);
            btn.FillHoverColor = Color.FromArgb(227, 175, 83);
            btn.FillPressColor = Color.FromArgb(176, 124, 32);
            btn.FillSelectedColor = Color.FromArgb(255, 248, 229);
            btn.ForeColor = Color.Black;
            btn.ForeHoverColor = Color.Black;
            btn.ForePressColor = Color.Black;
            btn.ForeSelectedColor = Color.Black;
            btn.RectColor = Color.FromArgb(238, 238, 238);
            btn.RectHoverColor = Color.FromArgb(227, 175, 83);
            btn.RectPressColor = Color.FromArgb(176, 124, 32);
            btn.RectSelectedColor = Color.FromArgb(255, 189, 0);
            btn.GroupIndex = AutoIndex++;
            btn.Paint += Btn_Paint;
            // With AutoWidth only the width follows the text and the height stays ItemSize.Height;
            // for example, text measuring 60 px gives a 90 px wide button.
            if (AutoWidth)
            {
                Size size = TextRenderer.MeasureText(text, btn.Font);

                btn.Width = size.Width + 30;
            }
            panel.Add(btn);
        }

        private void Btn_Paint(object sender, PaintEventArgs e)
        {
            var btn = (UIButton)sender;
            // Only selected buttons get the extra corner marker, so unselected ones keep their
            // normal look.
            if (btn.Selected == false) return;
            //特殊按钮
            using (GraphicsPath path = CreateRoundedRectanglePathWithoutTop(new Rectangle(0, 0, btn.Width, btn.Height), btn.Radius))
            {
                e.Graphics.FillPath(Color.Orange, path, true);
            }
            // Draws a font icon in an 18 px box in the top-right corner, over the orange fill.
            FontImageHelper.DrawFontImage(e.Graphics, 61452, 18, Color.Black, new Rectangle(btn.Width - 18, 0, 20, 18), 0, 0);
        }

        // 自定义方法：创建一个不包含上角的圆角矩形路径
        private GraphicsPath CreateRoundedRectanglePathWithoutTop(Rectangle rect, int radius)
        {
            // Builds a path from the top-right arc of size radius plus points 25 px down the right
            // edge and 25 px left along the top edge. Btn_Paint fills this region as the corner
            // marker.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X + rect.Width - radius, rect.Y, radius, radius, 270, 90);

            path.AddLine(new Point(rect.X + rect.Width, rect.Y + 25), new Point(rect.X + rect.Width, rect.Y + 25));
            path.AddLine(new Point(rect.X + rect.Width - 25, rect.Y), new Point(rect.X + rect.Width - 25, rect.Y));
            return path;
        }

        private int maxSelected = 1;
        /// <summary>
        /// Any assignment clears every selection and raises SelectedChanged, even when the value is
        /// unchanged, so the current picks are lost.
        /// </summary>
        public int MaxSelected { get => maxSelected; 
            set
            {
                maxSelected = value;
                var btns = panel.GetControls<UIButton>(true);
                foreach(var btn in btns)
                {
                    btn.Selected = false;
                }
                SelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// SelectedBtn is updated on every click, including clicks that deselect a button or are
        /// refused for going over the limit.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            var btn = (UIButton)sender;
            SelectedBtn = btn;
            // Radio-like mode: the other buttons are cleared and the clicked one is toggled, so
            // clicking the selected button leaves nothing selected.
            if (MaxSelected == 1)
            {
                var btns = panel.GetControls<UIButton>(true);
                foreach (var childBtn in btns)
                {
                    if (childBtn.Equals(btn))
                    {

                    }
                    else childBtn.Selected = false;
                }
                btn.Selected = !btn.Selected;
                SelectedChanged?.Invoke(this, EventArgs.Empty);
            }
            else//多选
            {
                // Multi mode: an already selected button can always be released, whatever the
                // count.
                if (btn.Selected)//已经选中
                {
                    btn.Selected = false;
                    SelectedChanged?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    // With MaxSelected 3 and three buttons selected, a fourth click raises
                    // OnOverSelectedCount and selects nothing. With MaxSelected 0 or below, no
                    // button can be selected this way.
                    if (SelectedCount >= MaxSelected)//当前已选数量超出最大的数量
                    {
                        OnOverSelectedCount?.Invoke(this, EventArgs.Empty);
                    }
                    else
                    {
                        btn.Selected = true;
                        SelectedChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
           
        }

        /// <summary>
        /// SelectedChanged fires after any selection change, after MaxSelected is set and after
        /// Clear. OnOverSelectedCount fires only when a click is refused at the cap.
        /// </summary>
        public event EventHandler SelectedChanged;
        public event EventHandler OnOverSelectedCount;
        /// <summary>
        /// Counted fresh from the buttons' Selected flags on each read.
        /// </summary>
        public int SelectedCount
        {
            get
            {
                var selecteds = panel.GetControls<UIButton>(true).Where(p => p.Selected);

                return selecteds.Count();
            }
        }

        /// <summary>
        /// Selected button captions, in panel order.
        /// </summary>
        public string[] SelectedButtons
        {
            get
            {
                var selecteds = panel.GetControls<UIButton>(true).Where(p => p.Selected);
                List<string> list = new List<string>();
                foreach (var item in selecteds) {
                    list.Add(item.Text);
                }
                string[] ulist = list.ToArray();

                return ulist;
            }
        }

        /// <summary>
        /// Each selected button's Tag converted with ConvertToInt64, in panel order.
        /// </summary>
        public long[] SelectedButtonsValues
        {
               get
            {
                 var selecteds = panel.GetControls<UIButton>(true).Where(p => p.Selected);
                 List<long > list = new List<long>();
                foreach (var item in selecteds)
                {
                    list.Add(item.Tag.ConvertToInt64());
                }
                long[] ulist = list.ToArray();

                return ulist;
            }
        } 

        /// <summary>
        /// Same as SelectedButtonsValues, but each Tag is converted with ConvertToInt32.
        /// </summary>
        public int[] SelectedButtonsInts
        {
                get
            {
                 var selecteds = panel.GetControls<UIButton>(true).Where(p => p.Selected);
                 List<int > list = new List<int>();
                foreach (var item in selecteds)
                {
                    list.Add(item.Tag.ConvertToInt32());
                }
                int[] ulist = list.ToArray();

                return ulist;
            }
        }

        /// <summary>
        /// Removes every button and raises SelectedChanged so listeners see the now-empty
        /// selection.
        /// </summary>
        public void Clear()
        {
            panel.Clear();
            SelectedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
