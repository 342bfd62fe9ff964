// Stand-in for the Sunny.UI WinForms control library (not served by the package registry): written
// from this project's call sites, on System.Windows.Forms. Containers, text input, buttons, labels,
// grids. Colours, radii and styles are only stored (auto-properties).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>User control base of the project's custom-painted items (OnPaint raises Paint).</summary>
    public class UIUserControl : UserControl
    {
        protected Color foreColor = Color.FromArgb(48, 48, 48);

        private Color fillColor = Color.White;
        private bool fillColorSet;

        /// <summary>Once set, the control's face is filled with it (BackColor stays only around it).</summary>
        public Color FillColor
        {
            get => fillColor;
            set { if (fillColorSet && fillColor == value) return; fillColor = value; fillColorSet = true; Invalidate(); }
        }
        public Color FillColor2 { get; set; }
        public bool FillColorGradient { get; set; }
        public Color FillDisableColor { get; set; }
        public int Radius { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; } = UICornerRadiusSides.All;
        public Color RectColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; } = ToolStripStatusLabelBorderSides.All;
        public int RectSize { get; set; } = 1;
        public bool ShowText { get; set; } = true;
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (fillColorSet)
                using (var brush = new SolidBrush(fillColor)) e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    /// <summary>Panel that shows its Text at TextAlignment.</summary>
    public class UIPanel : UIUserControl
    {
        public UIPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowText && !string.IsNullOrEmpty(Text))
                GraphicsEx.DrawString(e.Graphics, Text, Font, ForeColor, ClientRectangle, TextAlignment);
        }
    }

    /// <summary>Scrolling flow panel (Panel is the panel itself).</summary>
    public class UIFlowLayoutPanel : FlowLayoutPanel
    {
        public UIFlowLayoutPanel() { AutoScroll = true; }

        public FlowLayoutPanel Panel => this;
        public void Add(Control control) => Controls.Add(control);

        /// <summary>Removes and disposes every item.</summary>
        public void Clear()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            ResumeLayout();
        }

        public Control Get(string controlName) => Controls.ContainsKey(controlName) ? Controls[controlName] : null;

        public Color FillColor { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public int ScrollBarHandleWidth { get; set; }
        public int ScrollBarWidth { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    /// <summary>The real text box inside UITextBox and UIDropControl.</summary>
    public class UIEdit : TextBox
    {
        public UIEdit() { BorderStyle = BorderStyle.None; }
    }

    /// <summary>Text box: a panel hosting a UIEdit; text, keys and focus are the edit's.</summary>
    public class UITextBox : UIPanel
    {
        public enum UIEditType { String, Integer, Double }

        private readonly UIEdit edit = new UIEdit { Dock = DockStyle.Fill };

        public UITextBox()
        {
            Padding = new Padding(5);
            ShowText = false;
            Controls.Add(edit);
            edit.TextChanged += (s, e) => OnTextChanged(e);
            edit.KeyDown += Edit_KeyDown;
            edit.KeyPress += Edit_KeyPress;
            edit.KeyUp += (s, e) => OnKeyUp(e);
        }

        public UIEdit TextBox => edit;
        public override string Text { get => edit.Text; set => edit.Text = value; }
        public int SelectionStart { get => edit.SelectionStart; set => edit.SelectionStart = value; }
        public int SelectionLength { get => edit.SelectionLength; set => edit.SelectionLength = value; }
        public int MaxLength { get => edit.MaxLength; set => edit.MaxLength = value; }
        public char PasswordChar { get => edit.PasswordChar; set => edit.PasswordChar = value; }
        public bool Multiline { get => edit.Multiline; set => edit.Multiline = value; }
        public int TextLength => edit.TextLength;
        public new bool Focus() => edit.Focus();
        public void Clear() => edit.Clear();

        public UIEditType Type { get; set; }
        public double Minimum { get; set; } = double.MinValue;
        public double Maximum { get; set; } = double.MaxValue;
        public bool CanEmpty { get; set; }
        /// <summary>Enter moves the focus to the next control.</summary>
        public bool EnterAsTab { get; set; }

        public double DoubleValue
        {
            get => double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;
            set => Text = Math.Min(Maximum, Math.Max(Minimum, value)).ToString(CultureInfo.InvariantCulture);
        }

        public int IntValue
        {
            get => (int)Math.Round(DoubleValue);
            set => DoubleValue = value;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            edit.Focus();
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (EnterAsTab && e.KeyCode == Keys.Enter && !Multiline)
            {
                e.SuppressKeyPress = true;
                Parent?.SelectNextControl(this, true, true, true, true);
            }
        }

        /// <summary>Numeric types take only digits, one point (Double) and a leading minus.</summary>
        private void Edit_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || Type == UIEditType.String || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            if (e.KeyChar == '.' && Type == UIEditType.Double && !edit.Text.Contains(".")) return;
            if (e.KeyChar == '-' && Minimum < 0 && edit.SelectionStart == 0 && !edit.Text.StartsWith("-")) return;
            e.Handled = true;
        }

        public Color ButtonFillColor { get; set; }
        public Color ButtonForeColor { get; set; }
        public Color ButtonForeHoverColor { get; set; }
        public Color ButtonForePressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public int ButtonSymbol { get; set; }
        public Point ButtonSymbolOffset { get; set; }
        public int ButtonWidth { get; set; }
        public Color ForeDisableColor { get; set; }
        /// <summary>
        /// Only stored here. Nothing is drawn in an empty box, whereas Sunny.UI shows the watermark
        /// text as a hint while the box is empty.
        /// </summary>
        public string Watermark { get; set; }
    }

    /// <summary>
    /// Edit box with a button in the right padding strip (ButtonClick). Text, TextChanged and
    /// KeyPress are the inner edit's; subclasses handle the edit's KeyDown themselves.
    /// </summary>
    public class UIDropControl : UIPanel
    {
        protected UIEdit edit = new UIEdit { Dock = DockStyle.Fill };
        protected int dropSymbol = 61703;
        protected bool fullControlSelect;

        public event EventHandler ButtonClick;

        public UIDropControl()
        {
            Padding = new Padding(4, 4, 30, 4);
            ShowText = false;
            Controls.Add(edit);
            edit.TextChanged += (s, e) => OnTextChanged(e);
            edit.KeyPress += (s, e) => OnKeyPress(e);
        }

        public override string Text { get => edit.Text; set => edit.Text = value; }
        public char PasswordChar { get => edit.PasswordChar; set => edit.PasswordChar = value; }
        public new bool Focus() => edit.Focus();
        public void Clear() => edit.Clear();

        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }
        /// <summary>
        /// Watermark, SymbolDropDown and SymbolNormal are only stored in this stub. Sunny.UI draws
        /// the watermark in an empty box and the drop symbol in the button strip.
        /// </summary>
        public string Watermark { get; set; }

        protected Color GetFillColor() => FillColor;
        protected Color GetRectColor() => RectColor;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            edit.Focus();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.X >= Width - Padding.Right) ButtonClick?.Invoke(this, EventArgs.Empty);
            else edit.Focus();
        }

        /// <summary>
        /// This base paints nothing in the right-hand button strip, so the clickable strip stays
        /// blank unless a subclass draws there in OnPaintFore. Sunny.UI paints the drop symbol
        /// there.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var path = new GraphicsPath())
            {
                path.AddRectangle(new Rectangle(0, 0, Width - 1, Height - 1));
                OnPaintFore(e.Graphics, path);
            }
        }

        protected virtual void OnPaintFore(Graphics g, GraphicsPath path) { }
    }

    public class UIComboBox : ComboBox
    {
        public new UIDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown;
            set => base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemRectColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public int Radius { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        /// <summary>
        /// Only stored. The plain ComboBox underneath never shows it, unlike Sunny.UI's combo box,
        /// which draws the watermark while no text is present.
        /// </summary>
        public string Watermark { get; set; }
    }

    public class UIDatetimePicker : DateTimePicker
    {
        public UIDatetimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd HH:mm:ss";
        }

        public Color FillColor { get; set; }
        public int MaxLength { get; set; }
        public UIStyle Style { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        /// <summary>
        /// Only stored. The WinForms picker always shows a date, so no watermark appears, unlike
        /// Sunny.UI's picker.
        /// </summary>
        public string Watermark { get; set; }
    }

    public class UIIntegerUpDown : UIPanel
    {
        public delegate void OnValueChanged(object sender, int value);

        private readonly NumericUpDown box = new NumericUpDown { Dock = DockStyle.Fill, Minimum = int.MinValue, Maximum = int.MaxValue };

        public event OnValueChanged ValueChanged;

        public UIIntegerUpDown()
        {
            ShowText = false;
            Controls.Add(box);
            box.ValueChanged += (s, e) => ValueChanged?.Invoke(this, Value);
        }

        public int Value { get => (int)box.Value; set => box.Value = Math.Min(Maximum, Math.Max(Minimum, value)); }
        public int Minimum { get => (int)box.Minimum; set => box.Minimum = value; }
        public int Maximum { get => (int)box.Maximum; set => box.Maximum = value; }
    }

    public class UIListBox : ListBox
    {
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color HoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    public class UIRadioButton : RadioButton
    {
        public delegate void OnValueChanged(object sender, bool value);

        public event OnValueChanged ValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, Checked);
        }
    }

    /// <summary>On/off switch: a toggle button showing ActiveText or InActiveText.</summary>
    public class UISwitch : CheckBox
    {
        public enum UISwitchShape { Round, Square }

        private string activeText = "Open", inActiveText = "Close";

        public UISwitch()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            base.Text = inActiveText;
        }

        public bool Active { get => Checked; set => Checked = value; }
        public string ActiveText { get => activeText; set { activeText = value; ShowState(); } }
        public string InActiveText { get => inActiveText; set { inActiveText = value; ShowState(); } }

        private void ShowState() => base.Text = Checked ? activeText : inActiveText;

        protected override void OnCheckedChanged(EventArgs e)
        {
            ShowState();
            base.OnCheckedChanged(e);
        }

        public Color ActiveColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public UISwitchShape SwitchShape { get; set; }
    }

    /// <summary>Button (IButtonControl); Selected, TagString and GroupIndex are state the callers read.</summary>
    public class UIButton : Button
    {
        private bool selected, showTips;
        private string tipsText;

        public bool Selected { get => selected; set { selected = value; Invalidate(); } }
        public string TagString { get; set; }
        public int GroupIndex { get; set; }
        /// <summary>Badge text drawn at the top right when ShowTips.</summary>
        public bool ShowTips { get => showTips; set { showTips = value; Invalidate(); } }
        public string TipsText { get => tipsText; set { tipsText = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (selected) using (var pen = new Pen(Color.Orange, 3)) e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
            if (showTips && !string.IsNullOrEmpty(tipsText))
            {
                var font = TipsFont ?? Font;
                var size = TextRenderer.MeasureText(tipsText, font);
                var rect = new Rectangle(Width - size.Width - 2, 1, size.Width, size.Height);
                using (var brush = new SolidBrush(TipsColor.IsEmpty ? Color.Red : TipsColor)) e.Graphics.FillRectangle(brush, rect);
                TextRenderer.DrawText(e.Graphics, tipsText, font, rect, TipsForeColor.IsEmpty ? Color.White : TipsForeColor);
            }
        }

        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public bool FillColorGradient { get; set; }
        public Color FillDisableColor { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color ForeDisableColor { get; set; }
        public Color ForeHoverColor { get; set; }
        public Color ForePressColor { get; set; }
        public Color ForeSelectedColor { get; set; }
        public int Radius { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public Color RectDisableColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public int RectSize { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color TipsColor { get; set; }
        public Font TipsFont { get; set; }
        public Color TipsForeColor { get; set; }
    }

    /// <summary>Button with a (FontAwesome) symbol; the symbol is not drawn.</summary>
    public class UISymbolButton : UIButton
    {
        public bool IsCircle { get; set; }
        public int Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public Color SymbolDisableColor { get; set; }
        public Color SymbolHoverColor { get; set; }
        public Point SymbolOffset { get; set; }
        public Color SymbolPressColor { get; set; }
        public Color SymbolSelectedColor { get; set; }
        public int SymbolSize { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    public class UISymbolLabel : Label
    {
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        /// <summary>
        /// Symbol, SymbolColor, SymbolOffset and SymbolSize are only stored. This label draws its
        /// text alone, whereas Sunny.UI's symbol label paints the symbol beside the text.
        /// </summary>
        public int Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public Point SymbolOffset { get; set; }
        public int SymbolSize { get; set; }
    }

    /// <summary>Separator line through the middle of the control.</summary>
    public class UILine : Control
    {
        public enum LineDirection { Horizontal, Vertical }

        public LineDirection Direction { get; set; }
        public Color FillColor { get; set; }
        public Color LineColor { get; set; } = Color.Silver;
        public Color LineColor2 { get; set; }
        public UILineDashStyle LineDashStyle { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(LineColor) { DashStyle = LineDashStyle == UILineDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid })
            {
                if (Direction == LineDirection.Vertical) e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    /// <summary>Avatar: draws Image.</summary>
    public class UIAvatar : Control
    {
        public enum UIIcon { Symbol, Image, Text }

        private Image image;

        public int AvatarSize { get; set; }
        public UIIcon Icon { get; set; }
        public Image Image { get => image; set { image = value; Invalidate(); } }
        public UIStyle Style { get; set; }
        public int SymbolSize { get; set; }

        /// <summary>
        /// Icon, AvatarSize and SymbolSize are ignored here, and Image is stretched over the whole
        /// client area. Sunny.UI instead draws a symbol, an image or text according to Icon.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null) e.Graphics.DrawImage(image, ClientRectangle);
        }
    }

    /// <summary>
    /// Paints nothing beyond its background in this stub, unlike Sunny.UI's logo control, which
    /// draws its own logo.
    /// </summary>
    public class UILogo : Control
    {
    }

    /// <summary>Data grid; SelectedIndex -1 clears the selection.</summary>
    public class UIDataGridView : DataGridView
    {
        public int SelectedIndex
        {
            get => CurrentRow?.Index ?? -1;
            set
            {
                if (value < 0 || value >= Rows.Count) { ClearSelection(); return; }
                CurrentCell = Rows[value].Cells.Count > 0 ? FirstVisibleCell(Rows[value]) : null;
                Rows[value].Selected = true;
            }
        }

        private static DataGridViewCell FirstVisibleCell(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells) if (cell.Visible) return cell;
            return null;
        }

        public Color RectColor { get; set; }
        public Color ScrollBarRectColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    /// <summary>Totals row under a grid: footer["column name" or its DataPropertyName] = text is drawn under that column.</summary>
    public class UIDataGridViewFooter : Control
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public UIDataGridViewFooter() { SetStyle(ControlStyles.ResizeRedraw, true); }

        public UIDataGridView DataGridView { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }

        public string this[string name]
        {
            get => values.TryGetValue(name, out var v) ? v : null;
            set { values[name] = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DataGridView == null) return;
            foreach (DataGridViewColumn column in DataGridView.Columns)
            {
                if (!column.Visible || !values.TryGetValue(column.Name, out var text) && !values.TryGetValue(column.DataPropertyName ?? "", out text)) continue;
                var cell = DataGridView.GetColumnDisplayRectangle(column.Index, false);
                GraphicsEx.DrawString(e.Graphics, text, Font, ForeColor, new Rectangle(cell.X, 0, cell.Width, Height), ContentAlignment.MiddleCenter);
            }
        }
    }

    /// <summary>Pager: PageSize, TotalCount, ActivePage with previous/next buttons and PageChanged.</summary>
    public class UIPagination : UIPanel
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);

        public event OnPageChangeEventHandler PageChanged;

        private readonly Label info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private int totalCount, pageSize = 20, activePage = 1;

        public UIPagination()
        {
            ShowText = false;
            // Only previous and next buttons and a summary label are built here. Sunny.UI's pager
            // also shows numbered page buttons.
            var prev = new Button { Text = "<", Dock = DockStyle.Left, Width = 40 };
            var next = new Button { Text = ">", Dock = DockStyle.Right, Width = 40 };
            prev.Click += (s, e) => ActivePage--;
            next.Click += (s, e) => ActivePage++;
            Controls.Add(info);
            Controls.Add(prev);
            Controls.Add(next);
            ShowInfo();
        }

        public int PageSize { get => pageSize; set { pageSize = Math.Max(1, value); ShowInfo(); } }
        public int TotalCount { get => totalCount; set { totalCount = Math.Max(0, value); ShowInfo(); } }
        public int PageCount => Math.Max(1, (totalCount + pageSize - 1) / pageSize);

        public int ActivePage
        {
            get => activePage;
            set
            {
                value = Math.Max(1, Math.Min(PageCount, value));
                if (value == activePage) return;
                activePage = value;
                ShowInfo();
                // pagingSource is always null in this stub. Sunny.UI can pass the current page's
                // slice of its data source in this argument.
                PageChanged?.Invoke(this, null, activePage, pageSize);
            }
        }

        private void ShowInfo() => info.Text = "第 " + activePage + "/" + PageCount + " 页，共 " + totalCount + " 条";

        /// <summary>
        /// Only stored. No page-entry box or jump button is ever shown, unlike Sunny.UI's pager,
        /// which offers them when this is set.
        /// </summary>
        public bool ShowJumpButton { get; set; }
    }
}
