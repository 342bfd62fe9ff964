// Written for this build from its callers (PrintServices, SignalPrintManager, ReportServicesOld):
// the missing part of the Grid++ report printing. ReportServices is ReportServicesOld (the part
// the first commit kept) plus the members below: load the bill template (its stored reportData,
// else Report\<reportFile>), fill the records through FetchRecord, then print or preview.
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Services;
using grproLib;
using Newtonsoft.Json;

namespace FendaRo.PrintService
{
    /// <summary>The report printing the callers use: ReportServicesOld under its current name.</summary>
    public class ReportServices : ReportServicesOld
    {
    }

    public partial class ReportServicesOld
    {
        /// <summary>Kitchen tickets (driver printer): the rows in taskdetails, on their bill type's template; marks them printed.</summary>
        public void SetPrinKitchenReport(weldetoprintscheme printscheme, bool isPrintPreview = false)
        {
            if (taskdetails == null || taskdetails.Count == 0) return;
            var schemedetail = printscheme.printschemedetails?.Find(p => p.billtypeId == taskdetails[0].billtypeId);
            if (schemedetail?.billtemplate == null) return;
            _printscheme = printscheme;
            if (orderMaster == null) orderMaster = new weldetofoodordermaster();
            bool printed = PrintReport(schemedetail.billtemplate, ReportFetchRecord_Kitchen, isPrintPreview);
            if (isPrintPreview) return;
            foreach (var row in taskdetails)
            {
                row.printStatus = printed ? 1 : 2;
                row.updataTime = DateTime.Now;
            }
            new weldetoprinttaskdetailServices().UpdateRange(taskdetails);
        }

        /// <summary>One label: the row with the order set by SetPrintLabel.</summary>
        public void SetPrintLabelItem(weldetoprinttaskdetail taskdetail, weldetoprintbilltemplate printbilltemplate, bool isPrintPreview = false)
        {
            taskdetails = new List<weldetoprinttaskdetail> { taskdetail };
            PrintReport(printbilltemplate, ReportFetchRecord, isPrintPreview);
        }

        /// <summary>Pre-payment bill of an open order (ordering tables).</summary>
        public void SetPrintPrePayment(weldetofoodorderingmaster orderingMaster, weldetoprintbilltemplate printbilltemplate, bool isPrintPreview, weldetoprintscheme printscheme)
        {
            _printscheme = printscheme;
            taskdetails = new weldetoprinttaskdetailServices().QueryFromOrdering(orderingMaster, printbilltemplate) ?? new List<weldetoprinttaskdetail>();
            SetOrderFromOrdering(orderingMaster);
            PrintReport(printbilltemplate, ReportFetchRecord, isPrintPreview);
        }

        /// <summary>Settlement (or take-out) bill of a paid order, with its payments.</summary>
        public void SetPrintSettlement(weldetofoodordermaster _orderMaster, weldetoprintbilltemplate printbilltemplate, bool isPrintPreview, weldetoprintscheme printscheme)
        {
            _printscheme = printscheme;
            orderMaster = _orderMaster;
            SetOrderPeople(orderMaster.sysUserId, orderMaster.userId);
            taskdetails = new weldetoprinttaskdetailServices().QueryFromOrderDetail(orderMaster, printbilltemplate) ?? new List<weldetoprinttaskdetail>();
            paymentList = new weldetofoodorderpaymentServices().QueryAsync(orderMaster.orderId);
            orderPayment = paymentList.FirstOrDefault();
            if (orderMaster.sourceType == 2 || orderMaster.sourceType == 3)
            {
                try { takeoutdetail = new weldetotakeoutdetailServices().QueryById(orderMaster.orderId); }
                catch (Exception) { takeoutdetail = null; }
            }
            PrintReport(printbilltemplate, ReportFetchRecord, isPrintPreview);
        }

        /// <summary>The customer's list of ordered dishes: the given rows of the open order.</summary>
        public void SetPrinOrdering(List<weldetoprinttaskdetail> _taskdetails, weldetoprintbilltemplate printbilltemplate, weldetofoodorderingmaster orderingMaster, bool isPrintPreview, weldetoprintscheme printscheme)
        {
            _printscheme = printscheme;
            taskdetails = _taskdetails ?? new List<weldetoprinttaskdetail>();
            SetOrderFromOrdering(orderingMaster);
            PrintReport(printbilltemplate, ReportFetchRecord, isPrintPreview);
        }

        /// <summary>The order fields of an open order, as the report fields of an order (same names).</summary>
        private void SetOrderFromOrdering(weldetofoodorderingmaster orderingMaster)
        {
            orderMaster = JsonConvert.DeserializeObject<weldetofoodordermaster>(JsonConvert.SerializeObject(orderingMaster));
            orderMaster.isPresent = false;
            SetOrderPeople(orderingMaster.sysUserId, orderingMaster.userId);
        }

        /// <summary>Operator name and number on the order, and the member, when there are.</summary>
        private void SetOrderPeople(int? sysUserId, long? userId)
        {
            var sysUser = sysUserId == null ? null : new sysuserServices().GetById(sysUserId.Value);
            if (sysUser != null)
            {
                orderMaster.sysUserName = sysUser.nickName;
                orderMaster.sysUserNumber = sysUser.userName;
            }
            weldetouser = userId > 0 ? new weldetouserServices().GetById(userId.Value) : null;
        }

        /// <summary>
        /// Loads the template into Report, fills it with fetch (and the gift and payment sub-reports),
        /// then prints or previews. False when the template cannot be loaded.
        /// </summary>
        private bool PrintReport(weldetoprintbilltemplate printbilltemplate, Action fetch, bool isPrintPreview)
        {
            if (printbilltemplate == null) return false;
            Report = new GridppReport();
            try
            {
                if (!string.IsNullOrEmpty(printbilltemplate.reportData))
                    Report.LoadFromStr(printbilltemplate.reportData);
                else
                    Report.LoadFromFile(System.Windows.Forms.Application.StartupPath + "\\Report\\" + printbilltemplate.reportFile);
            }
            catch (Exception)
            {
                return false;
            }
            Report.FetchRecord += fetch;
            Report.FetchRecord += ReportFetchRecord_SubPresent;
            Report.FetchRecord += ReportFetchRecord_SubRptPay;
            if (isPrintPreview) Report.PrintPreview(true);
            else Report.Print(false);
            return true;
        }
    }
}
