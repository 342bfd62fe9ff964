/*
 * Fills Grid++ reports (grproLib GridppReport) with print-task rows and related order data, and
 * opens the report designer. Public entry points set the class's fields, such as the row list, the
 * order master and the optional member, payment and takeout records, before the fetch methods read
 * them. Every fetch method empties a recordset, then for each source row calls Append, copies each
 * public property into the field whose RunningDBField matches the name case-insensitively, and
 * calls Post. SetPrinKitchen picks a template by the first row's bill type and prints either the
 * whole batch or one row at a time. SetPrintLabel loads an order's label rows and can print one
 * label per unit.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using grproLib;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FendaRo.PrintService
{
    public partial class ReportServicesOld
    {
        /// <summary>
        /// Main report whose detail grid receives the task rows; the three reports below feed the
        /// payment, gifted-dish and department sections.
        /// </summary>
        protected GridppReport Report = new GridppReport();
        protected GridppReport SubPayment = new GridppReport();
        protected GridppReport SubPresent = new GridppReport();
        protected GridppReport SubFoodDepart = new GridppReport();
        /// <summary>
        /// Rows for the current print job; SetPrinKitchen replaces this list before each report.
        /// </summary>
        private List<weldetoprinttaskdetail> taskdetails = new List<weldetoprinttaskdetail>();
        /// <summary>
        /// Member record for the order; null means no member fields are merged into the rows.
        /// </summary>
        private weldetouser weldetouser = null;
        private weldetofoodordermaster orderMaster = null;
        private weldetofoodorderpayment orderPayment = null;
        private List<weldetofoodorderpayment> paymentList = null;
        private List<ClassDeparts> departList = null;
        private weldetotakeoutdetail takeoutdetail = null;
        /// <summary>
        /// Supplies the shop address and phone written into the main report's named fields.
        /// </summary>
        private weldetoprintscheme _printscheme = null;

        /// <summary>
        /// Fills the main detail grid from taskdetails and merges the member, scheme, order,
        /// payment and takeout data into each record. orderMaster must be set, because it is read
        /// before the later null checks. Any exception is swallowed, leaving whatever records were
        /// already posted.
        /// </summary>
        private void ReportFetchRecord()
        {
            try
            {
                Report.DetailGrid.Recordset.Empty();

                if (taskdetails == null || taskdetails.Count == 0) return;

                // Property metadata is taken once from the first row and reused for every row,
                // since all rows share one type.
                var _obj = taskdetails.First();
                PropertyInfo[] properties = _obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                orderMaster.sPresent = "";

                var _taskdetails = taskdetails;
                // For an order with gifts, rows with dataType 0 are left out here because
                // ReportFetchRecord_SubPresent lists them. sPresent becomes "是" only if at least
                // one row was dropped. For example, 5 rows with 2 of dataType 0 print 3 rows here.
                if ((bool)orderMaster.isPresent)
                {
                    _taskdetails = taskdetails.Where(p => p.dataType != 0).ToList();
                    if (taskdetails.Count > _taskdetails.Count) orderMaster.sPresent = "是";
                }

                foreach (weldetoprinttaskdetail printtaskdetail in _taskdetails)
                {
                    // A row without its own desk name takes the order's.
                    if (string.IsNullOrEmpty(printtaskdetail.deskName) && orderMaster != null)
                        printtaskdetail.deskName = orderMaster.deskName;

                    // Rewrites callType in place on the caller's objects. The numeric Await value
                    // becomes "叫起" and every other value becomes blank, so the caller sees the
                    // label text afterwards.
                    if (printtaskdetail.callType == ((int)GlobalEnumVars.CallType.Await).ToString())
                        printtaskdetail.callType = "叫起";
                    else
                        printtaskdetail.callType = "";

                    Report.DetailGrid.Recordset.Append();

                    // Each property goes to the first field whose RunningDBField equals its name,
                    // ignoring case. Properties without a matching field are skipped.
                    foreach (PropertyInfo property in properties)
                    {
                        string name = property.Name;//获取属性名
                        object val = property.GetValue(printtaskdetail, null);//获取属性值
                        foreach (IGRField Field in Report.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(Field.RunningDBField, name, true) == 0)
                            {
                                Field.Value = val;
                                break;
                            }
                        }
                    }

                    #region 扩展数据
                    // Extra sources are copied into the same record after the task row, so a
                    // same-named property from a later source overwrites the earlier value. The
                    // member's quantity is excluded so it cannot replace the line quantity.
                    if (weldetouser != null)
                    {
                        PropertyInfo[] properties2 = weldetouser.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo property in properties2)
                        {
                            string name = property.Name;//获取属性名
                            object val = property.GetValue(weldetouser, null);//获取属性值
                            foreach (IGRField Field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(Field.RunningDBField, name, true) == 0 && name.Equals("quantity", StringComparison.OrdinalIgnoreCase) == false)
                                {
                                    Field.Value = val;
                                    break;
                                }
                            }
                        }
                    }

                    if (_printscheme != null)
                    {
                        try
                        {
                            // These are report-level fields looked up by name. A template without
                            // them throws, and the throw is ignored so the row still posts.
                            Report.FieldByName("店铺地址").AsString = _printscheme.address;
                            Report.FieldByName("联系电话").AsString = _printscheme.linkPhone;
                        }
                        catch (Exception ex)
                        { }
                    }

                    if (orderMaster != null)
                    {
                        // Copies the row's desk onto the order first, so the order's deskName
                        // field writes back the same desk instead of replacing it.
                        orderMaster.deskName = printtaskdetail.deskName;
                        PropertyInfo[] properties2 = orderMaster.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo property in properties2)
                        {
                            string name = property.Name;//获取属性名
                            object val = property.GetValue(orderMaster, null);//获取属性值
                            foreach (IGRField Field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(Field.RunningDBField, name, true) == 0)
                                {
                                    Field.Value = val;
                                    break;
                                }
                            }
                        }
                    }

                    if (orderPayment != null)
                    {
                        PropertyInfo[] properties2 = orderPayment.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo property in properties2)
                        {
                            string name = property.Name;//获取属性名
                            object val = property.GetValue(orderPayment, null);//获取属性值
                            foreach (IGRField Field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(Field.RunningDBField, name, true) == 0)
                                {
                                    Field.Value = val;
                                    break;
                                }
                            }
                        }
                    }

                    if (takeoutdetail != null)
                    {
                        PropertyInfo[] properties2 = takeoutdetail.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo property in properties2)
                        {
                            string name = property.Name;//获取属性名
                            object val = property.GetValue(takeoutdetail, null);//获取属性值
                            foreach (IGRField Field in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(Field.RunningDBField, name, true) == 0)
                                {
                                    Field.Value = val;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    // Commits the record; without Post the appended row is not kept in the
                    // recordset.
                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same property-to-field copy as ReportFetchRecord, but with no gift filtering and no
        /// merged extra data. Unlike the other fetch methods it rethrows, so failures reach the
        /// caller. orderMaster must be set whenever a row lacks a desk name.
        /// </summary>
        private void ReportFetchRecord_Kitchen()
        {
            try
            {
                Report.DetailGrid.Recordset.Empty();

                if (taskdetails == null || taskdetails.Count == 0) return;

                var _obj = taskdetails.First();
                PropertyInfo[] properties = _obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                var _taskdetails = taskdetails;
                foreach (weldetoprinttaskdetail printtaskdetail in _taskdetails)
                {
                    if (string.IsNullOrEmpty(printtaskdetail.deskName))
                        printtaskdetail.deskName = orderMaster.deskName;

                    if (printtaskdetail.callType == ((int)GlobalEnumVars.CallType.Await).ToString())
                        printtaskdetail.callType = "叫起";
                    else
                        printtaskdetail.callType = "";

                    Report.DetailGrid.Recordset.Append();

                    foreach (PropertyInfo property in properties)
                    {
                        string name = property.Name;//获取属性名
                        object val = property.GetValue(printtaskdetail, null);//获取属性值
                        foreach (IGRField Field in Report.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(Field.RunningDBField, name, true) == 0)
                            {
                                Field.Value = val;
                                break;
                            }
                        }
                    }

                    Report.DetailGrid.Recordset.Post();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists only the gifted rows, those with dataType 0, in the SubPresent sub-report. When
        /// there are no rows or the order has no gifts, it hides the SubPresent control on the main
        /// report. orderMaster must be set; otherwise the exception is swallowed and the control
        /// stays as it was.
        /// </summary>
        private void ReportFetchRecord_SubPresent()
        {
            try
            {
                SubPresent.DetailGrid.Recordset.Empty();

                if (taskdetails == null || taskdetails.Count == 0 || orderMaster.isPresent == false)
                {
                    Report.ControlByName("SubPresent").Visible = false;
                    return;
                }

                var _obj = taskdetails.First();
                PropertyInfo[] properties = _obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                var _taskdetails = taskdetails.Where(p => p.dataType == 0).ToList();

                // Where never yields null, so only the count matters. If the order is flagged with
                // gifts but no row has dataType 0, the section stays visible with an empty grid.
                if (_taskdetails == null || _taskdetails.Count == 0) return;
                foreach (weldetoprinttaskdetail presetprinttask in _taskdetails)
                {
                    SubPresent.DetailGrid.Recordset.Append();
                    foreach (PropertyInfo property in properties)
                    {
                        string name = property.Name;//获取属性名
                        object val = property.GetValue(presetprinttask, null);//获取属性值
                        foreach (IGRField Field in SubPresent.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(Field.RunningDBField, name, true) == 0)
                            {
                                Field.Value = val;
                                break;
                            }
                        }
                    }

                    if (orderMaster != null)
                    {
                        orderMaster.deskName = presetprinttask.deskName;
                        PropertyInfo[] properties2 = orderMaster.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo property in properties2)
                        {
                            string name = property.Name;//获取属性名
                            object val = property.GetValue(orderMaster, null);//获取属性值
                            foreach (IGRField Field in SubPresent.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(Field.RunningDBField, name, true) == 0)
                                {
                                    Field.Value = val;
                                    break;
                                }
                            }
                        }
                    }

                    SubPresent.DetailGrid.Recordset.Post();
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Writes one sub-report record per payment. The order's fields are copied after the
        /// payment's, so a property present on both ends up with the order's value.
        /// </summary>
        private void ReportFetchRecord_SubRptPay()
        {
            try
            {
                SubPayment.DetailGrid.Recordset.Empty();

                if (paymentList == null || paymentList.Count == 0) return;

                // 定义数据源并绑定数据
                var _obj = paymentList.First();
                PropertyInfo[] properties = _obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                foreach (weldetofoodorderpayment printtaskdetail in paymentList)
                {
                    SubPayment.DetailGrid.Recordset.Append();
                    foreach (PropertyInfo property in properties)
                    {
                        string name = property.Name;//获取属性名
                        object val = property.GetValue(printtaskdetail, null);//获取属性值
                        foreach (IGRField Field in SubPayment.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(Field.RunningDBField, name, true) == 0)
                            {
                                Field.Value = val;
                                break;
                            }
                        }
                    }

                    if (orderMaster != null)
                    {
                        PropertyInfo[] properties2 = orderMaster.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                        foreach (PropertyInfo property in properties2)
                        {
                            string name = property.Name;//获取属性名
                            object val = property.GetValue(orderMaster, null);//获取属性值
                            foreach (IGRField Field in SubPayment.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(Field.RunningDBField, name, true) == 0)
                                {
                                    Field.Value = val;
                                    break;
                                }
                            }
                        }
                    }

                    SubPayment.DetailGrid.Recordset.Post();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the department rows with no merged order data; an empty or null list leaves the
        /// sub-report emptied.
        /// </summary>
        private void ReportFetchRecord_SubFoodDepart()
        {
            try
            {
                SubFoodDepart.DetailGrid.Recordset.Empty();

                if (departList == null || departList.Count == 0) return;

                // 定义数据源并绑定数据
                var _obj = departList.First();
                PropertyInfo[] properties = _obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                foreach (ClassDeparts printtaskdetail in departList)
                {
                    SubFoodDepart.DetailGrid.Recordset.Append();
                    foreach (PropertyInfo property in properties)
                    {
                        string name = property.Name;//获取属性名
                        object val = property.GetValue(printtaskdetail, null);//获取属性值
                        foreach (IGRField Field in SubFoodDepart.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(Field.RunningDBField, name, true) == 0)
                            {
                                Field.Value = val;
                                break;
                            }
                        }
                    }

                    SubFoodDepart.DetailGrid.Recordset.Post();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 打印厨房单
        /// </summary>
        /// <param name="_taskdetails"></param>
        /// <param name="isPrintPreview"></param>
        public void SetPrinKitchen(List<weldetoprinttaskdetail> _taskdetails, weldetoprintscheme printscheme, bool isPrintPreview = false)
        {
            // First throws on an empty list. The template comes from the scheme detail for the
            // first row's bill type, and a missing detail or template prints nothing.
            var dataDetail = _taskdetails.First();
            var printschemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == dataDetail.billtypeId);
            if (printschemedetail == null) return;

            var printbilltemplate = printschemedetail.billtemplate;
            if (printbilltemplate == null) return;

            // foodPrintType 0 or 3 prints the batch as one report. Any other value prints one
            // report per row, so 3 rows give 3 calls, each seeing a single row.
            if (printbilltemplate.foodPrintType == 0
                 || printbilltemplate.foodPrintType == 3)
            {
                // Assigns the caller's list directly; the per-row branch fills its own list and
                // leaves the caller's list untouched.
                taskdetails = _taskdetails;
                SetPrinKitchenReport(printscheme, isPrintPreview);
            }
            else
            {
                // One list is reused and cleared each pass, so each report sees only the current
                // row.
                taskdetails = new List<weldetoprinttaskdetail>();
                foreach (weldetoprinttaskdetail printtaskdetail in _taskdetails)
                {
                    taskdetails.Clear();
                    taskdetails.Add(printtaskdetail);
                    SetPrinKitchenReport(printscheme, isPrintPreview);
                }
            }
        }

        public void SetPrintLabel(weldetofoodordermaster _orderMaster, bool isPrintPreview = false)
        {
            // Forces isPresent to false, so any fetch method that checks it treats the order as
            // having no gifts.
            orderMaster = _orderMaster;
            orderMaster.isPresent = false;

            //取出员工姓名与工号
            var sysUser = new sysuserServices().GetById(_orderMaster.sysUserId);
            // The staff nickname and login name are copied onto the order object, which is the
            // same instance held in orderMaster.
            if (sysUser != null)
            {
                _orderMaster.sysUserName = sysUser.nickName;
                _orderMaster.sysUserNumber = sysUser.userName;
            }

            weldetouser = null;
            // A member is loaded only for a positive userId; otherwise the field stays null and no
            // member data is merged.
            if (orderMaster.userId > 0) weldetouser = new weldetouserServices().GetById(orderMaster.userId);

            List<weldetoprinttaskdetail> printtaskdetails = new weldetoprinttaskdetailServices().QueryFromOrderLabel(_orderMaster);

            foreach (weldetoprinttaskdetail nowPrinttaskdetail in printtaskdetails)
            {
                var printbilltemplate = nowPrinttaskdetail.labeltemplate;
                // Rows whose label template is null are skipped without printing.
                if (printbilltemplate == null)
                {
                    continue;
                }
                else if (printbilltemplate.foodPrintType == 2)
                {
                    // foodPrintType 2 prints one label per unit. For example, quantity 3 gives
                    // labels "1/3", "2/3" and "3/3".
                    for (int number = 0; number < nowPrinttaskdetail.quantity; number++)
                    {
                        nowPrinttaskdetail.pageName = (number + 1) + "/" + System.Convert.ToInt32(nowPrinttaskdetail.quantity);
                        nowPrinttaskdetail.sumQuantity = nowPrinttaskdetail.quantity;
                        // The line totals are saved into the sum fields before amount is replaced
                        // by the unit price; the sum amount is taken only on the first iteration.
                        if (number == 0) nowPrinttaskdetail.sumAmount = nowPrinttaskdetail.amount;
                        nowPrinttaskdetail.sumAllAmount = nowPrinttaskdetail.realAmount;
                        // Each label shows the unit price in amount, and the line totals move to
                        // the sum fields. Because the same object is reused, later passes would
                        // read the already replaced amount.
                        nowPrinttaskdetail.amount = nowPrinttaskdetail.price;
                        nowPrinttaskdetail.allAmount = nowPrinttaskdetail.realAmount;
                        // This later assignment sets the final page text, with the total formatted
                        // by "#".
                        nowPrinttaskdetail.pageName = string.Format(@"{0}/{1}", number + 1, nowPrinttaskdetail.quantity.ToString("#"));

                        SetPrintLabelItem(nowPrinttaskdetail, printbilltemplate, isPrintPreview);
                    }
                }
                else
                {
                    // Other print types produce a single label per row with no page text.
                    nowPrinttaskdetail.pageName = "";
                    SetPrintLabelItem(nowPrinttaskdetail, printbilltemplate, isPrintPreview);
                }
            }
        }

        /// <summary>
        /// 显示或打开报表设计器
        /// </summary>
        public void SetDesignReport(weldetoprintbilltemplate printbilltemplate)
        {
            // Opens the designer for one template. A template without a report file name first
            // gets one derived from its bill type, and that name is saved back.
            GridppReport nowReport = new GridppReport();

            if (string.IsNullOrEmpty(printbilltemplate.reportFile))
            {
                var printbilltype = new weldetoprintbilltypeServices().GetById(printbilltemplate.billtypeId);
                printbilltemplate.reportFile = PrinterUnits.GetReportFileName(printbilltype, 2);
                new weldetoprintbilltemplateServices().UpdateAsync(printbilltemplate);
            }

            // Stored report data takes precedence; the file under the application's Report folder
            // is loaded only when the data is empty.
            if (Sunny.UI.StringEx.IsNullOrEmpty(printbilltemplate.reportData))
            {
                string reportFilePath = System.Windows.Forms.Application.StartupPath + "\\Report\\" + printbilltemplate.reportFile;
                nowReport.LoadFromFile(reportFilePath);//这是设计模板
            }
            else
            {
                nowReport.LoadFromStr(printbilltemplate.reportData);//这是设计模板
            }

            var frm = new frmReportDesigner();
            frm.AttachReport(nowReport, printbilltemplate);
            // The designer is modal, so Dispose runs only after the user closes it.
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
