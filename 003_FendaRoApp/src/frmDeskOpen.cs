using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Share a table (拼台): one more order on a desk that is already in use, with its own guest
    /// count and a spell number after the desk's orders. On OK orderId is the new order.
    /// </summary>
    public class frmDeskOpen : UIForm
    {
        public long orderId;
        private readonly long deskId;
        private readonly UITextBox txtPerson;

        public frmDeskOpen(long deskId)
        {
            this.deskId = deskId;
            var desk = new weldetofooddeskServices().GetById(deskId);
            FormKit.Setup(this, "拼台 - " + desk?.name, 420, 200);
            txtPerson = FormKit.Field(this, "就餐人数", 55, type: UITextBox.UIEditType.Integer);
            txtPerson.Text = "1";
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK(), "开台");
            Shown += (s, e) => { txtPerson.Focus(); txtPerson.SelectionStart = 0; txtPerson.SelectionLength = txtPerson.Text.Length; };
        }

        private void DoOK()
        {
            int person = CommFunc.ConvertToInt32(txtPerson.Text);
            if (person <= 0) { ShowWarningTip("请输入就餐人数"); return; }
            if (AppConstVars.classId == 0) ProcessUtil.GetClassData(AppConstVars.sysUser.id);
            var service = new weldetofoodorderingmasterServices();
            string number = (service.QueryListByDeskId(deskId).Count + 1).ToString();
            weldetofoodorderingmaster master = service.GreateOrderingMaster(AppConstVars.sysUser.storeId, deskId, AppConstVars.sysUser.id, person, number,
                AppConstVars.classId, "", true, 0, AppConstVars.systemsetup.serialNumberFirst);
            if (master == null) { UIMessageBox.Show("开台失败", "系统提示", UIStyle.Red); return; }
            orderId = master.orderId;
            DialogResult = DialogResult.OK;
        }
    }
}
