using FendaRo.Model.FromBody;
using Sunny.UI;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Common frame of the report centre's list pages (fpgOrderList, fpgOrderDetail, fpgOrderSum,
    /// fpgPaymentDetail, fpgSysUserSum): an optional filter row, a grid with a totals footer and a
    /// pager. frmReportPage sends a PosReportRequest: type 0 queries the date range from page 1,
    /// any other type exports the grid to .xls. A page gives its columns and its query.
    /// </summary>
    public abstract class fpgReportBase : UIPage
    {
        protected readonly UIPanel pnlTop;
        protected readonly UIDataGridView dgvDataList;
        protected readonly UIDataGridViewFooter dgvFooter;
        protected readonly UIPagination pagination;
        protected PosReportRequest request;
        private int pageIndex = 1;

        protected fpgReportBase(string title, int pageIndexOfFrame, params string[] columns)
        {
            Text = title;
            PageIndex = pageIndexOfFrame;
            Font = new Font("微软雅黑", 10.5F);
            pagination = new UIPagination { Dock = DockStyle.Bottom, Height = 36, PageSize = 50 };
            dgvFooter = new UIDataGridViewFooter { Dock = DockStyle.Bottom, Height = 30 };
            pnlTop = new UIPanel { Dock = DockStyle.Top, Height = 50, Visible = false };
            dgvDataList = new UIDataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            foreach (var c in columns)
            {
                var parts = c.Split('|');
                dgvDataList.Columns.Add(new DataGridViewTextBoxColumn { Name = parts[0], DataPropertyName = parts[0], HeaderText = parts[1] });
            }
            dgvFooter.DataGridView = dgvDataList;
            Controls.Add(dgvDataList);
            Controls.Add(pnlTop);
            Controls.Add(dgvFooter);
            Controls.Add(pagination);
            pagination.PageChanged += (s, source, index, count) => { pageIndex = index; if (request != null) Query(); };
            ReceiveParams += (s, e) =>
            {
                if (!(e.Value is PosReportRequest req)) return;
                if (req.type == 0)
                {
                    request = req;
                    pageIndex = 1;
                    Query();
                }
                else
                    Export();
            };
        }

        /// <summary>Rows of one page of the current request; count is the number of all rows.</summary>
        protected abstract IList LoadPage(PosReportRequest req, int pageIndex, int pageSize, ref int count);

        /// <summary>Writes the footer totals of the rows shown (column name → text).</summary>
        protected abstract void ShowTotals(IList rows);

        protected void Query()
        {
            int count = 0;
            IList rows = LoadPage(request, pageIndex, pagination.PageSize, ref count);
            pagination.TotalCount = count;
            dgvDataList.DataSource = rows;
            ShowTotals(rows);
        }

        private void Export()
        {
            using (var sfd = new SaveFileDialog { Filter = "Excel文件 (*.xls)|*.xls", RestoreDirectory = true, FileName = Text })
            {
                if (sfd.ShowDialog() != DialogResult.OK || sfd.FileName == "") return;
                var sheets = new Dictionary<string, DataGridView> { { Text, dgvDataList } };
                if (FendaRo.App.Units.ExportUtil.NPOIExportForDataGridview(sheets, sfd.FileName))
                    ShowSuccessTip("导出Excel成功");
                else
                    ShowErrorTip("导出Excel失败");
            }
        }
    }
}
