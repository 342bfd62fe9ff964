using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Cooking method / taste (做法) of the selected line of the ordering page: the store's common
    /// methods and those of the dish, ticked ones saved with their prices. With 应用到整单 ticked the
    /// choice goes to every line not yet sent and taskType is 0 (the page then reloads the order);
    /// otherwise taskType is 1 (only the line is redrawn).
    /// </summary>
    public class frmfoodtask : UIForm
    {
        public int taskType = 1;
        private List<weldetofoodtask> tasks;
        private weldetofoodordering ordering;
        private readonly FlowLayoutPanel pnlTasks;
        private readonly UICheckBox chkAll;

        public frmfoodtask()
        {
            FormKit.Setup(this, "口味做法", 640, 480);
            pnlTasks = new FlowLayoutPanel { Location = new Point(20, 45), Size = new Size(600, 340), AutoScroll = true };
            Controls.Add(pnlTasks);
            chkAll = new UICheckBox { Text = "应用到整单未下单菜品", Location = new Point(20, ClientSize.Height - 52), Size = new Size(260, 32) };
            Controls.Add(chkAll);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            Load += (s, e) => LoadTasks();
        }

        private void LoadTasks()
        {
            ordering = (Owner as FOrdering)?.orderingSelected ?? Program.frmOrdering?.orderingSelected;
            if (ordering == null) { DialogResult = DialogResult.Cancel; return; }
            Text = "口味做法 - " + ordering.name;
            tasks = new weldetofoodtaskServices().QueryFromOrdering(ordering.id, ordering.foodId, AppConstVars.sysUser.storeId);
            foreach (var task in tasks)
            {
                var chk = new UICheckBox { Text = task.name + (task.price > 0 ? " +" + task.price.ToString("0.##") : ""), Checked = task.selectedFlag, Tag = task, Size = new Size(190, 40) };
                chk.CheckedChanged += (s, e) => ((weldetofoodtask)((Control)s).Tag).selectedFlag = ((CheckBox)s).Checked;
                pnlTasks.Controls.Add(chk);
            }
        }

        private void DoOK()
        {
            taskType = chkAll.Checked ? 0 : 1;
            foreach (var task in tasks) if (task.selectedFlag && task.quantity <= 0) task.quantity = 1;
            if (!new weldetofoodorderingServices().SaveOrderingTask(ordering, tasks, taskType))
            {
                UIMessageBox.Show("做法保存失败", "系统提示", UIStyle.Red);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
