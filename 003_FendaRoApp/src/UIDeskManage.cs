/*
 * Drop-down item showing five stacked panels, each a button plus a gray note label.
 */
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class UIDeskManage : Sunny.UI.UIDropDownItem
    {
        public UIDeskManage()
        {
            // Creates every panel, button and label and sets the fixed 392×566 size.
            InitializeComponent();
        }
    }
}
