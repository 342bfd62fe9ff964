// Stand-in for the Sunny.UI WinForms control library (not served by the package registry): written
// from this project's call sites, on System.Windows.Forms. Message boxes, tips and the enums.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom = 0, Blue, Green, Orange, Red, Gray, Purple, LayuiGreen, LayuiRed, LayuiOrange, Black, White, Office2010Blue, Office2010Silver, Office2010Black, DarkBlue, Gradient_Yellow, Colorful }

    [Flags]
    public enum UICornerRadiusSides { None = 0, LeftTop = 1, RightTop = 2, RightBottom = 4, LeftBottom = 8, All = 15 }

    public enum UIMessageBoxButtons { OK, OKCancel }
    public enum UIDropDownStyle { DropDown, DropDownList }
    public enum UILineDashStyle { Solid, Dash, Dot, DashDot, DashDotDot, Custom, None }

    /// <summary>
    /// Modal notices and yes/no questions as plain WinForms message boxes. Tests (or any run with
    /// no one to click) set AutoAnswer: it gets every message text and, when it returns a value,
    /// no dialog is shown and that value is the answer (true = OK/yes).
    /// </summary>
    public static class UIMessageBox
    {
        public static Func<string, bool?> AutoAnswer;

        public static bool Show(string message, bool showMask = false, bool topMost = false)
            => Show(message, "提示", UIStyle.Blue, UIMessageBoxButtons.OK, showMask, topMost);

        public static bool Show(string message, string title, UIStyle style = UIStyle.Blue, UIMessageBoxButtons buttons = UIMessageBoxButtons.OK, bool showMask = false, bool topMost = false)
        {
            var auto = AutoAnswer?.Invoke(message);
            if (auto.HasValue) return auto.Value;
            var result = MessageBox.Show(message, title, buttons == UIMessageBoxButtons.OK ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel);
            return result == DialogResult.OK;
        }

        /// <summary>Yes/no question: true only for OK.</summary>
        public static bool ShowAsk(string message, bool showMask = false)
            => Show(message, "提示", UIStyle.Blue, UIMessageBoxButtons.OKCancel, showMask);
    }

    /// <summary>Non-modal tips: a small borderless window that closes itself after the delay.</summary>
    public static class UIMessageTip
    {
        /// <summary>Text of the last tip shown (for tests).</summary>
        public static string LastText { get; private set; }

        public static void Show(string text, int delay = 1000) => Show(null, text, delay);
        public static void ShowError(string text, int delay = 1000) => Show(null, text, delay);
        public static void ShowWarning(string text, int delay = 1000, bool floating = false, Control target = null, bool topMost = false) => Show(target, text, delay);
        public static void ShowWarning(Control target, string text, int delay = 1000, bool floating = false) => Show(target, text, delay);

        internal static void Show(Control owner, string text, int delay)
        {
            LastText = text;
            try
            {
                var tip = new Form
                {
                    FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true,
                    StartPosition = FormStartPosition.Manual, BackColor = Color.LightYellow, AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12),
                };
                tip.Controls.Add(new Label { Text = text, AutoSize = true, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f) });
                var where = owner != null && owner.IsHandleCreated && owner.Visible
                    ? owner.RectangleToScreen(owner.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
                tip.Location = new Point(where.Left + where.Width / 3, where.Top + where.Height / 2);
                var timer = new Timer { Interval = Math.Max(delay, 100) };
                timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
                tip.FormClosed += (s, e) => { timer.Dispose(); tip.Dispose(); };
                tip.Show();
                timer.Start();
            }
            catch (Exception)
            {
                // A tip is only information: never let it break the caller.
            }
        }
    }
}
