// Stand-in for the Sunny.UI WinForms control library (not served by the package registry): written
// from this project's call sites, on System.Windows.Forms. Forms, pages, frames and the page menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public delegate void OnReceiveParams(object sender, UIPageParamsArgs e);

    public class UIPageParamsArgs : EventArgs
    {
        public object Value { get; set; }
    }

    /// <summary>A window; the Sunny title bar is the normal window border here.</summary>
    public class UIForm : Form
    {
        private bool showTitle = true, showFullScreen;

        public event OnReceiveParams ReceiveParams;

        /// <summary>false: no title bar (borderless window).</summary>
        public bool ShowTitle
        {
            get => showTitle;
            set { showTitle = value; ApplyBorder(); }
        }

        /// <summary>true: borderless and maximized (kiosk).</summary>
        public bool ShowFullScreen
        {
            get => showFullScreen;
            set
            {
                showFullScreen = value;
                ApplyBorder();
                if (value) WindowState = FormWindowState.Maximized;
                else if (WindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>Full screen also sets the bounds: without a window manager maximizing does nothing.</summary>
        protected override void OnLoad(EventArgs e)
        {
            if (showFullScreen)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = Screen.FromControl(this).Bounds;
                WindowState = FormWindowState.Maximized;
            }
            base.OnLoad(e);
        }

        private void ApplyBorder()
        {
            FormBorderStyle = showTitle && !showFullScreen ? FormBorderStyle.Sizable : FormBorderStyle.None;
        }

        // Mono leaves the owner disabled when a modal dialog ends by Hide(); on .NET hiding a
        // modal dialog ends it like a cancel, so it is ended that way here.
        protected override void SetVisibleCore(bool value)
        {
            if (!value && Modal && DialogResult == DialogResult.None) { DialogResult = DialogResult.Cancel; return; }
            base.SetVisibleCore(value);
        }

        public bool AllowShowTitle { get; set; } = true;
        public Color ControlBoxFillHoverColor { get; set; }
        public Color RectColor { get; set; }
        public bool ShowRadius { get; set; }
        public bool ShowRect { get; set; }
        public bool ShowShadow { get; set; }
        public bool ShowTitleIcon { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color TitleColor { get; set; }
        public Font TitleFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        internal void RaiseReceiveParams(object value) => ReceiveParams?.Invoke(this, new UIPageParamsArgs { Value = value });

        public bool ShowAskDialog(string message, bool showMask = false) => UIMessageBox.ShowAsk(message, showMask);
        public void ShowInfoDialog(string message) => UIMessageBox.Show(message);
        public void ShowInfoTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void ShowSuccessTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void ShowWarningTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void ShowErrorTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        /// <summary>The status (progress) form is never shown by the callers: these do nothing.</summary>
        public void StatusFormStepIt() { }
        public void HideStatusForm() { }
    }

    /// <summary>A page: a form that a frame hosts in a tab (TopLevel false).</summary>
    public class UIPage : Form
    {
        public event OnReceiveParams ReceiveParams;

        public int PageIndex { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        internal void RaiseReceiveParams(object value) => ReceiveParams?.Invoke(this, new UIPageParamsArgs { Value = value });

        // Mono raises a hosted page's Shown at Show(), before its Load (which waits for the tab's
        // handle); Shown is held back and raised after Load, as on .NET.
        private bool loaded, shownHeld;

        protected override void OnShown(EventArgs e)
        {
            if (!loaded) { shownHeld = true; return; }
            base.OnShown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loaded = true;
            if (shownHeld) { shownHeld = false; BeginInvoke((Action)(() => OnShown(EventArgs.Empty))); }
        }

        public bool ShowAskDialog(string message, bool showMask = false) => UIMessageBox.ShowAsk(message, showMask);
        public void ShowInfoDialog(string message) => UIMessageBox.Show(message);
        public void ShowInfoTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void ShowInfoTip(System.ComponentModel.Component target, string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(target as Control ?? this, text, delay);
        public void ShowSuccessTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void ShowWarningTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void ShowErrorTip(string text, int delay = 1000, bool floating = true) => UIMessageTip.Show(this, text, delay);
        public void StatusFormStepIt() { }
        public void HideStatusForm() { }
    }

    /// <summary>Edit dialog: a bottom panel with OK (runs CheckData) and Cancel.</summary>
    public class UIEditForm : UIForm
    {
        protected UIPanel pnlBtm;
        private readonly UIButton btnOK, btnCancel;

        public UIEditForm()
        {
            pnlBtm = new UIPanel { Dock = DockStyle.Bottom, Height = 55, Name = "pnlBtm" };
            btnCancel = new UIButton { Text = "取消", Size = new Size(92, 35), Anchor = AnchorStyles.Right | AnchorStyles.Top, DialogResult = DialogResult.Cancel };
            btnOK = new UIButton { Text = "确定", Size = new Size(92, 35), Anchor = AnchorStyles.Right | AnchorStyles.Top };
            btnCancel.Location = new Point(pnlBtm.Width - 102, 10);
            btnOK.Location = new Point(pnlBtm.Width - 204, 10);
            btnOK.Click += (s, e) => { if (CheckData()) DialogResult = DialogResult.OK; };
            pnlBtm.Controls.Add(btnOK);
            pnlBtm.Controls.Add(btnCancel);
            Controls.Add(pnlBtm);
            CancelButton = btnCancel;
        }

        protected virtual bool CheckData() => true;
    }

    /// <summary>Main frame: Aside menu on the left, pages in MainTabControl (tab headers hidden).</summary>
    public class UIAsideMainFrame : UIForm
    {
        private readonly Dictionary<int, UIPage> pages = new Dictionary<int, UIPage>();

        public UINavMenu Aside { get; } = new UINavMenu { Dock = DockStyle.Left, Width = 160 };
        public TabControl MainTabControl { get; } = new TabControl { Dock = DockStyle.Fill };

        public UIAsideMainFrame()
        {
            // Tab headers hidden: the menu switches pages.
            MainTabControl.Appearance = TabAppearance.FlatButtons;
            MainTabControl.ItemSize = new Size(0, 1);
            MainTabControl.SizeMode = TabSizeMode.Fixed;
            Aside.Frame = this;
            AddFrameControls();
        }

        protected virtual void AddFrameControls()
        {
            Controls.Add(Aside);
            Controls.Add(MainTabControl);
            MainTabControl.BringToFront();
        }

        public UIPage AddPage(UIPage page, int pageIndex)
        {
            page.PageIndex = pageIndex;
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            var tab = new TabPage(page.Text) { Tag = pageIndex };
            tab.Controls.Add(page);
            MainTabControl.TabPages.Add(tab);
            pages[pageIndex] = page;
            page.Show();
            MainTabControl.BringToFront(); // docked last, after the menu, header and footer
            return page;
        }

        internal UIPage GetPage(int pageIndex) => pages.TryGetValue(pageIndex, out var p) ? p : null;

        /// <summary>Raises the page's ReceiveParams with value.</summary>
        public bool SendParamToPage(int pageIndex, object value)
        {
            var page = GetPage(pageIndex);
            if (page == null) return false;
            page.RaiseReceiveParams(value);
            return true;
        }
    }

    /// <summary>Report frame: Aside, Header (top), Footer (bottom) and the page tabs.</summary>
    public class UIAsideHeaderMainFooterFrame : UIAsideMainFrame
    {
        public UIPanel Header { get; private set; }
        public UIPanel Footer { get; private set; }

        protected override void AddFrameControls()
        {
            Header = new UIPanel { Dock = DockStyle.Top, Height = 60, Name = "Header" };
            Footer = new UIPanel { Dock = DockStyle.Bottom, Height = 48, Name = "Footer" };
            Controls.Add(Aside);
            Controls.Add(Header);
            Controls.Add(Footer);
            Controls.Add(MainTabControl);
            MainTabControl.BringToFront();
        }
    }

    public class NavMenuItem
    {
        public int PageIndex { get; set; }
    }

    /// <summary>Page menu: one node per page index; selecting a node shows that page's tab.</summary>
    public class UINavMenu : TreeView
    {
        public delegate void OnMenuItemClick(TreeNode node, NavMenuItem item, int pageIndex);

        public event OnMenuItemClick MenuItemClick;
        public TabControl TabControl { get; set; }
        internal UIAsideMainFrame Frame;
        private TreeNode shown;

        public UINavMenu()
        {
            HideSelection = false;
            FullRowSelect = true;
            ItemHeight = 40;
        }

        /// <summary>Adds a node for pageIndex; an empty text shows the page's own Text.</summary>
        public TreeNode CreateNode(string text, int pageIndex)
        {
            if (string.IsNullOrEmpty(text)) text = Frame?.GetPage(pageIndex)?.Text ?? pageIndex.ToString();
            var node = new TreeNode(text) { Tag = new NavMenuItem { PageIndex = pageIndex } };
            Nodes.Add(node);
            return node;
        }

        public void SelectFirst()
        {
            if (Nodes.Count > 0) Select(Nodes[0]);
        }

        public void SelectPage(int pageIndex)
        {
            foreach (TreeNode node in Nodes)
                if (node.Tag is NavMenuItem item && item.PageIndex == pageIndex) { Select(node); return; }
        }

        private void Select(TreeNode node)
        {
            shown = node;
            SelectedNode = node;
            ShowNode(node);
        }

        /// <summary>A node the user selects shows its page (once per change of node).</summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Node != null && e.Node != shown) { shown = e.Node; ShowNode(e.Node); }
        }

        private void ShowNode(TreeNode node)
        {
            var item = node.Tag as NavMenuItem;
            if (item == null) return;
            if (TabControl != null)
                foreach (TabPage tab in TabControl.TabPages)
                    if (tab.Tag is int index && index == item.PageIndex) TabControl.SelectedTab = tab;
            MenuItemClick?.Invoke(node, item, item.PageIndex);
        }
    }
}
