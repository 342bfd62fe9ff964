/*
 * Shows the main window's live scale weight by subscribing to its setWeighQty event on Load and
 * unsubscribing when the form closes. The buttons open counter ordering, clear the scale or close
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FendaRo.Library;
using Sunny.UI;

namespace FendaRo.App
{
    /// <summary>
    /// 自动称重 (ordering mode 5, self-service): shows the scale's live weight; 点餐 goes to the
    /// counter order (desk 0), where a weighed dish takes the weight (frmFoodSpecWeigh, with
    /// [Weight] GetWeighMode=1 confirming at once); 清零 clears the scale's buffer.
    /// </summary>
    public class frmWeighing : UIForm
    {
        private UILabel lblCaption, lblWeight, lblUnit;
        private UIButton btnOrdering, btnClear, btnClose;
        private FMainWin mainWin;

        public frmWeighing()
        {
            InitializeComponent();
        }

        private void frmWeighing_Load(object sender, EventArgs e)
        {
            // Falls back to Program.frmMainWin when there is no owner; if neither exists, no event
            // is hooked and the label stays at 0.000.
            mainWin = Owner as FMainWin ?? Program.frmMainWin;
            if (mainWin == null) return;
            if (AppConstVars.mScaleType == 0) lblCaption.Text = "未设置电子秤 ([Weight] ScaleType)";
            mainWin.setWeighQty += SetWeighQty;
            // Copies the main window's last reading so the label is current before the next event
            // arrives.
            if (mainWin.lblScaleQty != null) lblWeight.Text = mainWin.lblScaleQty.Text;
        }

        public void SetWeighQty(decimal qty)
        {
            if (IsDisposed) return;
            Action show = () => lblWeight.Text = qty.ToString("0.000");
            // Readings may arrive off the UI thread, so BeginInvoke queues the update without
            // blocking the caller.
            if (InvokeRequired) BeginInvoke(show); else show();
        }

        private void btnOrdering_Click(object sender, EventArgs e)
        {
            // Closes first so FormClosed unsubscribes from the scale before the ordering page
            // opens.
            Close();
            Program.frmMainWin?.ShowOrdering(0);
        }

        private void frmWeighing_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (mainWin != null) mainWin.setWeighQty -= SetWeighQty;
        }

        private void InitializeComponent()
        {
            lblCaption = new UILabel { Text = "请将菜品放在秤上", Location = new Point(40, 50), Size = new Size(420, 36), Font = new Font("微软雅黑", 14F) };
            lblWeight = new UILabel { Text = "0.000", Location = new Point(40, 95), Size = new Size(330, 80), Font = new Font("微软雅黑", 40F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleRight };
            lblUnit = new UILabel { Text = AppConstVars.mConvert == 2 ? "斤" : "公斤", Location = new Point(380, 120), Size = new Size(80, 40), Font = new Font("微软雅黑", 16F) };
            btnOrdering = new UIButton { Text = "点餐", Location = new Point(40, 200), Size = new Size(130, 50), TabIndex = 0 };
            btnClear = new UIButton { Text = "清零", Location = new Point(185, 200), Size = new Size(130, 50), TabIndex = 1 };
            btnClose = new UIButton { Text = "关闭", Location = new Point(330, 200), Size = new Size(130, 50), TabIndex = 2 };
            btnOrdering.Click += btnOrdering_Click;
            btnClear.Click += (s, e) => { Program.frmMainWin?.SetClearScale(); lblWeight.Text = "0.000"; };
            btnClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblCaption, lblWeight, lblUnit, btnOrdering, btnClear, btnClose });
            ClientSize = new Size(500, 280);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "自动称重";
            Load += frmWeighing_Load;
            FormClosed += frmWeighing_FormClosed;
        }
    }
}
