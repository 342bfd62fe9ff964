/*
 * Opens a cashier shift: the dialog shows the logged-in user and the current time, and on OK
 * StartClass inserts a shift row with the entered float and makes it the session's current shift.
 * The form closes with OK only when the insert succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    /// <summary>
    /// 开班: the user has no open shift; one is started with the cash in the drawer and
    /// AppConstVars.classId is set to it. Closing without starting leaves classId 0.
    /// </summary>
    public class frmClassOn : UIForm
    {
        private UILabel lblUser, lblTime, lblCash;
        private UITextBox txtCashBox;
        private UIButton btnOk, btnCancel;

        public frmClassOn()
        {
            InitializeComponent();
            lblUser.Text = "收银员：" + AppConstVars.sysUser?.userName;
            lblTime.Text = "开班时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            long id = StartClass(CommFunc.ConvertToDecimal(txtCashBox.Text));
            // An id of 0 means the insert failed; the dialog stays open so the cashier can retry
            // or cancel.
            if (id == 0) { ShowErrorTip("开班失败。"); return; }
            DialogResult = DialogResult.OK;
        }

        /// <summary>Writes the new shift of the logged-in user and makes it the current one.</summary>
        public static long StartClass(decimal cashBoxMoney)
        {
            var user = AppConstVars.sysUser;
            // The generated id also feeds the shift number, so both are fixed before the insert.
            long id = YitIdHelper.NextId();
            var model = new weldetofoodorderclass
            {
                id = id,
                storeId = user.storeId,
                classNumber = ProcessUtil.GetNumberClass(id),
                sysUserId = user.id,
                starDate = DateTime.Now,
                createTime = DateTime.Now,
                classOff = false,
                isUpload = false,
                cashBoxMoney = cashBoxMoney,
                markName = user.userName
            };
            if (!new weldetofoodorderclassServices().InsertAsync(model)) return 0;
            // classId changes only after the row is written, so a failed insert leaves the
            // previous value in place.
            AppConstVars.classId = model.id;
            return model.id;
        }

        private void InitializeComponent()
        {
            lblUser = new UILabel { Location = new Point(40, 60), Size = new Size(320, 30) };
            lblTime = new UILabel { Location = new Point(40, 95), Size = new Size(320, 30) };
            lblCash = new UILabel { Text = "备用金", Location = new Point(40, 135), Size = new Size(80, 30) };
            txtCashBox = new UITextBox { Location = new Point(130, 133), Size = new Size(200, 32), Text = "0", Type = UITextBox.UIEditType.Double, TabIndex = 0 };
            btnOk = new UIButton { Text = "开班", Location = new Point(130, 190), Size = new Size(100, 40), TabIndex = 1 };
            btnCancel = new UIButton { Text = "取消", Location = new Point(250, 190), Size = new Size(100, 40), TabIndex = 2 };
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblUser, lblTime, lblCash, txtCashBox, btnOk, btnCancel });
            AcceptButton = btnOk;
            ClientSize = new Size(400, 260);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "收银员开班";
        }
    }
}
