/*
 * Lets the cashier set a whole-order write-off. The caller assigns orderingMaster, and optionally
 * orderingTags, before showing the form. Load shows the payable amount and the current write-off.
 * DoOK then checks the range and the permission, saves the master, replaces the write-off tag and
 * finally refreshes the master's totals.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Write-off (减免) of the whole order (type 2): an amount off the payable total, within the
    /// role's limit (or a second user's). It is kept as the master's sumFreeAmount with a
    /// "减免" order tag; 0 takes the write-off and only its tag off, other notes stay.
    /// </summary>
    public class frmSetReduce : UIForm
    {
        /// <summary>
        /// Must be set before the form is shown, because Load and DoOK use it without a null check.
        /// </summary>
        public weldetofoodorderingmaster orderingMaster;
        /// <summary>
        /// May be left null; DoOK then treats it as an empty list and deletes nothing.
        /// </summary>
        public List<weldetofoodorderingtag> orderingTags;
        /// <summary>
        /// Saved as the tagType of the new write-off tag.
        /// </summary>
        private readonly int mType;
        private readonly UITextBox txtAmount;
        private readonly UILabel lblAmount;

        public frmSetReduce(int type)
        {
            mType = type;
            FormKit.Setup(this, "整单减免", 440, 250);
            lblAmount = FormKit.Label(this, "", 20, 45, 400);
            txtAmount = FormKit.Field(this, "减免金额", 95, type: UITextBox.UIEditType.Double);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            Load += (s, e) =>
            {
                // Payable is sumAllAmount1 minus sumFloorAmount, for example 120.00 - 0.50 shows
                // 应收：119.50.
                lblAmount.Text = $"应收：{orderingMaster.sumAllAmount1 - orderingMaster.sumFloorAmount:0.00}";
                txtAmount.Text = orderingMaster.sumFreeAmount.ToString("0.##");
            };
        }

        private void DoOK()
        {
            decimal amount = CommFunc.ConvertToDecimal(txtAmount.Text);
            decimal payable = orderingMaster.sumAllAmount1 - orderingMaster.sumFloorAmount;
            // Both ends are allowed: with a payable of 119.50, both 0 and 119.50 pass, while
            // 119.51 or -1 are refused.
            if (amount < 0 || amount > payable) { ShowWarningTip($"减免金额应在0到{payable:0.00}之间"); return; }
            // Permission 13 is checked only for a positive amount, so clearing the write-off to 0
            // needs no second user.
            if (amount > 0 && !ProcessUtil.GetUserRole(13, amount)) return;

            orderingMaster.sumFreeAmount = amount;
            var masterService = new weldetofoodorderingmasterServices();
            masterService.Update(orderingMaster);

            var tagService = new weldetofoodorderingtagServices();
            // Only order-level tags (detailId null or 0) whose text starts with 减免 are deleted, so
            // a new amount replaces the old tag instead of adding a second one.
            foreach (var old in (orderingTags ?? new List<weldetofoodorderingtag>()).Where(p => (p.detailId ?? 0) == 0 && (p.tagContent ?? "").StartsWith("减免")))
                tagService.Delete(old);
            if (amount > 0)
                tagService.Insert(new weldetofoodorderingtag { id = Yitter.IdGenerator.YitIdHelper.NextId(), orderId = orderingMaster.orderId, detailId = 0, tagType = mType, tagContent = "减免" + amount.ToString("0.##") });

            // Runs after the write-off and tags are saved, using the configured sum decimal
            // places.
            masterService.GetForUpdateOrderingMaster(orderingMaster.orderId, AppConstVars.systemsetup.sumAmountDecimal);
            DialogResult = DialogResult.OK;
        }
    }
}
