/*
 * Provides a text box with a drop-down on-screen keyboard: a UIKeyboardItem hosted in a UIDropDown
 * that is created on first use and shown at a fixed position on the parent form. The drop button
 * toggles the pad, the Up and Down keys open it, and Escape or Return close it. Each value the pad
 * reports is applied to the inner edit. Two values insert a hyphen or a dot at the caret, one
 * raises OkButtonClick with the current Text, and every other value is posted to the edit as a
 * key-down message. The pad's visibility decides which drop symbol OnPaintFore draws.
 */
using Sunny.UI;
using Sunny.UI.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// 键盘框号
    /// </summary>
    [DefaultEvent("ValueChanged")]
    [ToolboxItem(true)]
    public class UIKeyboardEditBox : UIDropControl, IToolTip, IHideDropDown
    {
        /// <summary>
        /// The keyboard itself, owned by this control and disposed with it; numPadForm wraps it and
        /// is only created through NumPadForm.
        /// </summary>
        private readonly UIKeyboardItem numPad = new UIKeyboardItem();
        private UIDropDown numPadForm;
        public delegate void OnValueChanged(object sender, string value);

        /// <summary>
        /// 文本值改变事件
        /// </summary>
        [Description("文本值改变事件"), Category("Data")]
        public event OnValueChanged ValueChanged;

        public delegate void OnOkButtonClick(object sender, string value);

        /// <summary>
        /// 确认按钮点击事件
        /// </summary>
        [Description("确认按钮点击事件"), Category("Data")]
        public event OnOkButtonClick OkButtonClick;

        /// <summary>
        /// Win32 key-down message id, used to feed pad values into the edit as if they were typed.
        /// </summary>
        public const int WM_KEYDOWN = 0x0100;
        private int symbolSize = 24;

        public UIKeyboardEditBox()
        {
            InitializeComponent();

            edit.KeyDown += Edit_KeyDown;
            edit.Leave += Edit_Leave;


            fullControlSelect = true;
        }

        private void Edit_Leave(object sender, EventArgs e)
        {
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Up and Down only open the pad; they never close it.
                if (NumPadForm.Visible == false) ShowDropDown();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                NumPadForm.Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (NumPadForm.Visible)
                {
                    NumPadForm.Close();
                }
            }
            else
            {
                // Keys not handled above are passed on to this control's own KeyDown handling.
                base.OnKeyDown(e);
            }
        }

        private void ShowDropDown()
        {
            // With AutoClose off, the shown code closes the pad only through Escape or Return, the
            // button toggle, and HideDropDown.
            NumPadForm.AutoClose = false;
            numPad.SetDPIScale();
            numPad.SetStyleColor(UIStyles.ActiveStyleColor);


            if (!NumPadForm.Visible)
            {
                // The position is the fixed point (0, 540) on ParentForm, not one computed from
                // this box's location.
                NumPadForm.Show(ParentForm, 0, 540);
            }


            // Focus returns to the edit so that posted keys and the caret stay in the text box.
            edit.Focus();
        }

        public Control ExToolTipControl()
        {
            // Tooltips attach to the inner edit rather than to the outer frame.
            return edit;
        }

        /// <summary>
        /// 隐藏数值窗体
        /// </summary>
        public void HideDropDown()
        {
            try
            {
                // Any exception raised while closing is ignored, so callers can hide the pad
                // without guarding the call.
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
                // Created once, on first access, and the handlers are subscribed only at that
                // point, so each pad event reaches this control once.
                if (numPadForm == null)
                {
                    numPadForm = new UIDropDown(numPad);

                    if (numPadForm != null)
                    {
                        numPadForm.VisibleChanged += NumBoardForm_VisibleChanged;
                        numPadForm.ValueChanged += NumBoardForm_ValueChanged;
                    }
                }

                return numPadForm;
            }
        }

        private void NumBoardForm_ValueChanged(object sender, object value)
        {
            // The caret position is saved first, because assigning edit.Text resets the selection.
            int index = edit.SelectionStart;

            // The value must be a boxed int, or this cast throws.
            switch ((int) value)
            {
                case 95:
                    // Splices the hyphen in at the caret: with "12" and the caret at 1, the text
                    // becomes "1-2" and the caret moves to 2.
                    edit.Text = edit.Text.Left(index) + "-" + edit.Text.Middle(index, edit.Text.Length);
                    ++index;
                    edit.SelectionStart = index;
                    edit.Select(index, 0);
                    break;
                case 46:
                    edit.Text = edit.Text.Left(index) + "." + edit.Text.Middle(index, edit.Text.Length);
                    ++index;
                    edit.SelectionStart = index;
                    edit.Select(index, 0);

                    break;
                case 13:
                    OkButtonClick?.Invoke(this,Text);
                    break;
                default:
                    // PostMessage only queues the key, so the edit handles it later. The caret is
                    // restored to the saved index first, so the queued key acts at that position.
                    User.PostMessage(edit.Handle, WM_KEYDOWN, (int) value, 0);
                    edit.SelectionStart = index;
                    edit.Select(index, 0);

                    break;
            }
        }

        private void NumBoardForm_VisibleChanged(object sender, EventArgs e)
        {
            // The open symbol is shown while the pad is visible and the normal one otherwise; the
            // repaint happens in OnPaintFore.
            dropSymbol = SymbolNormal;
            if (NumPadForm.Visible) dropSymbol = SymbolDropDown;
            Invalidate();
        }

        private void UIKeyboardTextBox_ButtonClick(object sender, EventArgs e)
        {
            if (NumPadForm.Visible)
            {
                NumPadForm.Close();
            }
            else
            {
                ShowDropDown();
            }
        }

        /// <summary>
        /// 图标大小
        /// </summary>
        [DefaultValue(24), Description("图标大小"), Category("Appearance")]
        public int SymbolSize
        {
            get => symbolSize;
            set
            {
                symbolSize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 矩形边框颜色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="path"></param>
        protected override void OnPaintFore(Graphics g, System.Drawing.Drawing2D.GraphicsPath path)
        {
            // The button area is the right-padding strip. It is filled with the background color,
            // inset by 2 pixels top and bottom, and the current drop symbol is then drawn centered
            // in it using the border color.
            GraphicsEx.FillRectangle(g, GetFillColor(), new Rectangle(Width - Padding.Right, 2, Padding.Right - 1, Height - 4), false);
            Color color = GetRectColor();
            FontImageHelper.DrawFontImage(g, dropSymbol, SymbolSize, color, new Rectangle(Width - Padding.Right, 0, Padding.Right, Height), 1);
        }

        #region Dispose

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The pad and its drop-down host are created in code rather than by the designer, so
            // they are disposed here on their own.
            numPad?.Dispose();
            numPadForm?.Dispose();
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
            // edit
            // 
            this.edit.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.edit.Location = new System.Drawing.Point(4, 9);
            this.edit.Size = new System.Drawing.Size(155, 19);
            // 
            // UIKeyboardEditBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(241)))));
            this.Name = "UIKeyboardEditBox";
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.Size = new System.Drawing.Size(189, 37);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.SymbolDropDown = 261724;
            this.SymbolNormal = 261724;
            this.ButtonClick += new System.EventHandler(this.UIKeyboardTextBox_ButtonClick);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
