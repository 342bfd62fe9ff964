/*
 * Shows the current shift's figures as rows in a side list and as a report in an embedded print
 * viewer, and lets the user print that data or close the shift. The constructor places the viewer
 * inside pnlGridReport and loads the report template from the print scheme. When the form is
 * shown, LoadOrderDetail replaces classData, builds the list rows and fills the three report
 * recordsets from it. The print, preview and design buttons pass work to
 * AppConstVars.printServices. The shift-close button updates the class record and ends the form
 * with DialogResult.OK.
 */
using FendaRo.Model;
using FendaRo.Services;
using AxgrproLib;
using grproLib;
using Sunny.UI;
using System;
using System.Linq;
using System.Drawing;

using System.Reflection;
using System.Windows.Forms;


namespace FendaRo.App
{
    public partial class frmClassOff : UIForm
    {
        /// <summary>
        /// Main report that the viewer displays. ReportFetchRecord fills its detail grid from
        /// classData.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// Second report filled from classData.foodTypes. It is loaded and displayed nowhere in
        /// this form.
        /// </summary>
        protected grproLib.GridppReport SubFoodType;

        protected grproLib.GridppReport SubFoodDepart;
        /// <summary>
        /// Starts as an empty DTO, so the print handlers have a non-null object even before the
        /// Shown event loads real data.
        /// </summary>
        private ClassDataDto classData = new ClassDataDto();
        private AxGRPrintViewer axGRPrintViewer1;
        private Sunny.UI.UIButton btnPrint;
        private Sunny.UI.UIButton btnSettlementUn;
        private Sunny.UI.UIFlowLayoutPanel layOrderDetail;
        private Sunny.UI.UIPanel uiPanel4;
        private Timer timer1;
        private Sunny.UI.UIButton btnExit;
        private Sunny.UI.UIButton btnRefund;
        private Sunny.UI.UILine uiLine7;
        private Sunny.UI.UIButton btnSetup;
        private Sunny.UI.UIPanel pnlGridReport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

        public frmClassOff()
        {
            // This instance is replaced inside the try block below, before it is added to any
            // container.
            axGRPrintViewer1 = new AxGRPrintViewer();

            Report = new GridppReport();
            SubFoodType = new GridppReport();
            SubFoodDepart = new GridppReport();
            InitializeComponent();

            try
            {
                // The viewer must join pnlGridReport between BeginInit and EndInit so the ActiveX
                // control is set up before it is used.
                this.axGRPrintViewer1 = new AxGRPrintViewer();

                ((System.ComponentModel.ISupportInitialize)(this.axGRPrintViewer1)).BeginInit();
                this.axGRPrintViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.axGRPrintViewer1.Enabled = true;
                this.axGRPrintViewer1.Location = new System.Drawing.Point(0, 0);
                this.axGRPrintViewer1.Name = "axGRPrintViewer1";
                this.axGRPrintViewer1.Size = new System.Drawing.Size(712, 470);
                this.axGRPrintViewer1.TabIndex = 1;
                this.pnlGridReport.Controls.Add(this.axGRPrintViewer1);

                ((System.ComponentModel.ISupportInitialize)(this.axGRPrintViewer1)).EndInit();

                // Picks the print-scheme entry whose billtypeId is 11. If the scheme or the entry
                // is missing, the exception goes to the empty catch and the viewer gets no report.
                var curPrintInfo = AppConstVars.printServices.PrintSchemeInfo.printschemedetails.Find(p => p.billtypeId == 11);
                FendaRo.Model.weldetoprintbilltemplate astmpl = curPrintInfo.billtemplate;
                if (astmpl == null) return;
                // The template is stored either inline or as a file name. With no inline data, the
                // file is read from the report folder under the application's startup path;
                // otherwise the stored string is parsed directly.
                if (astmpl.reportData.IsNullOrEmpty())
                {
                    String fileName = System.Windows.Forms.Application.StartupPath + @"\report\" + astmpl.reportFile;
                    this.Report.LoadFromFile(fileName);
                }
                else
                {
                    this.Report.LoadFromStr(astmpl.reportData);
                }
                this.axGRPrintViewer1.Report = this.Report;

            }
            catch
            {

            }

        }

