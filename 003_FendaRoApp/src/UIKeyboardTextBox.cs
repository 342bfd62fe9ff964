/*
 * Wraps a Sunny.UI drop control's inner edit box with an on-screen keyboard popup: a
 * UIKeyboardItem hosted in a UIDropDown, which the control's button opens and closes. The popup is
 * built the first time it is needed. Each key pressed on it reaches NumBoardForm_ValueChanged,
 * which inserts an underscore itself, raises ValueChanged on a carriage return, or posts any other
 * key to the edit box as a key-down message. Pressing Return in the edit box also raises
 * ValueChanged and closes the popup; Escape closes it, and so does the edit box losing focus. The
 * popup's visibility decides which drop symbol is painted on the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sunny.UI;
using Sunny.UI.Win32;

namespace FendaRo.App
{
    [ToolboxItem(true), DefaultEvent("ValueChanged")]
    public class UIKeyboardTextBox : UIDropControl, IToolTip, IHideDropDown
    {
        /// <summary>
        /// Created on the first read of NumPadForm. Dispose releases it through this field, so
        /// disposing never creates a popup.
        /// </summary>
        private UIDropDown numPadForm;

        /// <summary>
        /// Win32 key-down message id, posted with a key code as its wParam.
        /// </summary>
        public const int WM_KEYDOWN = 0x100;

        public UIKeyboardTextBox()
        {
            InitializeComponent();
            edit.KeyDown += Edit_KeyDown;
            edit.Leave += Edit_Leave;
            fullControlSelect = true;
        }

        private void Edit_Leave(object sender, EventArgs e)
        {
            HideDropDown();
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {

            }
            else if (e.KeyCode == Keys.Escape)
            {
                NumPadForm.Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return first publishes the control's current Text to ValueChanged subscribers,
                // then closes the pad if it is showing.
                ValueChanged?.Invoke(this, Text);

                if (NumPadForm.Visible)
                {
                    NumPadForm.Close();
                }
            }
            else
            {
                // Keys this handler does not consume are passed on to the control's own key-down
                // processing.
                base.OnKeyDown(e);
            }
        }

        public delegate void OnValueChanged(object sender, string value);

        private readonly UIKeyboardItem numPad = new UIKeyboardItem();

        private void ShowDropDown()
        {
            // AutoClose is turned off. Closing is handled in this class by the button, Return,
            // Escape and the edit box losing focus.
            NumPadForm.AutoClose = false;
            numPad.SetDPIScale();
            numPad.SetStyleColor(UIStyles.ActiveStyleColor);
            if (!NumPadForm.Visible)
            {
                // The pad is shown only if it is not already visible. It is anchored to the edit
                // box's grandparent, at an offset of the edit height plus 33 px.
                NumPadForm.Show(edit.Parent.Parent, 0, edit.Height + 33);
            }

            // Focus returns to the edit box so that keys posted from the pad and typed keys land
            // there.
            edit.Focus();
        }
        public Control ExToolTipControl()
        {
            return edit;
        }

        public void HideDropDown()
        {
            try
            {
                if (NumPadForm != null && NumPadForm.Visible) NumPadForm.Close();
            }
            catch
            {
            }
        }

        private UIDropDown NumPadForm
        {
            get
            {
                if (numPadForm == null)
                {
                    // Handlers are attached only here, once, when the popup is first created.
                    numPadForm = new UIDropDown(numPad);

                    //监听Idropdown是否显示
                    if (numPadForm != null)
                        numPadForm.VisibleChanged += NumBoardForm_VisibleChanged;

                    numPadForm.ValueChanged += NumBoardForm_ValueChanged;
                }

                return numPadForm;
            }
        }

        private void NumBoardForm_ValueChanged(object sender, object value)
        {
            // The caret position is read before any edit so it can be restored afterwards.
            int positionindex = edit.SelectionStart;

            switch ((int)value)
            {
                // '_' compares as its character code and is inserted directly at the caret. For
                // example, text "AB" with the caret at 1 becomes "A_B", and the caret moves to 2.
                case '_':                
                    edit.Text = StringEx.Left(edit.Text, positionindex) + '_' + StringEx.Middle(edit.Text, positionindex, edit.Text.Length);              
                    positionindex++;
                    edit.SelectionStart = positionindex;
                    edit.Select(positionindex, 0);
                    break;
                case '\r':
                    // A carriage return from the pad raises ValueChanged with the current Text and
                    // inserts nothing.
                    ValueChanged?.Invoke(this, Text);
                    break;
                default:
                    // Any other value is treated as a key code and posted to the edit box. The
                    // caret is then set back to the position read above.
                    User.PostMessage(edit.Handle, WM_KEYDOWN, (int)value, 0);
                    edit.SelectionStart = positionindex;
                    edit.Select(positionindex, 0);
                    break;
            }
        }

        /// <summary>
        /// 元素变更事件
        /// </summary>
        [Description("数值变化时触发"), Category("Value")]
        public event OnValueChanged ValueChanged;

        private void NumBoardForm_VisibleChanged(object sender, EventArgs e)
        {
            // Picks the button symbol from the popup's new visibility, then repaints so the button
            // shows it.
            dropSymbol = SymbolNormal;
            if (NumPadForm.Visible)
                dropSymbol = SymbolDropDown;
            Invalidate();
        }

        private void UIKeyboardTextBox_ButtonClick(object sender, EventArgs e)
        {
            // The button toggles the pad: a visible pad is closed, otherwise it is shown.
            if (NumPadForm.Visible)
            {
                NumPadForm.Close();
            }
            else
            {
                ShowDropDown();
            }
        }

        private int symbolSize = 24;

        public int SymbolSize { get => symbolSize; set { symbolSize = value; Invalidate(); } }

        #region 字体图标 

        protected override void OnPaintFore(Graphics g, GraphicsPath path)
        {
            // Fills the strip to the right of Width - Padding.Right with the fill color, inset 2
            // px at top and bottom. The current drop symbol is then drawn in that strip at
            // SymbolSize, in the border color.
            GraphicsEx.FillRectangle(g, GetFillColor(), new Rectangle(Width - Padding.Right, 2, Padding.Right - 1, Height - 4), false);
            Color rectColor = GetRectColor();
            FontImageHelper.DrawFontImage(g, dropSymbol, SymbolSize, rectColor, new Rectangle(Width - Padding.Right, 0, Padding.Right, Height), 1, 0);
        }

        #endregion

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

            // The pad and popup are disposed whatever the value of disposing.
            numPad?.Dispose();
            numPadForm?.Dispose();
            base.Dispose(disposing);
        }

        #region 窗体代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.edit.Location = new System.Drawing.Point(4, 8);
            this.edit.Size = new System.Drawing.Size(139, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            this.Name = "UIKeyboardTextBox";
            this.Radius = 9;
            this.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.Size = new System.Drawing.Size(173, 35);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.SymbolDropDown = 61724;
            this.SymbolNormal = 61724;
            this.ButtonClick += new System.EventHandler(this.UIKeyboardTextBox_ButtonClick);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
