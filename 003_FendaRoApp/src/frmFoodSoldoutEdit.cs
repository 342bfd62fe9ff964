/*
 * Edits the sold-out record of one dish spec. The constructor loads the dish name and any existing
 * record; DoSave then updates that record or builds a new one with a fresh id. Saving and clearing
 * both write locally first, and then Send pushes the same row to the back office. A failed local
 * write stops there, while a failed upload only warns and the dialog still closes with OK. soldout
 * stays null for a spec that has no record, which is why 恢复销售 is disabled in that case.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Sold-out setting (沽清) of one dish spec: how many may still be sold and for which period.
    /// 保存 keeps it locally and sends it to the back office; 恢复销售 takes the limit off.
    /// The list page disposes the dialog through Disabled().
    /// </summary>
    public class frmFoodSoldoutEdit : UIForm
    {
        private readonly weldetofoodspec spec;
        private readonly weldetofoodsoldout soldout;
        private readonly UITextBox txtQuantity;
        private readonly UIComboBox cbmType;

        public frmFoodSoldoutEdit(weldetofoodspec spec)
        {
            this.spec = spec;
            var food = new weldetofoodServices().GetById(spec.foodId);
            soldout = new weldetofoodsoldoutServices().QueryFoodSoldoutById(spec.id);
            FormKit.Setup(this, "沽清设置", 460, 280);
            FormKit.Label(this, $"{food?.name} {spec.specName}", 20, 45, 420);
            txtQuantity = FormKit.Field(this, "可售数量", 90, type: UITextBox.UIEditType.Double);
            FormKit.Label(this, "沽清周期", 20, 140);
            cbmType = new UIComboBox { Location = new System.Drawing.Point(120, 140), Size = new System.Drawing.Size(220, 34), DropDownStyle = UIDropDownStyle.DropDownList };
            Controls.Add(cbmType);
            cbmType.DataSource = EnumHelper.EnumToList<GlobalEnumVars.SoldoutType>();
            cbmType.DisplayMember = "description";
            cbmType.ValueMember = "value";
            // Without an existing record the sellable quantity starts at 0.
            txtQuantity.Text = soldout == null ? "0" : soldout.soldout.ToString("0.###");
            // The stored period is selected only once the form has loaded.
            Load += (s, e) => { if (soldout != null) cbmType.SelectedValue = soldout.soldoutType; };
            FormKit.Button(this, "恢复销售", 20, ClientSize.Height - 56, (s, e) => DoClear()).Enabled = soldout != null;
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoSave(), "保存");
        }

        public void Disabled() => Dispose();

        private void DoSave()
        {
            // Zero is accepted, meaning nothing more may be sold; text that does not parse, or a
            // negative number, is refused.
            if (!decimal.TryParse(txtQuantity.Text, out decimal quantity) || quantity < 0) { ShowWarningTip("请输入有效的可售数量"); return; }
            // An existing record is reused, so its id, corp and store stay as they were. Only a
            // new record gets an id from the Yitter generator and the current user's corp and
            // store.
            var row = soldout ?? new weldetofoodsoldout
            {
                id = Yitter.IdGenerator.YitIdHelper.NextId(),
                corpId = AppConstVars.sysUser.corpId,
                storeId = AppConstVars.sysUser.storeId,
                foodId = spec.foodId,
                foodSpecId = spec.id,
            };
            row.soldout = quantity;
            // recoveryQty is set to the same figure as soldout.
            row.recoveryQty = quantity;
            row.soldoutType = CommFunc.ConvertToInt32(cbmType.SelectedValue);
            row.autoSoldout = (int)GlobalEnumVars.AutoSoldout.One;
            row.soldoutTime = DateTime.Now;
            // Setting deleted to 0 brings back a record that was cleared earlier.
            row.deleted = 0;
            Send(row, new weldetofoodsoldoutServices().InsertOrUpdate(new List<weldetofoodsoldout> { row }));
        }

        private void DoClear()
        {
            // DoClear can only be reached when soldout is not null, because its button is enabled
            // only then. The row is marked deleted, with the recovery time, before the local
            // delete and the upload.
            soldout.deleted = 1;
            soldout.recoveryTime = DateTime.Now;
            Send(soldout, new weldetofoodsoldoutServices().Delete(soldout));
        }

        private void Send(weldetofoodsoldout row, bool saved)
        {
            if (!saved) { UIMessageBox.Show("沽清保存失败", "系统提示", UIStyle.Red); return; }
            var res = new PosRemoteServices(AppConstVars.sUrl).SetFoodSoldOut(new List<weldetofoodsoldout> { row }, AppConstVars.sysUser.ccessToken);
            // res?.msg keeps a null response from throwing; in that case the warning ends after
            // the colon.
            if (res == null || res.code != 0) ShowWarningTip("已保存，上传后台失败：" + res?.msg);
            // OK is returned whenever the local write succeeded, whether or not the upload did.
            DialogResult = DialogResult.OK;
        }
    }
}
