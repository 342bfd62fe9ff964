/*
 * A payment-summary report page that fills a grid with per-payment totals and can export it to an
 * .xls file. Another page sends a PosReportRequest through ReceiveParams: a type of 0 stores the
 * request and loads page 1, and any other type exports the rows the grid already holds. Pager
 * clicks reload using the stored request and the new page index. The payment combo box is read on
 * every load. The footer totals cover the current page only.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services.Services.Report;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class fpgPaymentSum : UIPage
    {
        private UIPanel pnlBotton;
        private UIPanel pnlCenter;
        private UIPanel pnlTop;
        private UIComboBox cbmPayment2;
        private UIPanel uiPanel29;
        private UIDataGridView dgvDataList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private UIPagination btnPg4;
        private UIDataGridViewFooter dgvFooder;

        /// <summary>
        /// Current 1-based page. It is compared with the pager's page so that the page already
        /// shown is not loaded twice.
        /// </summary>
        public int mPageIndex = 0;

        /// <summary>
        /// Request kept from the last type-0 call. It stays null until then, so paging does nothing
        /// before the first query.
        /// </summary>
        private PosReportRequest mPosReport = null;

        private IContainer components = null;

        public fpgPaymentSum()
        {
            InitializeComponent();
            LoadComboxData();
        }

        private void LoadComboxData()
        {
            cbmPayment2.Items.Clear();

            // Binding a data source replaces the two string items the designer added. The value
            // member becomes the payment filter in LoadData.
            List<EnumEntity> paymentList = EnumHelper.EnumToList<GlobalEnumVars.Payment>();
            cbmPayment2.DataSource = paymentList;
            cbmPayment2.DisplayMember = "description";
            cbmPayment2.ValueMember = "value";
            if (paymentList.Count > 0) cbmPayment2.SelectedIndex = 0;
        }

        private void fpgPaymentSum_ReceiveParams(object sender, UIPageParamsArgs e)
        {
            // Set to 1 before ActivePage is set to 1, so if the pager raises PageChanged for page
            // 1, the guard in btnPg4_PageChanged skips a duplicate load.
            mPageIndex = 1;
            PosReportRequest posReport = e.Value as PosReportRequest;
            if (posReport.type == 0)
            {
                mPosReport = posReport;
                btnPg4.ActivePage = 1;
                LoadData(posReport);
            }
            else
            {
                // Runs no query. It writes whatever rows the grid currently holds.
                ExportData();
            }
        }

        private void btnPg4_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            if (mPosReport == null || pageIndex == mPageIndex) return;
            mPageIndex = pageIndex;
            LoadData(mPosReport);
        }

        private void ExportData()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl files (*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.Title = "Export Excel File To";
            sfd.ShowDialog();
            string fileName = sfd.FileName;
            // A cancelled dialog leaves FileName empty, so nothing is written.
            if (fileName == "") return;
            Dictionary<string, DataGridView> dic = new Dictionary<string, DataGridView>();
            dic.Add("付款汇总", dgvDataList);
            if (FendaRo.App.Units.ExportUtil.NPOIExportForDataGridview(dic, fileName))
            {
                MessageBox.Show("导出Excel成功！");
            }
        }

        private void LoadData(PosReportRequest posReport)
        {
            int count = 0;
            // count comes back by ref as the total record count across all pages, which drives the
            // pager. The page index and PageSize (200, set in the designer) select the slice.
            List<Reportsweldetofoodorderpayment> list = new corereportServices().GetOrderPaymentSum(ref count, mPageIndex, btnPg4.PageSize,
                                posReport.starTime, posReport.endTime, 0, CommFunc.ConvertToInt32(cbmPayment2.SelectedValue));
            btnPg4.TotalCount = count;
            dgvDataList.AutoGenerateColumns = false;
            dgvDataList.DataSource = list;
            // Footer cells are keyed by column Name, not by DataPropertyName.
            dgvFooder.DataGridView = dgvDataList;
            dgvFooder["dataGridViewTextBoxColumn10"] = "合计：";
            // Sums cover only this page's rows. For example, two rows with counts 3 and 5 give a
            // footer count of 8, whatever the pager total is.
            dgvFooder["dataGridViewTextBoxColumn11"] = CommFunc.ConvertToString(list.Sum(p => (p).payAmount));
            dgvFooder["dataGridViewTextBoxColumn12"] = CommFunc.ConvertToString(list.Sum(p => (p).count));
            dgvFooder["dataGridViewTextBoxColumn14"] = CommFunc.ConvertToString(list.Sum(p => (p).refundCount));
            dgvFooder["dataGridViewTextBoxColumn13"] = CommFunc.ConvertToString(list.Sum(p => (p).refundAmount));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, sets the pager's PageSize of 200, and hooks PageChanged and
        /// ReceiveParams, which drive all loading.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.pnlBotton = new UIPanel();
            this.pnlCenter = new UIPanel();
            this.pnlTop = new UIPanel();
            this.cbmPayment2 = new UIComboBox();
            this.uiPanel29 = new UIPanel();
            this.dgvDataList = new UIDataGridView();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            this.btnPg4 = new UIPagination();
            this.dgvFooder = new UIDataGridViewFooter();
            this.pnlBotton.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)(this.dgvDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBotton
            // 
            this.pnlBotton.Controls.Add(this.btnPg4);
            this.pnlBotton.Controls.Add(this.dgvFooder);
            this.pnlBotton.Dock = DockStyle.Bottom;
            this.pnlBotton.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlBotton.Location = new Point(0, 535);
            this.pnlBotton.Margin = new Padding(4, 5, 4, 5);
            this.pnlBotton.MinimumSize = new Size(1, 1);
            this.pnlBotton.Name = "pnlBotton";
            this.pnlBotton.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnlBotton.Size = new Size(1117, 74);
            this.pnlBotton.TabIndex = 133;
            this.pnlBotton.Text = null;
            this.pnlBotton.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.dgvDataList);
            this.pnlCenter.Dock = DockStyle.Fill;
            this.pnlCenter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlCenter.Location = new Point(0, 45);
            this.pnlCenter.Margin = new Padding(4, 5, 4, 5);
            this.pnlCenter.MinimumSize = new Size(1, 1);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnlCenter.Size = new Size(1117, 564);
            this.pnlCenter.TabIndex = 132;
            this.pnlCenter.Text = null;
            this.pnlCenter.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cbmPayment2);
            this.pnlTop.Controls.Add(this.uiPanel29);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Margin = new Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.RectSides = ToolStripStatusLabelBorderSides.None;
            this.pnlTop.Size = new Size(1117, 45);
            this.pnlTop.TabIndex = 131;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // cbmPayment2
            // 
            this.cbmPayment2.DataSource = null;
            this.cbmPayment2.DropDownStyle = UIDropDownStyle.DropDownList;
            this.cbmPayment2.FillColor = Color.White;
            this.cbmPayment2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cbmPayment2.Items.AddRange(new object[] {
            "付款成功",
            "支付失败"});
            this.cbmPayment2.Location = new Point(98, 5);
            this.cbmPayment2.Margin = new Padding(4, 5, 4, 5);
            this.cbmPayment2.MinimumSize = new Size(63, 0);
            this.cbmPayment2.Name = "cbmPayment2";
            this.cbmPayment2.Padding = new Padding(0, 0, 30, 2);
            this.cbmPayment2.Radius = 2;
            this.cbmPayment2.RectColor = Color.FromArgb(224, 224, 224);
            this.cbmPayment2.Size = new Size(161, 36);
            this.cbmPayment2.Style = UIStyle.Custom;
            this.cbmPayment2.StyleCustomMode = true;
            this.cbmPayment2.TabIndex = 190;
            this.cbmPayment2.TextAlignment = ContentAlignment.MiddleLeft;
            this.cbmPayment2.Watermark = "";
            // 
            // uiPanel29
            // 
            this.uiPanel29.FillColor = Color.White;
            this.uiPanel29.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel29.Location = new Point(13, 5);
            this.uiPanel29.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel29.MinimumSize = new Size(1, 1);
            this.uiPanel29.Name = "uiPanel29";
            this.uiPanel29.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom)));
            this.uiPanel29.RectColor = Color.FromArgb(224, 224, 224);
            this.uiPanel29.Size = new Size(86, 36);
            this.uiPanel29.Style = UIStyle.Custom;
            this.uiPanel29.StyleCustomMode = true;
            this.uiPanel29.TabIndex = 189;
            this.uiPanel29.Text = "支付方式";
            this.uiPanel29.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // dgvDataList
            // 
            this.dgvDataList.AllowUserToAddRows = false;
            this.dgvDataList.AllowUserToDeleteRows = false;
            this.dgvDataList.AllowUserToResizeColumns = false;
            this.dgvDataList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            this.dgvDataList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDataList.BackgroundColor = Color.FromArgb(243, 249, 255);
            this.dgvDataList.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dgvDataList.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgvDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDataList.ColumnHeadersHeight = 35;
            this.dgvDataList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDataList.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvDataList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDataList.Dock = DockStyle.Fill;
            this.dgvDataList.EnableHeadersVisualStyles = false;
            this.dgvDataList.Font = new Font("微软雅黑", 12F);
            this.dgvDataList.GridColor = Color.Gainsboro;
            this.dgvDataList.Location = new Point(0, 0);
            this.dgvDataList.Name = "dgvDataList";
            this.dgvDataList.ReadOnly = true;
            this.dgvDataList.RectColor = Color.LightGray;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvDataList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDataList.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            this.dgvDataList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDataList.RowTemplate.Height = 29;
            this.dgvDataList.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            this.dgvDataList.SelectedIndex = -1;
            this.dgvDataList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataList.Size = new Size(1117, 564);
            this.dgvDataList.Style = UIStyle.Custom;
            this.dgvDataList.StyleCustomMode = true;
            this.dgvDataList.TabIndex = 197;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "paymentName";
            this.dataGridViewTextBoxColumn10.HeaderText = "支付方式";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 130;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "payAmount";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn11.HeaderText = "交易金额";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 120;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "count";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn12.HeaderText = "交易笔数";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 120;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "refundAmount";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn13.HeaderText = "退款金额";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 120;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "refundCount";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn14.HeaderText = "退款笔数";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 120;
            // 
            // btnPg4
            // 
            this.btnPg4.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.btnPg4.BackColor = Color.White;
            this.btnPg4.Dock = DockStyle.Bottom;
            this.btnPg4.FillColor = Color.FromArgb(248, 248, 248);
            this.btnPg4.FillColor2 = Color.FromArgb(248, 248, 248);
            this.btnPg4.Font = new Font("微软雅黑", 12F);
            this.btnPg4.Location = new Point(0, 31);
            this.btnPg4.Margin = new Padding(4, 5, 4, 5);
            this.btnPg4.MinimumSize = new Size(1, 1);
            this.btnPg4.Name = "btnPg4";
            this.btnPg4.PageSize = 200;
            this.btnPg4.RectColor = Color.FromArgb(140, 140, 140);
            this.btnPg4.RectSides = ToolStripStatusLabelBorderSides.None;
            this.btnPg4.ShowJumpButton = false;
            this.btnPg4.ShowText = false;
            this.btnPg4.Size = new Size(1117, 43);
            this.btnPg4.Style = UIStyle.Custom;
            this.btnPg4.StyleCustomMode = true;
            this.btnPg4.TabIndex = 190;
            this.btnPg4.Text = null;
            this.btnPg4.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnPg4.PageChanged += this.btnPg4_PageChanged;
            // 
            // dgvFooder
            // 
            this.dgvFooder.DataGridView = null;
            this.dgvFooder.Dock = DockStyle.Top;
            this.dgvFooder.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgvFooder.Location = new Point(0, 0);
            this.dgvFooder.MinimumSize = new Size(1, 1);
            this.dgvFooder.Name = "dgvFooder";
            this.dgvFooder.RadiusSides = UICornerRadiusSides.None;
            this.dgvFooder.RectSides = ((ToolStripStatusLabelBorderSides)(((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right)
            | ToolStripStatusLabelBorderSides.Bottom)));
            this.dgvFooder.Size = new Size(1117, 29);
            this.dgvFooder.TabIndex = 189;
            this.dgvFooder.Text = "uiDataGridViewFooter2";
            // 
            // fpgPaymentSum
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1117, 609);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlBotton);
            this.Controls.Add(this.pnlTop);
            this.Name = "fpgPaymentSum";
            this.PageIndex = 1003;
            this.Text = "支付统计";
            this.ReceiveParams += new OnReceiveParams(this.fpgPaymentSum_ReceiveParams);
            this.pnlBotton.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvDataList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
