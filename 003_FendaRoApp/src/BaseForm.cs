using Sunny.UI;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Base of the small keypad dialogs (frmInputNumber, frmPassWord): a Sunny UIForm whose Enter
    /// key goes through DoOK. DoOK presses the form's keypad OK key, so the same checks run as when
    /// the OK key is touched; a form without a keypad simply closes with OK.
    /// </summary>
    public class BaseForm : UIForm
    {
        public BaseForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
        }

        public virtual void DoOK()
        {
            var pad = this.GetControls<UINumKeybord>(true).FirstOrDefault();
            var ok = pad?.Controls.Find("uiSymbolButton2", true).OfType<Button>().FirstOrDefault();
            if (ok != null)
            {
                ok.PerformClick();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
