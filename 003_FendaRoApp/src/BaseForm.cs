using FendaRo.Library;
using Sunny.UI;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Base of the small keypad dialogs (frmInputNumber, frmPassWord): a Sunny UIForm whose Enter
    /// key goes through DoOK. DoOK raises the keypad's OKButtonClick, the same event the form
    /// handles for the keypad's OK, so its checks run (the keypad's own OK key is not wired in
    /// its designer). A form without a keypad simply closes with OK.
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
            var handler = pad == null ? null : typeof(UINumKeybord).GetField("OKButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(pad) as UINumKeybord.OnOKButtonClick;
            if (handler == null)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // The edit the keypad types into, or else the focused text box.
            Control edit = pad.edit ?? ActiveControl;
            string text = edit?.Text ?? "";
            handler(edit, text, CommFunc.ConvertToInt32(text), CommFunc.ConvertToDouble(text));
        }
    }
}
