/*
 * Lists open orders in a master grid and the selected order's lines in a detail grid; any
 * selection change reloads the lines. deskId 0 lists the held orders, and any other value lists
 * that desk's orders. orderId comes in as the order to preselect and goes out as the order chosen,
 * so the caller reads it after OK.
 */
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Open (unsettled) orders with their lines. Counter mode (desk 0) lists the held orders to
    /// pick one up (取单: OK with orderId); at a desk it lists that desk's orders. The order given
    /// is selected first.
    /// </summary>
    public class frmOrderingData : UIForm
    {
        public long orderId;
        private readonly long deskId;
        private readonly UIDataGridView gridMaster, gridDetail;

        public frmOrderingData(long orderId, long deskId)
        {
            this.orderId = orderId;
            this.deskId = deskId;
            FormKit.Setup(this, deskId == 0 ? "取单" : "菜单详情", 900, 600);
            gridMaster = FormKit.Grid(this, 20, 45, 360, 480, "number|单号", "deskName|桌台", "person|人数", "sumAllAmount|金额", "createTime|时间");
            gridDetail = FormKit.Grid(this, 390, 45, 490, 480, "name|菜品", "specName|规格", "quantity|数量", "realPrice|单价", "allAmount|金额", "remark|备注");
            gridMaster.SelectionChanged += (s, e) => ShowDetail();
            gridMaster.CellDoubleClick += (s, e) => DoOK();
            AcceptButton = FormKit.OkCancel(this, (s, e) => DoOK(), deskId == 0 ? "取单" : "确定");
            Load += (s, e) => LoadList();
        }

        private void LoadList()
        {
            var service = new weldetofoodorderingmasterServices();
            List<weldetofoodorderingmaster> list = deskId == 0 ? service.QueryOrderingHangups() : service.QueryListByDeskId(deskId);
            gridMaster.DataSource = list;
            // Setting CurrentCell selects the row of the given order. If no row matches, the grid
            // keeps its default selection.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].orderId != orderId) continue;
                gridMaster.CurrentCell = gridMaster.Rows[i].Cells[0];
                break;
            }
            // The lines are reloaded once more after the list and the selection are set, so they
            // match the row that is now current.
            ShowDetail();
        }

        private void ShowDetail()
        {
            var master = FormKit.Current<weldetofoodorderingmaster>(gridMaster);
            // With no current row the detail grid gets an empty list instead of keeping the
            // previous order's lines.
            gridDetail.DataSource = master == null ? new List<weldetofoodordering>() : new weldetofoodorderingServices().QueryByOrderId(master.orderId);
        }

        private void DoOK()
        {
            var master = FormKit.Current<weldetofoodorderingmaster>(gridMaster);
            if (master == null) { ShowWarningTip("请选择订单"); return; }
            // The chosen order overwrites the preselected one, and the caller reads it after OK.
            orderId = master.orderId;
            DialogResult = DialogResult.OK;
        }
    }
}
