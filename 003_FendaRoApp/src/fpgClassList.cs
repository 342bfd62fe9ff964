/*
 * Shows a paged list of shift handover records, with page totals, printing and Excel export.
 * ReceiveParams receives a PosReportRequest: type 0 stores it and loads page 1, and any other type
 * exports the grid as it stands. LoadData fetches one page, binds it to dgvClassOffList, fills the
 * footer sums and loads the first row's detail into classData. Changing the grid selection reloads
 * classData, except while isLoadData is set during a rebind. The print buttons refetch the
 * selected row and hand classData to AppConstVars.printServices. The report-fill methods copy
 * object properties into GridppReport recordset fields whose RunningDBField matches the property
 * name, ignoring case.
 */
using FendaRo.App.Units;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services;
using FendaRo.Services.Services;
using FendaRo.Services.Services.Report;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class fpgClassList : UIPage

    {
        /// <summary>
        /// ReportFetchRecord fills this report with one record per entry in classData.payments, and
        /// each record also carries classData's own properties.
        /// </summary>
        grproLib.GridppReport Report = new grproLib.GridppReport();//通用打印模版

        /// <summary>
        /// ReportFetchRecord_SubFoodType fills this report with one record per entry in
        /// classData.foodTypes.
        /// </summary>
        protected grproLib.GridppReport SubFoodType = new grproLib.GridppReport();//通用打印模版

        /// <summary>
        /// Holds the page last requested; it is passed to GetclassOff, and btnPg6_PageChanged
        /// compares against it so the same page is not loaded twice.
        /// </summary>
        public int mPageIndex = 0;//当前页码
        /// <summary>
        /// Rows of the current page; LoadData replaces this list, and it is both the grid's
        /// DataSource and the source of the footer sums.
        /// </summary>
        List<ClassDataDto> classDataList = new List<ClassDataDto>();
        /// <summary>
        /// Detail of the selected shift, shared by LoadOrderDetail, both print handlers and the
        /// report-fill methods; it is set to null when a fetch throws.
        /// </summary>
        ClassDataDto classData;
        AxgrproLib.AxGRPrintViewer axGRPrintViewer1;

        /// <summary>
        /// Set only while LoadData rebinds the grid, so that dgvClassOffList_SelectionChanged
        /// returns early instead of fetching detail for each selection change during binding.
        /// </summary>
        bool isLoadData = false;

        /// <summary>
        /// The last type-0 request; it stays null until one arrives, and page changes are ignored
        /// until then.
        /// </summary>
        PosReportRequest mPosReport = null;

        public fpgClassList()
        {
            axGRPrintViewer1 = new AxgrproLib.AxGRPrintViewer();
            InitializeComponent();
        }

        private void fpgClassList_ReceiveParams(object sender, UIPageParamsArgs e)
        {
            // If setting ActivePage below raises PageChanged, the handler sees pageIndex equal to
            // mPageIndex (1) and returns, so the page is loaded only once.
            mPageIndex = 1;
            PosReportRequest posReport = e.Value as PosReportRequest;
            // Export uses whatever rows are already in the grid; it neither queries nor replaces
            // mPosReport.
            if (posReport.type == 0)
            {
                mPosReport = posReport;
                btnPg6.ActivePage = 1;
                LoadData(posReport);
            }
            else
                ExportData();
        }

        private void btnPg6_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            if (mPosReport == null || pageIndex == mPageIndex) return;
            mPageIndex = pageIndex;
            LoadData(mPosReport);
        }

        //加载Report JRP报表函数
        private void ReportFetchRecord()
        {
            try
            {
                // The recordset is emptied before the checks, so a null classData or an empty
                // payments list leaves the report with no rows.
                Report.DetailGrid.Recordset.Empty();
                if (classData == null)
                    return;
                if (classData.payments.Count == 0)
                    return;
                // The property list is read once from the first payment's runtime type and then
                // reused for every payment.
                ClassPayment cycleDinnerType = classData.payments.First();
                PropertyInfo[] properties = cycleDinnerType.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                Report.DetailGrid.Recordset.Empty();

                // Each payment gets one record. A property such as payName fills the field whose
                // RunningDBField is payName in any letter case, and properties with no matching
                // field are skipped. classData's properties are written second, so they repeat on
                // every row and overwrite a field that a payment property of the same name already
                // set.
                foreach (ClassPayment item in classData.payments)
                {
                    Report.DetailGrid.Recordset.Append();

                    //循环属性
                    foreach (PropertyInfo info in properties)
                    {
                        string propertyName = info.Name;
                        object proValue = info.GetValue(item, null);
                        foreach (grproLib.IGRField fields in Report.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(fields.RunningDBField, propertyName, true) == 0)
                            {
                                fields.Value = proValue;
                                break;
                            }
                        }
                    }

                    //赋值主表
                    if (classData != null)
                    {
                        //反射得到类型  
                        PropertyInfo[] properties2 = classData.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        {
                            //反射循环主表属性 

                            //循环属性
                            foreach (PropertyInfo info in properties2)
                            {
                                string propertyName = info.Name;
                                object proValue = info.GetValue(classData, null);
                                foreach (grproLib.IGRField fields in Report.DetailGrid.Recordset.Fields)
                                {
                                    if (string.Compare(fields.RunningDBField, propertyName, true) == 0)
                                    {
                                        fields.Value = proValue;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Post commits the record. Any exception ends the fill silently through the
                    // empty catch, and records already posted stay in place.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch { }
        }

        //加载Report JRP报表函数
        private void ReportFetchRecord_SubFoodType()
        {
            try
            {
                // The recordset is emptied first, so a null or empty foodTypes list leaves the
                // report with no rows.
                SubFoodType.DetailGrid.Recordset.Empty();
                if (classData.foodTypes == null || classData.foodTypes.Count == 0)
                    return;
                ClassFoodType foodType = classData.foodTypes.First();
                PropertyInfo[] properties = foodType.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                foreach (ClassFoodType item in classData.foodTypes)
                {
                    SubFoodType.DetailGrid.Recordset.Append();

                    //循环对子表属性赋值
                    foreach (PropertyInfo info in properties)
                    {
                        string propertyName = info.Name;
                        object proValue = info.GetValue(item, null);
                        foreach (grproLib.IGRField fields in SubFoodType.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(fields.RunningDBField, propertyName, true) == 0)
                            {
                                fields.Value = proValue;
                                break;
                            }
                        }
                    }
                    SubFoodType.DetailGrid.Recordset.Post();
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces classData with the service result, or with null when the call throws.
        /// HideStatusForm runs in finally in every case.
        /// </summary>
        void LoadOrderDetail(long classId)
        {
            try
            {
                classData = new weldetofoodorderclassServices().GetClassData(classId);
                if (classData == null)
                    return;
            }
            catch (Exception)
            {
                classData = null;
            }
            finally
            {
                HideStatusForm();
            }
        }

        /// <summary>
        /// A cancelled dialog leaves FileName as an empty string, which ends the method. The grid
        /// is exported through NPOI under the key 销售汇总, and a message appears only when the export
        /// returns true.
        /// </summary>
        void ExportData()
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "Execl files (*.xls)|*.xls";
            save.FilterIndex = 0;
            save.RestoreDirectory = true;
            save.Title = "Export Excel File To";
            save.ShowDialog();

            string fileName = save.FileName;
            if (fileName == "")
                return;
            Dictionary<string, DataGridView> dataGridViewDictionary = new Dictionary<string, DataGridView>();
            dataGridViewDictionary.Add("销售汇总", dgvClassOffList);

            if (ExportUtil.NPOIExportForDataGridview(dataGridViewDictionary, fileName))
            {
                MessageBox.Show("导出Excel成功！");
            }
        }

        /// <summary>
        /// Loads page mPageIndex with btnPg6.PageSize rows, set to 200 in the designer, filtered by
        /// the request's times and the class-number text. totalCount is returned by ref and drives
        /// the pager. The finally clears isLoadData even when the service throws, and the exception
        /// then propagates to the caller.
        /// </summary>
        void LoadData(PosReportRequest posReport)
        {
            try
            {
                isLoadData = true;
                int totalCount = 0;
                classDataList = new corereportServices().GetclassOff(ref totalCount, mPageIndex, btnPg6.PageSize, posReport.starTime, posReport.endTime, txt6_classNumber.Text);
                btnPg6.TotalCount = totalCount;
                // Turning off auto-generation keeps only the designer columns, which bind through
                // their DataPropertyName.
                dgvClassOffList.AutoGenerateColumns = false;
                dgvClassOffList.DataSource = classDataList;
                //计算页合计 
                PageTotal.DataGridView = dgvClassOffList;
                PageTotal["className"] = "合计：";
                PageTotal["allCount"] = classDataList.Sum(p => p.allCount).ConvertToString();
                PageTotal["allFoodCount"] = classDataList.Sum(p => p.allFoodCount).ConvertToString();
                PageTotal["sumShouldAmount"] = classDataList.Sum(p => p.sumShouldAmount).ConvertToString();
                PageTotal["column6_sumRealAmount"] = classDataList.Sum(p => p.sumRealAmount).ConvertToString();
                // The business total column is filled from sumAllAmount, the property bound to that
                // column.
                PageTotal["column6_sumAllAmount"] = classDataList.Sum(p => p.sumAllAmount).ConvertToString();
                PageTotal["sum_posAmount"] = classDataList.Sum(p => p.sum_posAmount).ConvertToString();
                PageTotal["sum_depAmount"] = classDataList.Sum(p => p.sum_depAmount).ConvertToString();
                // On an empty page classData keeps whatever was loaded earlier.
                if (classDataList.Count > 0)
                {
                    ClassDataDto offUser = classDataList.First();
                    LoadOrderDetail(offUser.classId);
                }
            }
            finally
            {
                isLoadData = false;
            }
        }

        /// <summary>
        /// With exactly one selected row, classData is refetched by that row's classId, and a
        /// classId of 0 stops with a message. Otherwise the classData already held is printed. The
        /// second argument is false here and true in the preview handler.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dgvClassOffList.SelectedRows.Count == 1)
            {
                long classId = dgvClassOffList.SelectedRows[0].Cells["classId"].Value.ConvertToInt64();
                if (classId == 0)
                {
                    UIMessageBox.Show("未选择需要打印的数据，无法打印", "提示:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                    return;
                }
                classData = new weldetofoodorderclassServices().GetClassData(classId);
            }

            //正常打印
            if (AppConstVars.printServices == null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
            }
            else
            {
                AppConstVars.printServices.SetPrintClassBill(classData, false);
            }
        }

        /// <summary>
        /// The out parameter hides the field of the same name, so the field classData is not
        /// changed here. For each payment method, only the first Consumption and the first
        /// userDeposit whose payMentName equals the method name are used. For example, consumption
        /// 100 and deposit 50 give posAmount 100, depAmount 50 and allAmount 150. A method with
        /// neither adds no row.
        /// </summary>
        void classOffPrint(out ClassDataDto classData, long classId)
        {
            classData = classDataList.Where(p => p.classId == classId).First();
            //主表
            if (classData == null)
                return;
            ///子表
            classData.foodTypes = new corereportServices().GetClassFoodType(classId);

            //交款方式
            classData.payments = new List<ClassPayment>();
            classData.payments.Clear();
            List<weldetopayments> cmspayments = new weldetopaymentsService().SelectDataAll();
            foreach (var item in cmspayments)
            {
                //消费
                List<Consumption> consumptions = classData.Consumption.Where(p => p.payMentName.Equals(item.name)).ToList();
                //充值
                List<userDeposit> userDeposits = classData.userDeposits.Where(p => p.payMentName == item.name).ToList();
                if (consumptions.Count > 0 || userDeposits.Count > 0)
                {
                    decimal posAmount = consumptions.Count > 0 ? consumptions[0].Amount : 0;
                    decimal depAmount = userDeposits.Count > 0 ? userDeposits[0].Amount : 0;
                    ClassPayment classPayment = new ClassPayment()
                    {
                        payName = item.name,
                        posAmount = posAmount,
                        depAmount = depAmount,
                        allAmount = posAmount + depAmount
                    };
                    classData.payments.Add(classPayment);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as btnSelect_Click but passes true to SetPrintClassBill.
        /// </summary>
        private void btnSettlementUn_Click(object sender, EventArgs e)
        {
            if (dgvClassOffList.SelectedRows.Count == 1)
            {
                long classId = dgvClassOffList.SelectedRows[0].Cells["classId"].Value.ConvertToInt64();
                if (classId == 0)
                {
                    UIMessageBox.Show("未选择需要打印的数据，无法打印", "提示:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                    return;
                }
                classData = new weldetofoodorderclassServices().GetClassData(classId);
            }

            //正常打印
            if (AppConstVars.printServices == null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
            }
            else
            {
                AppConstVars.printServices.SetPrintClassBill(classData, true);
            }

        }

        /// <summary>
        /// Reads classId from the current row and reloads the detail. If there is no current row,
        /// the access throws and the empty catch ignores it.
        /// </summary>
        private void dgvClassOffList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoadData)
                    return;

                int selectRow = dgvClassOffList.CurrentRow.Index;
                long onClassId = dgvClassOffList.Rows[selectRow].Cells["classId"].Value.ConvertToInt64();
                LoadOrderDetail(onClassId);
            }
            catch { }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base page dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top panel with the class-number box and two buttons, the centre grid, and a
        /// bottom footer with the pager. It also wires ReceiveParams, PageChanged and
        /// SelectionChanged. Code relies on the column Names set here, such as classId and the
        /// footer keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBotton = new Sunny.UI.UIPanel();
            this.btnPg6 = new Sunny.UI.UIPagination();
            this.PageTotal = new Sunny.UI.UIDataGridViewFooter();
            this.pnlCenter = new Sunny.UI.UIPanel();
            this.pnlGridReport = new Sunny.UI.UIPanel();
            this.dgvClassOffList = new Sunny.UI.UIDataGridView();
            this.classId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.className = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.starDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marketName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allFoodCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sumShouldAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_sumRealAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6_sumAllAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sum_posAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sum_depAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTop = new Sunny.UI.UIPanel();
            this.uiPanel22 = new Sunny.UI.UIPanel();
            this.btnSettlementUn = new Sunny.UI.UIButton();
            this.btnSelect = new Sunny.UI.UIButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt6_classNumber = new UIKeyboardTextBox();
            this.pnlBotton.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClassOffList)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBotton
            // 
            this.pnlBotton.Controls.Add(this.btnPg6);
            this.pnlBotton.Controls.Add(this.PageTotal);
            this.pnlBotton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlBotton.Location = new System.Drawing.Point(0, 542);
            this.pnlBotton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBotton.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlBotton.Name = "pnlBotton";
            this.pnlBotton.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnlBotton.Size = new System.Drawing.Size(1104, 73);
            this.pnlBotton.TabIndex = 133;
            this.pnlBotton.Text = null;
            this.pnlBotton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPg6
            // 
            this.btnPg6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.btnPg6.BackColor = System.Drawing.Color.White;
            this.btnPg6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnPg6.FillColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnPg6.FillColor2 = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnPg6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnPg6.Location = new System.Drawing.Point(0, 30);
            this.btnPg6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPg6.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPg6.Name = "btnPg6";
            this.btnPg6.PageSize = 200;
            this.btnPg6.RectColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnPg6.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.btnPg6.ShowJumpButton = false;
            this.btnPg6.ShowText = false;
            this.btnPg6.Size = new System.Drawing.Size(1104, 43);
            this.btnPg6.Style = Sunny.UI.UIStyle.Custom;
            this.btnPg6.StyleCustomMode = true;
            this.btnPg6.TabIndex = 129;
            this.btnPg6.Text = null;
            this.btnPg6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPg6.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.btnPg6_PageChanged);
            // 
            // PageTotal
            // 
            this.PageTotal.DataGridView = null;
            this.PageTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageTotal.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PageTotal.Location = new System.Drawing.Point(0, 0);
            this.PageTotal.MinimumSize = new System.Drawing.Size(1, 1);
            this.PageTotal.Name = "PageTotal";
            this.PageTotal.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.PageTotal.RectSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.PageTotal.Size = new System.Drawing.Size(1104, 29);
            this.PageTotal.TabIndex = 128;
            this.PageTotal.Text = "uiDataGridViewFooter1";
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.pnlGridReport);
            this.pnlCenter.Controls.Add(this.dgvClassOffList);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCenter.Location = new System.Drawing.Point(0, 0);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlCenter.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnlCenter.Size = new System.Drawing.Size(1104, 615);
            this.pnlCenter.TabIndex = 132;
            this.pnlCenter.Text = null;
            this.pnlCenter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlGridReport
            // 
            this.pnlGridReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGridReport.FillColor = System.Drawing.Color.White;
            this.pnlGridReport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlGridReport.Location = new System.Drawing.Point(1068, 58);
            this.pnlGridReport.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGridReport.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlGridReport.Name = "pnlGridReport";
            this.pnlGridReport.Radius = 9;
            this.pnlGridReport.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnlGridReport.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlGridReport.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnlGridReport.Size = new System.Drawing.Size(30, 474);
            this.pnlGridReport.Style = Sunny.UI.UIStyle.Custom;
            this.pnlGridReport.StyleCustomMode = true;
            this.pnlGridReport.TabIndex = 141;
            this.pnlGridReport.Text = null;
            this.pnlGridReport.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlGridReport.Visible = false;
            // 
            // dgvClassOffList
            // 
            this.dgvClassOffList.AllowUserToAddRows = false;
            this.dgvClassOffList.AllowUserToDeleteRows = false;
            this.dgvClassOffList.AllowUserToResizeColumns = false;
            this.dgvClassOffList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.dgvClassOffList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvClassOffList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvClassOffList.BackgroundColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.dgvClassOffList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgvClassOffList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgvClassOffList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClassOffList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvClassOffList.ColumnHeadersHeight = 35;
            this.dgvClassOffList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvClassOffList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.classId,
            this.className,
            this.starDate,
            this.endDate,
            this.marketName,
            this.allCount,
            this.allFoodCount,
            this.sumShouldAmount,
            this.column6_sumRealAmount,
            this.column6_sumAllAmount,
            this.sum_posAmount,
            this.sum_depAmount});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClassOffList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvClassOffList.EnableHeadersVisualStyles = false;
            this.dgvClassOffList.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dgvClassOffList.GridColor = System.Drawing.Color.Gainsboro;
            this.dgvClassOffList.Location = new System.Drawing.Point(1, 58);
            this.dgvClassOffList.Name = "dgvClassOffList";
            this.dgvClassOffList.ReadOnly = true;
            this.dgvClassOffList.RectColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClassOffList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvClassOffList.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.dgvClassOffList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvClassOffList.RowTemplate.Height = 29;
            this.dgvClassOffList.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvClassOffList.SelectedIndex = -1;
            this.dgvClassOffList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClassOffList.Size = new System.Drawing.Size(1097, 474);
            this.dgvClassOffList.Style = Sunny.UI.UIStyle.Custom;
            this.dgvClassOffList.StyleCustomMode = true;
            this.dgvClassOffList.TabIndex = 126;
            this.dgvClassOffList.SelectionChanged += new System.EventHandler(this.dgvClassOffList_SelectionChanged);
            // 
            // classId
            // 
            this.classId.DataPropertyName = "classId";
            this.classId.HeaderText = "classId";
            this.classId.Name = "classId";
            this.classId.ReadOnly = true;
            this.classId.Visible = false;
            // 
            // className
            // 
            this.className.DataPropertyName = "classNumber";
            this.className.HeaderText = "交班单号";
            this.className.Name = "className";
            this.className.ReadOnly = true;
            // 
            // starDate
            // 
            this.starDate.DataPropertyName = "starDate";
            this.starDate.HeaderText = "首单时间";
            this.starDate.Name = "starDate";
            this.starDate.ReadOnly = true;
            this.starDate.Width = 150;
            // 
            // endDate
            // 
            this.endDate.DataPropertyName = "endDate";
            this.endDate.HeaderText = "末单时间";
            this.endDate.Name = "endDate";
            this.endDate.ReadOnly = true;
            this.endDate.Width = 150;
            // 
            // marketName
            // 
            this.marketName.DataPropertyName = "marketName";
            this.marketName.HeaderText = "餐段";
            this.marketName.Name = "marketName";
            this.marketName.ReadOnly = true;
            // 
            // allCount
            // 
            this.allCount.DataPropertyName = "allCount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.allCount.DefaultCellStyle = dataGridViewCellStyle6;
            this.allCount.HeaderText = "总单数";
            this.allCount.Name = "allCount";
            this.allCount.ReadOnly = true;
            this.allCount.Width = 110;
            // 
            // allFoodCount
            // 
            this.allFoodCount.DataPropertyName = "allFoodCount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.allFoodCount.DefaultCellStyle = dataGridViewCellStyle7;
            this.allFoodCount.HeaderText = "总菜品数";
            this.allFoodCount.Name = "allFoodCount";
            this.allFoodCount.ReadOnly = true;
            this.allFoodCount.Width = 110;
            // 
            // sumShouldAmount
            // 
            this.sumShouldAmount.DataPropertyName = "sumShouldAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.sumShouldAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.sumShouldAmount.HeaderText = "应收合计";
            this.sumShouldAmount.Name = "sumShouldAmount";
            this.sumShouldAmount.ReadOnly = true;
            this.sumShouldAmount.Width = 110;
            // 
            // column6_sumRealAmount
            // 
            this.column6_sumRealAmount.DataPropertyName = "sumRealAmount";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.column6_sumRealAmount.DefaultCellStyle = dataGridViewCellStyle9;
            this.column6_sumRealAmount.HeaderText = "实收合计";
            this.column6_sumRealAmount.Name = "column6_sumRealAmount";
            this.column6_sumRealAmount.ReadOnly = true;
            this.column6_sumRealAmount.Width = 110;
            // 
            // column6_sumAllAmount
            // 
            this.column6_sumAllAmount.DataPropertyName = "sumAllAmount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.column6_sumAllAmount.DefaultCellStyle = dataGridViewCellStyle10;
            this.column6_sumAllAmount.HeaderText = "营业合计";
            this.column6_sumAllAmount.Name = "column6_sumAllAmount";
            this.column6_sumAllAmount.ReadOnly = true;
            this.column6_sumAllAmount.Width = 110;
            // 
            // sum_posAmount
            // 
            this.sum_posAmount.DataPropertyName = "sum_posAmount";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sum_posAmount.DefaultCellStyle = dataGridViewCellStyle11;
            this.sum_posAmount.HeaderText = "消费合计金额";
            this.sum_posAmount.Name = "sum_posAmount";
            this.sum_posAmount.ReadOnly = true;
            this.sum_posAmount.Width = 120;
            // 
            // sum_depAmount
            // 
            this.sum_depAmount.DataPropertyName = "sum_depAmount";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.sum_depAmount.DefaultCellStyle = dataGridViewCellStyle12;
            this.sum_depAmount.HeaderText = "充值合计金额";
            this.sum_depAmount.Name = "sum_depAmount";
            this.sum_depAmount.ReadOnly = true;
            this.sum_depAmount.Width = 120;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.label25);
            this.pnlTop.Controls.Add(this.txt6_classNumber);
            this.pnlTop.Controls.Add(this.uiPanel22);
            this.pnlTop.Controls.Add(this.btnSettlementUn);
            this.pnlTop.Controls.Add(this.btnSelect);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnlTop.Size = new System.Drawing.Size(1104, 58);
            this.pnlTop.TabIndex = 131;
            this.pnlTop.Text = null;
            this.pnlTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel22
            // 
            this.uiPanel22.FillColor = System.Drawing.Color.White;
            this.uiPanel22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel22.Location = new System.Drawing.Point(13, 12);
            this.uiPanel22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel22.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel22.Name = "uiPanel22";
            this.uiPanel22.Radius = 3;
            this.uiPanel22.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom)));
            this.uiPanel22.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel22.Size = new System.Drawing.Size(86, 36);
            this.uiPanel22.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel22.StyleCustomMode = true;
            this.uiPanel22.TabIndex = 197;
            this.uiPanel22.Text = "班次编号";
            this.uiPanel22.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSettlementUn
            // 
            this.btnSettlementUn.BackColor = System.Drawing.Color.White;
            this.btnSettlementUn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettlementUn.FillColor = System.Drawing.Color.White;
            this.btnSettlementUn.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnSettlementUn.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSettlementUn.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSettlementUn.ForeColor = System.Drawing.Color.Black;
            this.btnSettlementUn.Location = new System.Drawing.Point(377, 12);
            this.btnSettlementUn.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSettlementUn.Name = "btnSettlementUn";
            this.btnSettlementUn.Radius = 9;
            this.btnSettlementUn.RectColor = System.Drawing.Color.Silver;
            this.btnSettlementUn.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSettlementUn.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSettlementUn.Size = new System.Drawing.Size(97, 38);
            this.btnSettlementUn.Style = Sunny.UI.UIStyle.Custom;
            this.btnSettlementUn.StyleCustomMode = true;
            this.btnSettlementUn.TabIndex = 196;
            this.btnSettlementUn.Text = "打印预览";
            this.btnSettlementUn.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSettlementUn.Click += new System.EventHandler(this.btnSettlementUn_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FillColor = System.Drawing.Color.White;
            this.btnSelect.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnSelect.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSelect.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSelect.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(264, 12);
            this.btnSelect.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Radius = 9;
            this.btnSelect.RectColor = System.Drawing.Color.Silver;
            this.btnSelect.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnSelect.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSelect.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnSelect.Size = new System.Drawing.Size(97, 38);
            this.btnSelect.Style = Sunny.UI.UIStyle.Custom;
            this.btnSelect.StyleCustomMode = true;
            this.btnSelect.TabIndex = 195;
            this.btnSelect.Text = "打印交班单";
            this.btnSelect.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.TipsText = "在打印机上拉住选择，然后点【全选】";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.Color.Gray;
            this.label25.Location = new System.Drawing.Point(495, 9);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(471, 20);
            this.label25.TabIndex = 199;
            this.label25.Text = "注：如出现跨日交班，该报表按日期维度统计可能与其它报表数据不一致，";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(522, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 20);
            this.label1.TabIndex = 200;
            this.label1.Text = "为保证统计维度的数据相符，请每天交班。";
            // 
            // txt6_classNumber
            // 
            this.txt6_classNumber.BackColor = System.Drawing.Color.White;
            this.txt6_classNumber.FillColor = System.Drawing.Color.White;
            this.txt6_classNumber.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            this.txt6_classNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt6_classNumber.ForeColor = System.Drawing.Color.DimGray;
            this.txt6_classNumber.Location = new System.Drawing.Point(98, 12);
            this.txt6_classNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txt6_classNumber.MinimumSize = new System.Drawing.Size(63, 0);
            this.txt6_classNumber.Name = "txt6_classNumber";
            this.txt6_classNumber.Padding = new System.Windows.Forms.Padding(5, 0, 60, 2);
            this.txt6_classNumber.Radius = 3;
            this.txt6_classNumber.RectColor = System.Drawing.Color.LightGray;
            this.txt6_classNumber.ShowText = false;
            this.txt6_classNumber.Size = new System.Drawing.Size(159, 36);
            this.txt6_classNumber.Style = Sunny.UI.UIStyle.Custom;
            this.txt6_classNumber.StyleCustomMode = true;
            this.txt6_classNumber.SymbolDropDown = 261724;
            this.txt6_classNumber.SymbolNormal = 261724;
            this.txt6_classNumber.SymbolSize = 40;
            this.txt6_classNumber.TabIndex = 198;
            this.txt6_classNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt6_classNumber.Watermark = "班次编号";
            // 
            // fpgClassList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1104, 615);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBotton);
            this.Controls.Add(this.pnlCenter);
            this.Name = "fpgClassList";
            this.PageIndex = 1003;
            this.Text = "分类销售统计";
            this.ReceiveParams += new Sunny.UI.OnReceiveParams(this.fpgClassList_ReceiveParams);
            this.pnlBotton.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClassOffList)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIPanel pnlBotton;
        private Sunny.UI.UIPanel pnlCenter;
        private Sunny.UI.UIPanel pnlTop;
        /// <summary>
        /// Its text is read on every LoadData call, so editing it between page clicks changes the
        /// filter for the pages that follow.
        /// </summary>
        private UIKeyboardTextBox txt6_classNumber;
        private Sunny.UI.UIPanel uiPanel22;
        private Sunny.UI.UIButton btnSettlementUn;
        private Sunny.UI.UIButton btnSelect;
        private Sunny.UI.UIDataGridView dgvClassOffList;
        /// <summary>
        /// This column is hidden but holds the id that the print and selection handlers read
        /// through Cells["classId"].
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn classId;
        private System.Windows.Forms.DataGridViewTextBoxColumn className;
        private System.Windows.Forms.DataGridViewTextBoxColumn starDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn marketName;
        private System.Windows.Forms.DataGridViewTextBoxColumn allCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn allFoodCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumShouldAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_sumRealAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6_sumAllAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn sum_posAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn sum_depAmount;
        /// <summary>
        /// Its PageSize sets the number of rows requested per page, and its TotalCount comes from
        /// the service.
        /// </summary>
        private Sunny.UI.UIPagination btnPg6;
        /// <summary>
        /// Keys written in LoadData must match the grid column Names for the totals to appear.
        /// </summary>
        private Sunny.UI.UIDataGridViewFooter PageTotal;
        private Sunny.UI.UIPanel pnlGridReport;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label1;
    }
}
