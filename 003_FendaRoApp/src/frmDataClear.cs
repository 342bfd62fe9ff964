/*
 * Clears stored data chosen on a checkbox form. Base-data checkboxes in pnlList carry letter Tags
 * that link parents to dependents: checking a parent locks its children and checks them too. The
 * clear button asks for confirmation, then deletes every row with a positive id from each selected
 * table. It then deletes sales orders dated before a cutoff and removes detail rows left without
 * an order. A separate button resets the download-exchange record for the current user's store.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmDataClear : UIForm
    {
        private UIButton btnExit;
        private UIButton btnSave;
        private UICheckBox allBillData;
        private UIPanel uiPanel4;
        private UICheckBox someBillData;
        private UIDatetimePicker startDate;
        /// <summary>
        /// Holds every base-data checkbox; both checkbox handlers walk its Controls, so a new box
        /// added here takes part in the Tag linking.
        /// </summary>
        private UIPanel pnlList;
        private UICheckBox foodCategory;
        private UICheckBox allBaseData;
        private UICheckBox foodTag;
        private UICheckBox grade;
        private UICheckBox depRole;
        private UICheckBox user;
        private UICheckBox userType;
        private UICheckBox foodTask;
        private UICheckBox task;
        private UICheckBox taskType;
        private UICheckBox feed;
        private UICheckBox feedType;
        private UICheckBox deskType;
        private UICheckBox desk;
        private UICheckBox food;
        private UIButton btnDelExchange;


        public frmDataClear()
        {
            InitializeComponent();
        }

        private void frmTableOpen_Load(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool isDel = false;
            // The dialog gives the only confirmation; once it returns true, no later step asks
            // again.
            if (!ShowAskDialog("所选的数据清除后将无法恢复，确定要清除吗？")) return;

            // The predicate p.id > 0 matches each row whose id is positive, so each selected table
            // is emptied of such rows in one call.
            if (depRole.Checked) new weldetouserdepositrulesServices().Delete(p => p.id > 0);
            if (user.Checked) new sysuserServices().Delete(p => p.id > 0);
            if (grade.Checked) new weldetousergradeServices().Delete(p => p.id > 0);
            // The customer-category option also removes customer, balance and point records. isDel
            // is overwritten by each call, so it ends up holding only the last result.
            if (userType.Checked)
            {
                isDel = new weldetousercategoryServices().Delete(p => p.id > 0);
                isDel = new weldetouserServices().Delete(p => p.id > 0);
                isDel = new weldetouserbalanceServices().Delete(p => p.id > 0);
                isDel = new weldetouserpointServices().Delete(p => p.id > 0);
            }
            if (food.Checked)
            {
                isDel = new weldetofoodServices().Delete(p => p.id > 0);
                isDel = new weldetofooddetailtaskServices().Delete(p => p.id > 0);
                isDel = new weldetofoodpackServices().Delete(p => p.id > 0);
                isDel = new weldetofoodpackdetailServices().Delete(p => p.id > 0);
                isDel = new weldetofoodsoldoutServices().Delete(p => p.id > 0);
                isDel = new weldetofoodspecServices().Delete(p => p.id > 0);
                isDel = new weldetofoodtotalServices().Delete(p => p.id > 0);
                isDel = new weldetofooddetailfeedServices().Delete(p => p.id > 0);
            }
            if (foodCategory.Checked) new weldetofoodcategoryServices().Delete(p => p.id > 0);
            if (deskType.Checked) new weldetofooddeskServices().Delete(p => p.id > 0);
            if (desk.Checked) new weldetofooddeskcategoryServices().Delete(p => p.id > 0);
            if (feedType.Checked) new weldetofoodfeedcategoryServices().Delete(p => p.id > 0);
            if (feed.Checked) new weldetofoodfeedServices().Delete(p => p.id > 0);
            if (taskType.Checked)
            {
                isDel = new weldetofoodtaskcategoryServices().Delete(p => p.id > 0);
                isDel = new weldetofooddetailtaskServices().Delete(p => p.id > 0);
            }
            if (task.Checked)
            {
                isDel = new weldetofoodtaskServices().Delete(p => p.id > 0);
                isDel = new weldetofooddetailtaskServices().Delete(p => p.id > 0);
            }
            if (foodTask.Checked) new weldetofooddetailtaskServices().Delete(p => p.id > 0);
            if (foodTag.Checked) new weldetofoodtagServices().Delete(p => p.id > 0);

            // With "all" chosen, the cutoff is ten years past now, so every order dated before it
            // is deleted. If someBillData is also checked, the picker value replaces that cutoff.
            DateTime dt = DateTime.Now.AddDays(3650);
            if (someBillData.Checked) dt = startDate.Value;
            if (allBillData.Checked || someBillData.Checked)
            {
                isDel = new weldetofoodorderclassServices().Delete(p => p.starDate < dt);
                isDel = new weldetofoodorderingmasterServices().Delete(p => p.orderDate < dt);
                isDel = new weldetofoodordermasterServices().Delete(p => p.orderDate < dt);

                // A raw SqlSugar client is taken here because the cleanup below uses NOT IN
                // subqueries rather than a typed predicate.
                var db = new sysuserServices().GetInstance();
                // These statements must run after the master deletes above. Each removes detail
                // rows whose orderId no longer exists in its master table: ordermaster for order
                // details, orderingmaster for ordering details.
                string sql = $@"delete from weldetofoodorderdetail where orderId not in (select orderId from weldetofoodordermaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodordering where orderId not in (select orderId from weldetofoodorderingmaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodorderingfeed where orderId not in (select orderId from weldetofoodorderingmaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodorderingtag where orderId not in (select orderId from weldetofoodorderingmaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodorderingtask where orderId not in (select orderId from weldetofoodorderingmaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodorderfeed where orderId not in (select orderId from weldetofoodordermaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodorderpayment where orderId not in (select orderId from weldetofoodordermaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodordertag where orderId not in (select orderId from weldetofoodordermaster)";
                db.Ado.ExecuteCommand(sql);

                sql = $@"delete from weldetofoodordertask where orderId not in (select orderId from weldetofoodordermaster)";
                db.Ado.ExecuteCommand(sql);
            }

        }

        /// <summary>
        /// Sets every checkbox in pnlList to the "all base data" state and re-enables it. It then
        /// disables the whole panel while "all" is checked, so single boxes can't be unticked one
        /// by one.
        /// </summary>
        private void allBaseData_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control p in pnlList.Controls)
            {
                if (p is UICheckBox)
                {
                    var checkbox = p as UICheckBox;
                    checkbox.Checked = allBaseData.Checked;
                    checkbox.Enabled = true;
                }
            }
            pnlList.Enabled = !allBaseData.Checked;
        }

        /// <summary>
        /// Most boxes raise this on Click, but foodCategory raises it on CheckedChanged. It uses
        /// the sender's Tag to find dependents among the pnlList boxes.
        /// </summary>
        private void foodCategory_CheckedChanged(object sender, EventArgs e)
        {
            UICheckBox s = sender as UICheckBox;
            string tag = s.Tag.ToString();
            foreach (Control p in pnlList.Controls)
            {
                if (p is UICheckBox)
                {
                    var checkbox = p as UICheckBox;
                    string str = checkbox.Tag.ToString();
                    // A box counts as a dependent when its Tag contains the sender's Tag but isn't
                    // equal to it. For example, sender "A" matches "A1" and "A2", and "E" matches
                    // "E1". "A1" matches nothing, since no other Tag contains it.
                    if (str.IndexOf(tag) >= 0 & tag!=str)
                    {
                        // Checking a parent locks each dependent and forces it to checked.
                        // Unchecking unlocks the dependents but leaves them checked.
                        checkbox.Enabled = !s.Checked;
                        if (s.Checked)
                        {
                            checkbox.Checked = s.Checked;
                        }
                    }
                }
            }
        }

        private void btnDelExchange_Click(object sender, EventArgs e)
        {
            if (!ShowAskDialog("确定要清除本机所有下载记录吗？")) return;
            var m = new weldetoexchangeServices();
            // The exchange record is keyed by the logged-in user's storeId. If no record exists,
            // nothing changes and no message is shown.
            var model=m.GetById(AppConstVars.sysUser.storeId);
            if (model != null)
            {
                // The replacement object sets only storeId, and m.Updateable receives it so that
                // the record's other fields take their default values.
                weldetoexchange vm = new weldetoexchange();
                vm.storeId = AppConstVars.sysUser.storeId;
                m.Updateable(vm);

                ShowInfoDialog("清除成功。");
            }

        }
    }

}
