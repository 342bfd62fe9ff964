/*
 * Presents an on-screen keyboard as a drop-down item: each key button holds its character code in
 * Tag, and a click passes that code on through DoValueChanged, with the OK key also closing the
 * drop-down. Caps state is shared with the operating system. The Caps button toggles the system
 * Caps Lock with a simulated keystroke. A timer, enabled only while the item is visible, polls the
 * system toggle and relabels the letter keys to match. InitializeComponent builds the keys, most
 * of them through InitKey, and the Paint handler draws an outline around each child control.
 */
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class UIKeyboardItem : UIDropDownItem
    {
        [DllImport("user32.dll")]
        static extern short GetKeyState(int nVirtKey);

        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        public enum VirtualKeys : byte
        {
            VK_NUMLOCK = 0x90,
            VK_SCROLL = 0x91,
            VK_CAPITAL = 0x14,
            VK_A = 0x3e,
        }
        private const uint KEYEVENTF_EXTENDEDKEY = 0x01;
        private const uint KEYEVENTF_KEYUP = 0x02;

        /// <summary>
        /// Letter keys are the only buttons whose Name is one character long; the Caps and key
        /// handlers use that length to tell letters apart from digits and other keys.
        /// </summary>
        private UIButton q;
        private UIButton w;
        private UIButton r;
        private UIButton e;
        private UIButton i;
        private UIButton u;
        private UIButton y;
        private UIButton t;
        private UIButton p;
        private UIButton o;
        private UIButton b0;
        private UIButton b3;
        private UIButton b2;
        private UIButton b1;
        private UIButton btnOK;
        private UIButton b6;
        private UIButton b5;
        private UIButton b4;
        private UIButton btnUnderLine;
        private UIButton l;
        private UIButton k;
        private UIButton j;
        private UIButton h;
        private UIButton g;
        private UIButton f;
        private UIButton d;
        private UIButton s;
        private UIButton a;
        private UIButton b9;
        private UIButton b8;
        private UIButton b7;
        private UISymbolButton btnBackspace;
        private UISymbolButton btnCaps;
        private UIButton m;
        private UIButton n;
        private UIButton b;
        private UIButton v;
        private UIButton c;
        private UIButton x;
        private UIButton z;
        private Timer timer1;
        private UIButton uiButton1;
        /// <summary>
        /// Owns timer1, so the timer is disposed along with the item.
        /// </summary>
        private IContainer components = null;

        public UIKeyboardItem()
        {
            InitializeComponent();
        }

        private void btnCaps_Click(object sender, EventArgs e)
        {
            btnCaps.Selected = !btnCaps.Selected;
            foreach (var item in this.GetControls<UIButton>())
            {
                if (item.Name.Length == 1) item.Text = btnCaps.Selected ? item.Text.ToUpper() : item.Text.ToLower();
            }
            // Pushing the new state to the system keeps the polling timer from seeing a mismatch
            // and flipping the button back on its next tick.
            SetState(VirtualKeys.VK_CAPITAL, btnCaps.Selected);
        }

        public static bool GetState(VirtualKeys Key)
        {
            short keyState = GetKeyState((byte)Key);
            // GetKeyState sets the low bit for a toggled key and the high bit while the key is
            // held down, so only the low bit is tested and a pressed key still reads its toggle.
            return (keyState & 1) == 1;
        }

        public static void SetState(VirtualKeys Key, bool State)
        {
            bool lightState = GetState(Key);
            // Each press-and-release pair flips the toggle, so the key is sent only on a mismatch;
            // sending it when the states already agree would invert the light.
            if (State != lightState)
            {
                // A key-down followed by a key-up forms one complete keystroke.
                keybd_event((byte)Key, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
                keybd_event((byte)Key, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
            }
        }

        private void UIKeyboard_Paint(object sender, PaintEventArgs e)
        {
            foreach (Control item in this.Controls)
            {
                var rect = item.Bounds;
                // Shifting by one pixel puts the gray outline slightly down and to the right of
                // each button, and radius 9 matches the buttons' own Radius.
                rect.Offset(1, 1);
                e.Graphics.DrawRoundRectangle(Color.Gray, rect, 9);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UIButton btn = (UIButton)sender;
            // OK's Tag is "13", so the value 13 is reported before the drop-down closes.
            DoValueChanged(this, btn.Tag.ToString().ToInt(0));
            Close();
        }

        private void btnBackspace_Click(object sender, EventArgs e)
        {
            UIButton btn = (UIButton)sender;
            var v = btn.Tag.ToString().ToInt(0);
            // Letter keys report Tag minus 32 whatever the caps state, so "a" with Tag 97 reports
            // 65. All other keys report their Tag unchanged; Backspace, for example, reports 8.
            if (btn.Name.Length == 1)
            {
                DoValueChanged(this, v - 32);
            }
            else
            {
                DoValueChanged(this, v);
            }
        }

        public void SetCaps(bool caps)
        {
            // Unlike the Caps click, this only changes the button and labels and sends no
            // keystroke, so the timer can mirror the system state without toggling it again.
            btnCaps.Selected = caps;
            foreach (var item in this.GetControls<UIButton>())
            {
                if (item.Name.Length == 1) item.Text = btnCaps.Selected ? item.Text.ToUpper() : item.Text.ToLower();
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            var state = GetState(VirtualKeys.VK_CAPITAL);
            // Relabelling runs only on a change, not on every tick.
            if (state != btnCaps.Selected)
            {
                SetCaps(state);
            }
        }

        private void UIKeyboardItem_VisibleChanged(object sender, EventArgs e)
        {
            // Polling runs only while the keyboard is shown.
            timer1.Enabled = Visible;
        }

        public override void SetStyleColor(UIBaseStyle uiColor)
        {
            base.SetStyleColor(uiColor);
            // Applied after the base style, so any theme is overridden with a fixed light gray for
            // the background, fill and border.
            this.FillColor = this.RectColor = this.BackColor = Color.FromArgb(238, 238, 238);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every plain key the same colors, fonts, width of 84 and radius. Each key built
        /// here, letters and digits alike, is routed to btnBackspace_Click, which works out the
        /// value from the key's Name and Tag.
        /// </summary>
        private void InitKey(UIButton key, string name, int left, int top, int height, int tabIndex, string tag, string text)
        {
            key.Cursor = Cursors.Hand;
            key.FillColor = Color.White;
            key.FillColor2 = Color.FromArgb(220, 155, 40);
            key.FillHoverColor = Color.FromArgb(227, 175, 83);
            key.FillPressColor = Color.FromArgb(176, 124, 32);
            key.FillSelectedColor = Color.FromArgb(176, 124, 32);
            key.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            key.ForeColor = Color.Black;
            key.ForeHoverColor = Color.Black;
            key.ForePressColor = Color.Black;
            key.ForeSelectedColor = Color.Black;
            key.Location = new Point(left, top);
            key.MinimumSize = new Size(1, 1);
            key.Name = name;
            key.Radius = 9;
            key.RectColor = Color.White;
            key.RectHoverColor = Color.FromArgb(227, 175, 83);
            key.RectPressColor = Color.FromArgb(176, 124, 32);
            key.RectSelectedColor = Color.FromArgb(176, 124, 32);
            key.Size = new Size(84, height);
            key.Style = UIStyle.Custom;
            key.StyleCustomMode = true;
            key.TabIndex = tabIndex;
            key.Tag = tag;
            key.Text = text;
            key.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            key.Click += new EventHandler(this.btnBackspace_Click);
        }

        /// <summary>
        /// Keys sit in three rows with tops near 16, 82 and 152. Letters fill the left, digits sit
        /// on the right, Backspace takes the top right, and OK spans the lower two rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.q = new UIButton();
            this.w = new UIButton();
            this.r = new UIButton();
            this.e = new UIButton();
            this.i = new UIButton();
            this.u = new UIButton();
            this.y = new UIButton();
            this.t = new UIButton();
            this.p = new UIButton();
            this.o = new UIButton();
            this.b0 = new UIButton();
            this.b3 = new UIButton();
            this.b2 = new UIButton();
            this.b1 = new UIButton();
            this.btnOK = new UIButton();
            this.b6 = new UIButton();
            this.b5 = new UIButton();
            this.b4 = new UIButton();
            this.btnUnderLine = new UIButton();
            this.l = new UIButton();
            this.k = new UIButton();
            this.j = new UIButton();
            this.h = new UIButton();
            this.g = new UIButton();
            this.f = new UIButton();
            this.d = new UIButton();
            this.s = new UIButton();
            this.a = new UIButton();
            this.b9 = new UIButton();
            this.b8 = new UIButton();
            this.b7 = new UIButton();
            this.btnBackspace = new UISymbolButton();
            this.btnCaps = new UISymbolButton();
            this.m = new UIButton();
            this.n = new UIButton();
            this.b = new UIButton();
            this.v = new UIButton();
            this.c = new UIButton();
            this.x = new UIButton();
            this.z = new UIButton();
            this.timer1 = new Timer(this.components);
            this.uiButton1 = new UIButton();
            this.SuspendLayout();

            InitKey(this.q, "q", 22, 16, 59, 0, "113", "q");
            InitKey(this.w, "w", 114, 16, 59, 1, "119", "w");
            InitKey(this.r, "r", 300, 16, 59, 3, "114", "r");
            InitKey(this.e, "e", 207, 16, 59, 2, "101", "e");
            InitKey(this.i, "i", 675, 16, 59, 7, "105", "i");
            InitKey(this.u, "u", 581, 16, 59, 6, "117", "u");
            InitKey(this.y, "y", 487, 16, 59, 5, "121", "y");
            InitKey(this.t, "t", 394, 16, 59, 4, "116", "t");
            InitKey(this.p, "p", 864, 16, 59, 9, "112", "p");
            InitKey(this.o, "o", 770, 16, 59, 8, "111", "o");
            InitKey(this.b0, "b0", 864, 153, 61, 13, "48", "0");
            InitKey(this.b3, "b3", 1143, 152, 61, 12, "51", "3");
            InitKey(this.b2, "b2", 1050, 152, 61, 11, "50", "2");
            InitKey(this.b1, "b1", 957, 152, 61, 10, "49", "1");
            // 
            // btnOK
            // 
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.FillColor = Color.FromArgb(255, 189, 0);
            this.btnOK.FillColor2 = Color.FromArgb(220, 155, 40);
            this.btnOK.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnOK.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnOK.FillSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnOK.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.ForeHoverColor = Color.Black;
            this.btnOK.ForePressColor = Color.Black;
            this.btnOK.ForeSelectedColor = Color.Black;
            this.btnOK.Location = new Point(1236, 82);
            this.btnOK.MinimumSize = new Size(1, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 9;
            this.btnOK.RectColor = Color.FromArgb(255, 189, 0);
            this.btnOK.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnOK.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnOK.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnOK.Size = new Size(92, 129);
            this.btnOK.Style = UIStyle.Custom;
            this.btnOK.StyleCustomMode = true;
            this.btnOK.TabIndex = 27;
            this.btnOK.Tag = "13";
            this.btnOK.Text = "确认";
            this.btnOK.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            InitKey(this.b6, "b6", 1142, 82, 61, 26, "54", "6");
            InitKey(this.b5, "b5", 1050, 82, 61, 25, "53", "5");
            InitKey(this.b4, "b4", 957, 82, 61, 24, "52", "4");
            InitKey(this.btnUnderLine, "btnUnderLine", 864, 82, 61, 23, "95", "-");
            InitKey(this.l, "l", 770, 82, 61, 22, "108", "l");
            InitKey(this.k, "k", 675, 82, 61, 21, "107", "k");
            InitKey(this.j, "j", 581, 82, 61, 20, "106", "j");
            InitKey(this.h, "h", 487, 82, 61, 19, "104", "h");
            InitKey(this.g, "g", 394, 82, 61, 18, "103", "g");
            InitKey(this.f, "f", 300, 82, 61, 17, "102", "f");
            InitKey(this.d, "d", 207, 82, 61, 16, "100", "d");
            InitKey(this.s, "s", 114, 82, 61, 15, "115", "s");
            InitKey(this.a, "a", 22, 82, 61, 14, "97", "a");
            InitKey(this.b9, "b9", 1142, 16, 59, 40, "57", "9");
            InitKey(this.b8, "b8", 1050, 16, 59, 39, "56", "8");
            InitKey(this.b7, "b7", 957, 16, 59, 38, "55", "7");
            // 
            // btnBackspace
            // 
            this.btnBackspace.Cursor = Cursors.Hand;
            this.btnBackspace.FillColor = Color.Silver;
            this.btnBackspace.FillColor2 = Color.Silver;
            this.btnBackspace.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnBackspace.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnBackspace.FillSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnBackspace.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBackspace.ForeColor = Color.Black;
            this.btnBackspace.ForeHoverColor = Color.Black;
            this.btnBackspace.ForePressColor = Color.Black;
            this.btnBackspace.ForeSelectedColor = Color.Black;
            this.btnBackspace.Location = new Point(1235, 16);
            this.btnBackspace.MinimumSize = new Size(1, 1);
            this.btnBackspace.Name = "btnBackspace";
            this.btnBackspace.Radius = 9;
            this.btnBackspace.RectColor = Color.FromArgb(224, 224, 224);
            this.btnBackspace.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnBackspace.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnBackspace.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.btnBackspace.Size = new Size(92, 59);
            this.btnBackspace.Style = UIStyle.Custom;
            this.btnBackspace.StyleCustomMode = true;
            this.btnBackspace.Symbol = 362810;
            this.btnBackspace.SymbolColor = Color.Black;
            this.btnBackspace.SymbolHoverColor = Color.Black;
            this.btnBackspace.SymbolOffset = new Point(-6, 0);
            this.btnBackspace.SymbolPressColor = Color.Black;
            this.btnBackspace.SymbolSize = 36;
            this.btnBackspace.TabIndex = 37;
            this.btnBackspace.Tag = "8";
            this.btnBackspace.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnBackspace.Click += new EventHandler(this.btnBackspace_Click);
            // 
            // btnCaps
            // 
            this.btnCaps.Cursor = Cursors.Hand;
            this.btnCaps.FillColor = Color.FromArgb(227, 227, 227);
            this.btnCaps.FillColor2 = Color.FromArgb(220, 155, 40);
            this.btnCaps.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.btnCaps.FillPressColor = Color.FromArgb(176, 124, 32);
            this.btnCaps.FillSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnCaps.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCaps.ForeColor = Color.Black;
            this.btnCaps.ForeHoverColor = Color.Black;
            this.btnCaps.ForePressColor = Color.Black;
            this.btnCaps.ForeSelectedColor = Color.Black;
            this.btnCaps.Location = new Point(22, 153);
            this.btnCaps.MinimumSize = new Size(1, 1);
            this.btnCaps.Name = "btnCaps";
            this.btnCaps.Radius = 9;
            this.btnCaps.RectColor = Color.FromArgb(227, 227, 227);
            this.btnCaps.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.btnCaps.RectPressColor = Color.FromArgb(176, 124, 32);
            this.btnCaps.RectSelectedColor = Color.FromArgb(255, 189, 0);
            this.btnCaps.Size = new Size(84, 61);
            this.btnCaps.Style = UIStyle.Custom;
            this.btnCaps.StyleCustomMode = true;
            this.btnCaps.Symbol = 0;
            this.btnCaps.SymbolColor = Color.Black;
            this.btnCaps.SymbolHoverColor = Color.Black;
            this.btnCaps.SymbolPressColor = Color.Black;
            this.btnCaps.SymbolSelectedColor = Color.Black;
            this.btnCaps.SymbolSize = 32;
            this.btnCaps.TabIndex = 28;
            this.btnCaps.Text = "CapsLock";
            this.btnCaps.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCaps.Click += new EventHandler(this.btnCaps_Click);

            InitKey(this.m, "m", 675, 152, 61, 47, "109", "m");
            InitKey(this.n, "n", 581, 152, 61, 46, "110", "n");
            InitKey(this.b, "b", 487, 152, 61, 45, "98", "b");
            InitKey(this.v, "v", 394, 152, 61, 44, "118", "v");
            InitKey(this.c, "c", 300, 152, 61, 43, "99", "c");
            InitKey(this.x, "x", 207, 152, 61, 42, "120", "x");
            InitKey(this.z, "z", 114, 152, 61, 41, "122", "z");
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            InitKey(this.uiButton1, "uiButton1", 770, 152, 61, 48, "46", ".");
            // 
            // UIKeyboardItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(238, 238, 238);
            this.Controls.Add(this.uiButton1);
            this.Controls.Add(this.m);
            this.Controls.Add(this.n);
            this.Controls.Add(this.b);
            this.Controls.Add(this.v);
            this.Controls.Add(this.c);
            this.Controls.Add(this.x);
            this.Controls.Add(this.z);
            this.Controls.Add(this.b9);
            this.Controls.Add(this.b8);
            this.Controls.Add(this.b7);
            this.Controls.Add(this.btnBackspace);
            this.Controls.Add(this.btnCaps);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.b6);
            this.Controls.Add(this.b5);
            this.Controls.Add(this.b4);
            this.Controls.Add(this.btnUnderLine);
            this.Controls.Add(this.l);
            this.Controls.Add(this.k);
            this.Controls.Add(this.j);
            this.Controls.Add(this.h);
            this.Controls.Add(this.g);
            this.Controls.Add(this.f);
            this.Controls.Add(this.d);
            this.Controls.Add(this.s);
            this.Controls.Add(this.a);
            this.Controls.Add(this.b0);
            this.Controls.Add(this.b3);
            this.Controls.Add(this.b2);
            this.Controls.Add(this.b1);
            this.Controls.Add(this.p);
            this.Controls.Add(this.o);
            this.Controls.Add(this.i);
            this.Controls.Add(this.u);
            this.Controls.Add(this.y);
            this.Controls.Add(this.t);
            this.Controls.Add(this.r);
            this.Controls.Add(this.e);
            this.Controls.Add(this.w);
            this.Controls.Add(this.q);
            this.FillColor = Color.FromArgb(238, 238, 238);
            this.Name = "UIKeyboardItem";
            this.RectColor = Color.FromArgb(238, 238, 238);
            this.Size = new Size(1346, 228);
            this.Style = UIStyle.Custom;
            this.StyleCustomMode = true;
            this.VisibleChanged += new EventHandler(this.UIKeyboardItem_VisibleChanged);
            this.Paint += new PaintEventHandler(this.UIKeyboard_Paint);
            this.ResumeLayout(false);
        }
    }
}
