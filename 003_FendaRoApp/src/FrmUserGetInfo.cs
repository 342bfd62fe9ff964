using FendaRo.Model;
using Sunny.UI;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Member login of the ordering page and of the item deposit: the cashier types a mobile, card
    /// number or name (several matches go through FrmUser); the member's card is shown, and OK
    /// hands it back in member. 退出会员 closes with OK and no member, which takes the member off
    /// the order.
    /// </summary>
    public class FrmUserGetInfo : UIForm
    {
        public weldetouser member;
        private readonly UITextBox txtKey;
        private readonly UILabel lblInfo;

        public FrmUserGetInfo(weldetouser current)
        {
            member = current;
            FormKit.Setup(this, "会员登录", 520, 330);
            txtKey = FormKit.Field(this, "手机/卡号", 50, 100, 260);
            FormKit.Button(this, "查询", 390, 47, (s, e) => FindMember());
            lblInfo = FormKit.Label(this, "", 20, 100, 480, 150);
            lblInfo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            FormKit.Button(this, "退出会员", 20, ClientSize.Height - 56, (s, e) => { member = null; DialogResult = DialogResult.OK; });
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            txtKey.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; FindMember(); } };
            ShowMember();
            Shown += (s, e) => txtKey.Focus();
        }

        private void FindMember()
        {
            string key = txtKey.Text.Trim();
            if (key.Length == 0) { ShowWarningTip("请输入手机号或会员卡号"); return; }
            var found = ProcessUtil.GetMembers(key, 0, this);
            if (found == null) { ShowWarningTip("没有找到会员"); return; }
            member = found;
            ShowMember();
        }

        private void ShowMember()
        {
            lblInfo.Text = member == null ? "未登录会员" :
                $"会员：{member.userName}  卡号：{member.number}\n手机：{member.mobile}  等级：{member.gradeName}\n余额：{member.balance:0.00}  赠送余额：{member.giftBalance ?? 0:0.00}\n积分：{member.point ?? 0}  折扣：{member.discountValue:0.##}%";
        }

        private void DoOK()
        {
            if (txtKey.Text.Trim().Length > 0 && (member == null || (member.mobile != txtKey.Text.Trim() && member.number != txtKey.Text.Trim())))
                FindMember();
            if (member == null) { ShowWarningTip("请先查询会员"); return; }
            DialogResult = DialogResult.OK;
        }
    }
}
