using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Review of a member import (frmUserImportSelect): the rows read from the .xls with the check
    /// result in 提示 (rows with a note are shown red and left out). 导入 sends the good rows to
    /// the back office, which creates the members; they are then pulled into the local tables.
    /// </summary>
    public class frmUserImport : UIForm
    {
        private readonly DataTable table;

        public frmUserImport(DataTable dt)
        {
            table = dt;
            FormKit.Setup(this, "会员导入", 960, 600);
            frmFoodImport.ImportGrid(this, table);
            FormKit.Label(this, $"共 {table.Rows.Count} 行，可导入 {frmFoodImport.GoodRows(table).Count} 行", 20, ClientSize.Height - 56, 400);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoImport(), "导入");
        }

        private void DoImport()
        {
            var users = frmFoodImport.GoodRows(table).Select(r => new weldetoUserImport
            {
                number = Convert.ToString(r["会员卡号"]),
                userName = Convert.ToString(r["会员姓名"]),
                mobile = Convert.ToString(r["手机号"]),
                balance = CommFunc.ConvertToDecimal(r["当前余额"]),
                giftBalance = CommFunc.ConvertToDecimal(r["当前赠送余额"]),
                point = CommFunc.ConvertToInt32(r["当前积分"]),
                gradeName = Convert.ToString(r["用户等级"]),
                discount = CommFunc.ConvertToInt32(r["折扣"]),
                corpId = AppConstVars.sysUser.corpId,
                storeId = AppConstVars.sysUser.storeId,
            }).ToList();
            if (users.Count == 0) { ShowWarningTip("没有可导入的数据"); return; }

            string msg = "";
            try
            {
                var res = new PosRemoteServices(AppConstVars.sUrl).DoImportCreateUser(users, AppConstVars.sysStore, AppConstVars.sysUser, ref msg);
                if (res == null || res.code != 0) { UIMessageBox.Show("导入失败：" + (res?.msg ?? msg), "系统提示", UIStyle.Red); return; }
            }
            catch (Exception ex)
            {
                UIMessageBox.Show("导入失败：" + ex.Message, "系统提示", UIStyle.Red);
                return;
            }
            UIMessageBox.Show($"导入成功，共 {users.Count} 个会员", "系统提示", UIStyle.Green);
            DialogResult = DialogResult.OK;
        }
    }
}
