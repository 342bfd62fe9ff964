/*
 * Shows per-dish ordered, refunded, given, sold and discount figures in a paged grid with a totals
 * footer, or exports that grid to an Excel file. A parameter from the host page drives it: a
 * request with type 0 is stored and loaded from page 1, and any other type exports what the grid
 * currently holds. Later pager changes reload with the stored request and the new page number. The
 * two filter text boxes are read at query time, so edits to them take effect on the next load.
 */
using Sunny.UI;
using Sunny.UI.Win32;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.App.Units;
using static System.Collections.Specialized.BitVector32;
using FendaRo.Services.Services.Report;
using FendaRo.Model.FromBody;

namespace FendaRo.App
{
    public partial class fpgGiftSum : UIPage
    {
        /// <summary>
        /// 1-based page last loaded; reset to 1 on each parameter and compared in the pager handler
        /// to skip reloading the same page.
        /// </summary>
        public int mPageIndex = 0;

        /// <summary>
        /// Last type-0 request; null until one arrives, so paging does nothing before then.
        /// </summary>
        private PosReportRequest mPosReport = null;

        public fpgGiftSum()
        {
            InitializeComponent();
        }

        private void fpgGiftSum_ReceiveParams(object sender, UIPageParamsArgs e)
        {
            mPageIndex = 1;

            PosReportRequest posReport = e.Value as PosReportRequest;
            if (posReport.type == 0)
            {
                mPosReport = posReport;
                // mPageIndex is already 1 here, so a PageChanged to page 1 from this assignment is
                // skipped by the handler's guard, and the load comes from the next line.
                btnPg3.ActivePage = 1;
                LoadData(posReport);
            }
            else
            {
                // Exports the rows already in the grid, loaded by an earlier request, without
                // querying again.
                ExportData();
            }
        }

        private void btnPg3_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            if (mPosReport == null || pageIndex == mPageIndex) return;
            mPageIndex = pageIndex;
            LoadData(mPosReport);
        }

        void ExportData()
        {

            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = "Execl files (*.xls)|*.xls";//只显示excel文件
            dialog.FilterIndex = 0;//设置哪个过滤器被默认选择
            dialog.RestoreDirectory = true;
            dialog.Title = "Export Excel File To";

            //用户点击保存按钮，则获取保存文件的文件名
            dialog.ShowDialog();
            string saveFileName = dialog.FileName;
            dialog.Dispose();
            // An empty name means the dialog was cancelled or closed without a choice.
            if (saveFileName == "")
                return;


            Dictionary<string, DataGridView> dicGridView = new Dictionary<string, DataGridView>();
            dicGridView.Add("销售汇总", dgvDotGiveRefundList);
            // Only success shows a message; a false result returns silently.
            if (ExportUtil.NPOIExportForDataGridview(dicGridView, saveFileName))
            {
                MessageBox.Show("导出Excel成功！");
            }
        }


        /// <summary>
        /// 查询数据
        /// </summary>
        void LoadData(PosReportRequest posReport)
        {
            int totalCount = 0;
            // The service fills totalCount through ref with the full match count, while res holds
            // one page of at most PageSize (200) rows.
            var res = new corereportServices().GetWeldetofoodorderings(ref totalCount, this.mPageIndex, btnPg3.PageSize, posReport.starTime, posReport.endTime, tab3_txtName.Text, tab3_txtType.Text);
            btnPg3.TotalCount = totalCount;

            // Columns come only from the designer and bind by DataPropertyName.
            dgvDotGiveRefundList.AutoGenerateColumns = false;
            dgvDotGiveRefundList.DataSource = res;

            #region 合计行
            dgvFooter.DataGridView = dgvDotGiveRefundList;

            dgvFooter["foodTypeName"] = "合计：";
            // Sums run over res only, so the footer shows the current page's totals, not those of
            // the whole result.
            dgvFooter["quantity"] = CommFunc.ConvertToString(res.Sum(p => p.quantity));
            dgvFooter["amount"] = CommFunc.ConvertToString(res.Sum(p => p.amount));
            dgvFooter["refQuantity"] = CommFunc.ConvertToString(res.Sum(p => p.refQuantity));
            dgvFooter["refAmount"] = CommFunc.ConvertToString(res.Sum(p => p.refAmount));
            dgvFooter["giveQuantity"] = CommFunc.ConvertToString(res.Sum(p => p.giveQuantity));
            dgvFooter["giveAmount"] = CommFunc.ConvertToString(res.Sum(p => p.giveAmount));
            dgvFooter["saleQuantity"] = CommFunc.ConvertToString(res.Sum(p => p.saleQuantity));
            dgvFooter["saleAmount"] = CommFunc.ConvertToString(res.Sum(p => p.saleAmount));
            dgvFooter["reduceAmount"] = CommFunc.ConvertToString(res.Sum(p => p.reduceAmount));
            #endregion              
        }

    }

}
