/*
 * Edits the print scheme passed in, or a new one when none is given, and saves it. A scheme with
 * id 0 is inserted and takes the returned id; any other scheme is updated. After a successful save
 * the id is written to the ini file so the same scheme is used next time. A failed save keeps the
 * dialog open.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// The till's print scheme (ProcessUtil.SetSystemInit when appconfig.ini names none): name,
    /// printer, address, way of sending. Saving stores the scheme and writes its id to
    /// [SystemPara] printscheme_id, which GetPrintScheme reads at start.
    /// </summary>
    public class frmPrintSchemeInfo : UIForm
    {
        private readonly weldetoprintscheme scheme;
        private readonly UITextBox txtGearName, txtRegion, txtPrinterName, txtPrinterIP;
        private readonly UIComboBox cbmSendWay;

        public frmPrintSchemeInfo(weldetoprintscheme printScheme)
        {
            // A null argument gives a blank scheme whose id is 0, which DoSave treats as new.
            scheme = printScheme ?? new weldetoprintscheme();
            FormKit.Setup(this, "打印方案", 460, 360);
            txtGearName = FormKit.Field(this, "方案名称", 50);
            txtRegion = FormKit.Field(this, "区域", 95);
            txtPrinterName = FormKit.Field(this, "打印机", 140);
            txtPrinterIP = FormKit.Field(this, "打印机IP", 185);
            FormKit.Label(this, "发送方式", 20, 230);
            cbmSendWay = new UIComboBox { Location = new System.Drawing.Point(120, 230), Size = new System.Drawing.Size(220, 34), DropDownStyle = UIDropDownStyle.DropDownList };
            Controls.Add(cbmSendWay);
            List<EnumEntity> ways = EnumHelper.EnumToList<GlobalEnumVars.SendPrintWay>();
            cbmSendWay.DataSource = ways;
            cbmSendWay.DisplayMember = "description";
            cbmSendWay.ValueMember = "value";

            txtGearName.Text = scheme.gearName;
            txtRegion.Text = scheme.region;
            txtPrinterName.Text = scheme.printerName;
            txtPrinterIP.Text = scheme.printerIP;
            // The stored send way is selected once the form has loaded.
            Load += (s, e) => cbmSendWay.SelectedValue = scheme.sendPrintWay;
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoSave(), "保存");
        }

        private void DoSave()
        {
            // Only the name is required; region, printer and IP may be left blank.
            if (string.IsNullOrWhiteSpace(txtGearName.Text)) { ShowWarningTip("请输入方案名称"); return; }
            scheme.gearName = txtGearName.Text.Trim();
            scheme.region = txtRegion.Text.Trim();
            scheme.printerName = txtPrinterName.Text.Trim();
            scheme.printerIP = txtPrinterIP.Text.Trim();
            // With nothing selected, the scheme keeps its previous send way.
            if (cbmSendWay.SelectedValue != null) scheme.sendPrintWay = CommFunc.ConvertToInt32(cbmSendWay.SelectedValue);

            var service = new weldetoprintschemeServices();
            if (scheme.id == 0)
                scheme.id = (int)service.InsertReturnBigIdentity(scheme);
            else
                service.Update(scheme);
            // Only the insert branch can leave id at 0 here.
            if (scheme.id == 0) { UIMessageBox.Show("打印方案保存失败", "系统提示", UIStyle.Red); return; }
            // The scheme's id is written to the ini file only after a non-zero id has been
            // obtained.
            IniFiles.IniWriteValue("SystemPara", "printscheme_id", scheme.id.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
