// Written for this build from its callers (PrintServices.SetPrintClassBill / SetUserDepositBill):
// the missing print part of ClassBillServices. It loads the bill template's Grid++ report
// (Report\<reportFile>), fills the records through FetchRecord with the methods of
// ClassBillServices.cs, then prints or previews.
using System;
using FendaRo.Model;
using grproLib;

namespace FendaRo.PrintService
{
    public partial class ClassBillServices
    {
        /// <summary>Shift (class) bill: one record per payment, each with the shift's figures.</summary>
        public void SetPrintClassBill(weldetoprintbilltemplate billtemplate, ClassDataDto _classData, bool isPrintPreview = false)
        {
            classData = _classData;
            PrintReport(billtemplate, () =>
            {
                Report.DetailGrid.Recordset.Empty();
                ReportFetchRecord();
                ReportFetchRecord_SubFoodType();
                ReportFetchRecord_SubFoodDepart();
            }, isPrintPreview);
        }

        /// <summary>Member deposit (or refund) slip: one record with the balance and the member.</summary>
        public void SetUserDepositBill(weldetoprintbilltemplate billtemplate, weldetouserbalance _userbalance, weldetouser _userInfo, bool isPrintPreview = false)
        {
            userbalance = _userbalance;
            userInfo = _userInfo;
            PrintReport(billtemplate, () =>
            {
                Report.DetailGrid.Recordset.Empty();
                ReportDepositRecord();
            }, isPrintPreview);
        }

        private bool PrintReport(weldetoprintbilltemplate billtemplate, Action fetch, bool isPrintPreview)
        {
            Report = new GridppReport();
            try
            {
                if (!string.IsNullOrEmpty(billtemplate.reportData))
                    Report.LoadFromStr(billtemplate.reportData);
                else
                    Report.LoadFromFile(System.Windows.Forms.Application.StartupPath + "\\Report\\" + billtemplate.reportFile);
            }
            catch (Exception)
            {
                return false;
            }
            Report.FetchRecord += fetch;
            if (isPrintPreview) Report.PrintPreview(true);
            else Report.Print(false);
            return true;
        }
    }
}
