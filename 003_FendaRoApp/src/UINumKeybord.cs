/*
 * An on-screen number pad that types into a bound UIEdit. SetTextBox must run first; until then
 * the click handlers show an error tip instead of typing. Each button's Tag holds a key code and
 * its TagString holds the text to send. Both go to DoValueChanged, which restores focus and
 * selection on the edit, checks the key against the integer or decimal rules, and then types it
 * with SendKeys. The OK handler raises OKButtonClick with the text, parsed according to the edit
 * type.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;
using FendaRo.Library;
using NPOI.SS.Formula.Functions;
using System.Runtime.InteropServices;

namespace FendaRo.App
{
    /// <summary>
    /// 弹出输入面板控件
    /// </summary>
    public partial class UINumKeybord : UIUserControl
    {
        /// <summary>
        /// Win32 import that synthesizes a key press for the given virtual-key code.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event", SetLastError = true)]
        public static extern void keybd_event(Keys bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        public UINumKeybord()
        {
            InitializeComponent();
        }

        public UIEdit edit;
        UITextBox.UIEditType EditType;
        /// <summary>
        /// Maximum number of digits allowed after the point in Double mode.
        /// </summary>
        private int DecimalPlaces = 2; //小数点位数

        public void SetTextBox(UIEdit box, UITextBox.UIEditType textType, int decimalPlaces = 2)
        {
            edit = box;
            EditType = textType;
            this.DecimalPlaces = decimalPlaces;
            // A Double with zero decimals is treated as Integer, so the point key is then always
            // refused.
            if (textType == UITextBox.UIEditType.Double && decimalPlaces == 0) EditType = UITextBox.UIEditType.Integer;
        }


        public static int WM_CHAR = 0x100;
        public static int WM_SETSEL = 0x00AD;
        public static int WM_KEYDOWN = 0x100;
        public static int WM_KEYUP = 0x101;


        protected void DoValueChanged(object sender, int value, string text)
        {
            if (edit == null) return;
            int index = edit.SelectionStart;
            int selectCount = edit.SelectionLength;

            // SendKeys types into whichever control has focus, and clicking a keypad button moves
            // focus to the button. So the caret and selection are read first and restored after
            // Focus.
            edit.Focus();

            //SelectionStart 的值没有在前面的代码中重置。
            edit.SelectionStart = index;
            edit.Select(index, selectCount);
            string str = edit.Text;
            // str is the text as it would be once the selected span is replaced; the sign and
            // leading-zero checks below test against it.
            if (selectCount > 0)
            {
                //先取左右有效数字后再组合跳过选中的部分
                str = str.Left(index) + str.Middle(index + selectCount, str.Length);
            }

            if (EditType == UITextBox.UIEditType.Integer || EditType == UITextBox.UIEditType.Double)
            {
                // A minus is accepted only at position 0, and only if no minus remains outside the
                // selection.
                if (text == "-")
                {
                    if (index == 0)
                    {
                        if (str.Contains("-")) return;
                    }
                    else
                    {
                        return;
                    }
                }

            }


            if (EditType == UITextBox.UIEditType.Integer)
            {
                if (text == ".") return;
                // Caps integers at 9 digits, not counting the sign, when a digit (codes 48–57) is
                // typed with nothing selected; replacing a selection bypasses this cap.
                if ((edit.Text.Replace("-", "").Length >= 9) && (selectCount == 0) && (value >= 48 && value <= 57)) return;
                // A zero cannot be typed in front of existing text.
                if (text == "0" && index == 0 && str.IsValid()) return;
            }

            if (EditType == UITextBox.UIEditType.Double)
            {
                if (text == ".")
                {
                    if (selectCount == 0)
                    {
                        if (edit.Text.Contains(".")) return;
                    }
                    else
                    {
                        // With a selection, a point is accepted only when no point remains
                        // outside the selection.
                        if (str.Contains(".")) return;
                    }

                    // A point can be neither the first character nor follow a leading minus.
                    if (index == 0)
                    {
                        return;
                    }

                    if (index == 1)
                    {
                        if (edit.Text.Left(1) == "-") return;
                    }
                }

                if (text == "0")
                {
                    // Refuses a second leading zero: with text "0" and the caret at 1, typing 0 is
                    // ignored.
                    if (edit.Text.Left(index) == "0" && index == 1) return;
                    if (edit.Text.Left(index) == "-0" && index == 2) return;
                    if (index == 0 && str.IsValid()) return;
                }

                int index1 = edit.Text.IndexOf(".");
                if (index1 > 0)
                {
                    if ((selectCount == 0) && (value >= 48 && value <= 57))
                    {
                        // Counts the point plus the digits after it. For "3.14", 4 - 1 = 3 ≥
                        // DecimalPlaces + 1 = 3, so a digit typed after the point is refused.
                        index1 = edit.Text.Length - index1;
                        if (index1 >= DecimalPlaces + 1 && index > edit.Text.IndexOf(".")) return;
                    }
                }

            }

            if (selectCount > 0)
            {
                // Backspace first deletes the selection. A backspace key stops there; any other
                // key then types its replacement.
                SendKeys.SendWait("{BACKSPACE}");
                if (text == "{BACKSPACE}") return;
                SendKeys.SendWait(text);
            }
            else
            {
                SendKeys.SendWait(text);
            }
            SendKeys.Flush();//SendKeys方法是异步的。
        }
        private void uiSymbolButton1_Click(object sender, EventArgs e)
        {
            if (edit == null) UIMessageTip.ShowError("请选择编辑框");
            else
            {
                UISymbolButton btn = (Sunny.UI.UISymbolButton)sender;
                DoValueChanged(this, btn.Tag.ToString().ToInt(0), btn.TagString);
            }

        }

        /// <summary>
        /// Runs the same key through DoValueChanged twice, so the second pass is validated against
        /// the text left by the first.
        /// </summary>
        private void uiSymbolButton15_Click(object sender, EventArgs e)
        {
            UISymbolButton btn = (Sunny.UI.UISymbolButton)sender;
            DoValueChanged(this, btn.Tag.ToString().ToInt(0), btn.TagString);
            DoValueChanged(this, btn.Tag.ToString().ToInt(0), btn.TagString);
        }

        public delegate void OnOKButtonClick(object sender, string text, int intvalue, double doublevalue);
        public event OnOKButtonClick OKButtonClick;
        /// <summary>
        /// Passes the edit as sender. Only the value matching EditType is filled; the other numeric
        /// argument is 0.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            if (edit == null)
            {
                UIMessageTip.ShowError("请选择编辑框");
                return;
            }
            if (EditType == UITextBox.UIEditType.String)
            {
                OKButtonClick?.Invoke(edit, edit.Text, 0, 0);
            }
            if (EditType == UITextBox.UIEditType.Integer)
            {
                OKButtonClick?.Invoke(edit, edit.Text, CommFunc.ConvertToInt32(edit.Text), 0);
            }
            if (EditType == UITextBox.UIEditType.Double)
            {
                OKButtonClick?.Invoke(edit, edit.Text, 0, CommFunc.ConvertToDouble(edit.Text));
            }
        }
    }
}
