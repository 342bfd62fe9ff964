/*
 * Edits the add-ons of the ordering page's selected line. On Load it takes that line from the
 * owner page, or from the global ordering page, and queries the add-ons for the line, its dish and
 * the store. It binds them to a grid where only the tick and quantity columns can be edited. OK
 * checks the ticked quantities and passes the whole list to SaveOrderingFeed.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Add-ons (加料) of the selected line of the ordering page: the store's common add-ons and
    /// those of the dish, each ticked with a quantity; saving replaces the line's add-ons and
    /// reprices it.
    /// </summary>
    public class frmfoodfeed : UIForm
    {
        /// <summary>
        /// This is the bound list, so grid edits write straight into these objects, and DoOK passes
        /// every one of them, ticked or not, to the save.
        /// </summary>
        private List<weldetofoodfeed> feeds;
        private weldetofoodordering ordering;
        private readonly DataGridView grid;

        public frmfoodfeed()
        {
            FormKit.Setup(this, "加料", 640, 500);
            grid = new DataGridView
            {
                Location = new Point(20, 45), Size = new Size(600, 370), AutoGenerateColumns = false, AllowUserToAddRows = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Font = new Font("微软雅黑", 11F)
            };
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "selectedFlag", HeaderText = "选择", FillWeight = 40 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "feedTypeName", HeaderText = "分类", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "name", HeaderText = "加料", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "price", HeaderText = "单价", ReadOnly = true, FillWeight = 60 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "quantity", HeaderText = "数量", FillWeight = 60 });
            // Commits a checkbox as soon as it toggles, so selectedFlag changes without leaving
            // the cell.
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            // Suppresses the exception when a cell value cannot be converted, for example letters
            // typed as a quantity.
            grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(grid);
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK());
            Load += (s, e) => LoadFeeds();
        }

        private void LoadFeeds()
        {
            ordering = (Owner as FOrdering)?.orderingSelected ?? Program.frmOrdering?.orderingSelected;
            // With no selected line, the form cancels itself during Load.
            if (ordering == null) { DialogResult = DialogResult.Cancel; return; }
            Text = "加料 - " + ordering.name;
            feeds = new weldetofoodfeedServices().QueryFromOrdering(ordering.id, ordering.foodId, AppConstVars.sysUser.storeId);
            // Quantities of 0 or less become 1, so a newly ticked add-on defaults to one portion.
            foreach (var feed in feeds) if (feed.quantity <= 0) feed.quantity = 1;
            grid.DataSource = feeds;
        }

        private void DoOK()
        {
            // Commits a quantity still being typed so it is in feeds before the check.
            grid.EndEdit();
            // Only ticked rows are checked, so an unticked row with quantity 0 does not block
            // saving.
            if (feeds.Any(p => p.selectedFlag && p.quantity <= 0)) { ShowWarningTip("加料数量应大于0"); return; }
            // On failure the form stays open with the user's choices intact.
            if (!new weldetofoodorderingServices().SaveOrderingFeed(ordering, feeds))
            {
                UIMessageBox.Show("加料保存失败", "系统提示", UIStyle.Red);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
