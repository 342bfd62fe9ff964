/*
 * Page whose constructor only builds the designer-defined filter bar and panels.
 */
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class fpgEmpty : UIPage
    {
        public fpgEmpty()
        {
            InitializeComponent();
        }
    }
}
