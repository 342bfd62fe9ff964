/*
 * Lists the members whose mobile, card number or name contain the search key, optionally only
 * those with status 1, and returns the chosen row through member_sel with DialogResult Yes.
 */
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Member picker when a search matches several members (ProcessUtil.GetMembers): the active
    /// members whose mobile, card number or name contain the key; choosing one closes with Yes and
    /// member_sel.
    /// </summary>
    public class FrmUser : UIForm
    {
        /// <summary>
        /// Stays null unless DoOK finds a selected row.
        /// </summary>
        public weldetouser member_sel;
        private readonly UIDataGridView grid;
        private readonly UITextBox txtKey;

        public FrmUser(string key, bool onlyActive)
        {
            FormKit.Setup(this, "选择会员", 720, 520);
            txtKey = FormKit.Field(this, "查找", 44, 60, 300);
            txtKey.Text = key;
            // Re-queries with the edited key but keeps the onlyActive flag given at construction.
            FormKit.Button(this, "查询", 400, 41, (s, e) => LoadList(onlyActive));
            grid = FormKit.Grid(this, 20, 90, 680, 360, "number|卡号", "userName|姓名", "mobile|手机号", "gradeName|等级", "balance|余额", "point|积分");
            grid.CellDoubleClick += (s, e) => DoOK();
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            LoadList(onlyActive);
        }

        private void LoadList(bool onlyActive)
        {
            string key = txtKey.Text.Trim();
            // WhereIF adds the status filter only when onlyActive is true; the results are sorted
            // by card number.
            grid.DataSource = new weldetouserServices().AsQueryable()
                .Where(p => p.mobile.Contains(key) || p.number.Contains(key) || p.userName.Contains(key))
                .WhereIF(onlyActive, p => p.status == 1)
                .OrderBy(p => p.number).ToList();
        }

        private void DoOK()
        {
            member_sel = FormKit.Current<weldetouser>(grid);
            if (member_sel == null) { ShowWarningTip("请选择会员"); return; }
            // Yes, not OK, is what closes this dialog on a pick; 取消 and Escape give Cancel.
            DialogResult = DialogResult.Yes;
        }
    }
}