        /// <summary>
        /// Writes one recordset row per payment into Report. It copies each public property value
        /// into the field whose RunningDBField matches the property name, ignoring case. For
        /// example, allAmount fills a field bound to AllAmount. A property with no matching field
        /// is skipped.
        /// </summary>
        private void ReportFetchRecord()
        {

            try
            {
                if (classData == null) return;

                // With no payments, this adds a zero-amount ClassPayment so the report still gets
                // one row carrying the shift totals. LoadOrderDetail lists payments before calling
                // this method, so the added entry is not listed. It does stay in classData, which
                // the print buttons use. A null payments list throws here and ends in the catch
                // before Empty, so the old rows stay.
                if (classData.payments.Count == 0)
                {
                    var obj = new ClassPayment();
                    obj.allAmount = 0;
                    classData.payments.Add(obj);
                }

                // Property info comes from the first item's type and is reused for every item in
                // the list.
                var tmpItem = classData.payments.First();

                var objtype = tmpItem.GetType();
                System.Reflection.PropertyInfo[] paraInfo = objtype.GetProperties(BindingFlags.Public | BindingFlags.Instance);

                this.Report.DetailGrid.Recordset.Empty();
                foreach (var tmp in classData.payments)
                {
                    Report.DetailGrid.Recordset.Append();
                    foreach (var i in paraInfo)
                    {
                        string fieldName = i.Name;
                        var val = i.GetValue(tmp, null);
                        foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                        {
                            if (String.Compare(field.RunningDBField, fieldName, true) == 0)
                            {
                                field.Value = val;
                                break;
                            }
                        }
                    }
                    #region
                    // Copies classData's own properties into the same row, so each payment row
                    // also carries the shift totals, such as userName or sumRealAmount, for any
                    // fields bound to those names. These values are written after the payment
                    // values, so a field matching names in both holds the classData value.
                    if (this.classData != null)
                    {
                        System.Reflection.PropertyInfo[] paraData = this.classData.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                        foreach (var i in paraData)
                        {
                            string fieldName = i.Name;
                            var val = i.GetValue(this.classData, null);
                            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (String.Compare(field.RunningDBField, fieldName, true) == 0)
                                {
                                    field.Value = val;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    // Post commits the appended row. Without it, the field values set above are
                    // not kept as a record.
                    Report.DetailGrid.Recordset.Post();
                }

            }
            catch
            {

            }


        }

        /// <summary>
        /// Same name-matching copy as ReportFetchRecord, into SubFoodDepart from
        /// classData.departList. Empty is called before the null or empty check, so an empty list
        /// leaves no old rows behind.
        /// </summary>
        private void ReportFetchRecord_SubFoodDepart()
        {

            try
            {

                this.SubFoodDepart.DetailGrid.Recordset.Empty();
                if (classData.departList == null || classData.departList.Count == 0) return;

                var tmpItem = classData.departList.First();

                var objtype = tmpItem.GetType();
                System.Reflection.PropertyInfo[] paraInfo = objtype.GetProperties(BindingFlags.Public | BindingFlags.Instance); 
                foreach (var tmp in classData.departList)
                {
                    SubFoodDepart.DetailGrid.Recordset.Append();
                    foreach (var i in paraInfo)
                    {
                        string fieldName = i.Name;
                        var val = i.GetValue(tmp, null);
                        foreach (IGRField field in SubFoodDepart.DetailGrid.Recordset.Fields)
                        {
                            if (String.Compare(field.RunningDBField, fieldName, true) == 0)
                            {
                                field.Value = val;
                                break;
                            }
                        }
                    }

                    SubFoodDepart.DetailGrid.Recordset.Post();
                }

            }
            catch
            {

            }


        }



        /// <summary>
        /// Same copy into SubFoodType from classData.foodTypes. An empty or null list clears the
        /// recordset and then stops.
        /// </summary>
        private void ReportFetchRecord_SubFoodType()
        {

            try
            {

                this.SubFoodType.DetailGrid.Recordset.Empty();
                if (classData.foodTypes == null || classData.foodTypes.Count == 0) return;

                var tmpItem = classData.foodTypes.First();

                var objtype = tmpItem.GetType();
                System.Reflection.PropertyInfo[] paraInfo = objtype.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (var tmp in classData.foodTypes)
                {
                    SubFoodType.DetailGrid.Recordset.Append();
                    foreach (var i in paraInfo)
                    {
                        string fieldName = i.Name;
                        var val = i.GetValue(tmp, null);
                        foreach (IGRField field in SubFoodType.DetailGrid.Recordset.Fields)
                        {
                            if (String.Compare(field.RunningDBField, fieldName, true) == 0)
                            {
                                field.Value = val;
                                break;
                            }
                        }
                    }

                    SubFoodType.DetailGrid.Recordset.Post();
                }

            }
            catch
            {

            }


        }



        private void uiButton1_Click(object sender, EventArgs e)
        {
            // The cast assumes the sender is a UIButton. Any other sender throws
            // InvalidCastException.
            Sunny.UI.UIButton button = (Sunny.UI.UIButton)sender;
            button.Selected = true;
        }

        /// <summary>
        /// Data loads on Shown rather than in the constructor, so the layout and viewer already
        /// exist when rows and recordsets are filled.
        /// </summary>
        private void FOrders_Shown(object sender, EventArgs e)
        {
            LoadOrderDetail();
        }

        /// <summary>
        /// Reads the current shift's figures (AppConstVars.classId), lists them and fills the
        /// shift slip in the viewer.
        /// </summary>
        private void LoadOrderDetail()
        {
            try
            {
                // A null result swaps in an empty DTO and returns before Clear, so rows already in
                // the list stay as they were.
                classData = new weldetofoodorderclassServices().GetClassData(AppConstVars.classId);
                if (classData == null) { classData = new ClassDataDto(); return; }
                layOrderDetail.Clear();
                // Formats money with two decimals and treats null as zero. For example, null gives
                // 0.00 and 12.5 gives 12.50.
                string M(decimal? v) => (v ?? 0).ToString("0.00");
                AddClassItem(0, "收银员", classData.userName, "班次号", classData.classNumber);
                AddClassItem(0, "开班时间", classData.starDate.ToString("MM-dd HH:mm"), "当前时间", DateTime.Now.ToString("MM-dd HH:mm"));
                AddClassItem(0, "单数", classData.allCount.ToString("0"), "人数", classData.allPerson.ToString("0"));
                AddClassItem(0, "应收金额", M(classData.sumShouldAmount), "实收金额", M(classData.sumRealAmount));
                AddClassItem(0, "优惠金额", M(classData.sumDiscountAmount), "抹零金额", M(classData.sumFloorAmount));
                // The 0.## format drops trailing zeros. For example, 2.50 shows as 2.5 and 3 shows
                // as 3.
                AddClassItem(0, "退菜数量", classData.refundQuantity.ToString("0.##"), "退菜金额", M(classData.refundAmount));
                AddClassItem(0, "赠菜数量", classData.presentCount.ToString("0.##"), "赠菜金额", M(classData.presentAmount));
                AddClassItem(0, "会员充值", M(classData.sum_depAmount), "备用金", M(classData.cashBoxMoney));
                // Payment rows use ItemType 1 and pass count and amount as Field2 and Field3,
                // leaving Field4 empty. Summary rows above use ItemType 0 with four fields.
                if (classData.payments != null)
                    foreach (var pay in classData.payments)
                        AddClassItem(1, pay.payName, pay.payCount + "笔", M(pay.allAmount));
                // These calls follow the listing because ReportFetchRecord may add a placeholder
                // payment to classData. Reassigning Report makes the viewer show the refilled
                // recordset.
                ReportFetchRecord();
                ReportFetchRecord_SubFoodType();
                ReportFetchRecord_SubFoodDepart();
                axGRPrintViewer1.Report = Report;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wraps up to four text fields in a ClassItemInfo, sizes a UIClassItem to its minimum and
        /// appends it to layOrderDetail. Omitted fields default to empty strings.
        /// </summary>
        private void AddClassItem(int sItemType, string sField1, string sField2, string sField3 = "", string sField4 = "")
        {
            var bean = new ClassItemInfo();
            bean.Field1 = sField1;
            bean.Field2 = sField2;
            bean.Field3 = sField3;
            bean.Field4 = sField4;
            bean.ItemType = sItemType;

            UIClassItem uIItem = new UIClassItem(bean);
            uIItem.SetMinSize();

            layOrderDetail.Add(uIItem);

            this.StatusFormStepIt();
        }

        private void btnHomePage_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs AppConstVars.printServices. When it is null, a message is shown and
            // nothing is printed.
            if(AppConstVars.printServices==null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                return;
            }
            // Passes the shared classData, including any placeholder payment added while filling
            // the report. The preview handler below makes the same call with true; its button is
            // hidden in the layout.
            AppConstVars.printServices.SetPrintClassBill(classData,false);

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSettlementUn_Click(object sender, EventArgs e)
        {
            if (AppConstVars.printServices == null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                return;
            }
            AppConstVars.printServices.SetPrintClassBill(classData, true);

        }

        /// <summary>
        /// Closes the shift only after four checks pass in order: the class record exists, the role
        /// check passes, the user confirms, and the update succeeds. Failing any of them returns
        /// with the record unchanged.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {

            weldetofoodorderclassServices orderService = new weldetofoodorderclassServices();
            // Reads the record again by AppConstVars.classId rather than using classData, so the
            // update works on the stored row.
            var classInfo = orderService.GetById(AppConstVars.classId);
            if (classInfo == null)
            {
                UIMessageBox.Show("没有可交班的数据。", "出错:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                return;
            }

            //判断权限
            if (!ProcessUtil.GetUserRole(1))
                return;
            // ShowAskDialog returns false when the user declines, which leaves the record
            // unchanged.
            if (!this.ShowAskDialog("确认要进行交班吗？"))
                return;

            classInfo.classOff = true;
            // The end date is the moment of the click, so it can be later than the current time
            // shown in the list.
            classInfo.endDate = DateTime.Now; //强制改为交班日
            var operResult = orderService.Update(classInfo);
            // A failed update returns silently and leaves the form open.
            if (!operResult) return;

            // Setting DialogResult closes a form shown modally and tells the caller that the shift
            // was closed.
            this.DialogResult = DialogResult.OK;

        }

        private void FOrderList_Load(object sender, EventArgs e)
        {
            // Only admin users keep the report-design button.
            if (!AppConstVars.isAdminUser)
                btnSetup.Visible = false;
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {

            if (AppConstVars.printServices == null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                return;
            }
            // Opens the template designer from the print service and needs the same non-null
            // printServices as printing.
            AppConstVars.printServices.SetPrintClassDesign();

        }
    }
}
