// Stand-in for the Sunny.UI WinForms control library (not served by the package registry): written
// from this project's call sites, on System.Windows.Forms. Drop-down popups.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public delegate void OnDropDownValueChanged(object sender, object value);

    public interface IToolTip
    {
        Control ExToolTipControl();
    }

    public interface IHideDropDown
    {
        void HideDropDown();
    }

    /// <summary>Content of a popup: DoValueChanged reports to the host, Close closes it.</summary>
    public class UIDropDownItem : UIPanel
    {
        internal event OnDropDownValueChanged HostValueChanged;
        internal event Action HostClose;

        public void DoValueChanged(object sender, object value) => HostValueChanged?.Invoke(sender, value);
        public void Close() => HostClose?.Invoke();

        public void SetDPIScale() { }
        public virtual void SetStyleColor(UIBaseStyle uiColor) { }
    }

    /// <summary>Popup showing a UIDropDownItem; relays its ValueChanged and Close.</summary>
    public sealed class UIDropDown : ToolStripDropDown
    {
        public event OnDropDownValueChanged ValueChanged;

        public UIDropDown(UIDropDownItem item)
        {
            Padding = Padding.Empty;
            var host = new ToolStripControlHost(item) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = item.Size };
            Items.Add(host);
            item.HostValueChanged += (s, v) => ValueChanged?.Invoke(s, v);
            item.HostClose += () => Close();
        }
    }

    /// <summary>Wraps a UIDropDown around an item: new UIToolStripDropDown(item, autoClose).Show(c, x, y).</summary>
    public class UIToolStripDropDown
    {
        private readonly UIDropDown dropDown;

        public event OnDropDownValueChanged ValueChanged;

        public UIToolStripDropDown(UIDropDownItem item, bool autoClose = true)
        {
            dropDown = new UIDropDown(item) { AutoClose = autoClose };
            dropDown.ValueChanged += (s, v) => ValueChanged?.Invoke(s, v);
        }

        public bool Visible => dropDown.Visible;
        public void Show(Control control, int x, int y) => dropDown.Show(control, x, y);
        public void Close() => dropDown.Close();
    }
}
