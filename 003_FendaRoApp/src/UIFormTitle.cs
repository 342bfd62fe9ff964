using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>Title bar strip of full-screen dialogs (frmBusinessData): a UIPanel showing its Text in bold.</summary>
    public class UIFormTitle : UIPanel
    {
        public UIFormTitle()
        {
            Dock = DockStyle.Top;
            Height = 60;
            Font = new Font("微软雅黑", 14F, FontStyle.Bold);
            TextAlignment = ContentAlignment.MiddleCenter;
        }
    }
}
