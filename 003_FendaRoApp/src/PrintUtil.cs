using System;
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.App
{
    /// <summary>Printing after an order is placed, through the print scheme in AppConstVars.printServices.</summary>
    public class PrintUtil
    {
        /// <summary>
        /// The kitchen tickets that placing the order queued (weldetoprinttaskdetail, sent to the
        /// kitchen printers of PrinterManager and to the local scheme's printer or KDS), then the
        /// order confirmation (点菜单) when the scheme has one.
        /// </summary>
        public void SetPrintOrdering(List<weldetoprinttaskdetail> taskdetails, weldetofoodorderingmaster orderingMaster)
        {
            try
            {
                PrintService.PrinterManager.InitPrinterAll();
                foreach (var kitchen in PrintService.PrinterManager.PrinterList) kitchen.SetTaskDetailPrint(false);
            }
            catch (Exception) { }
            var printServices = AppConstVars.printServices;
            if (printServices == null || printServices.PrintSchemeInfo == null) return;
            try
            {
                printServices.SetTaskDetailPrint(false);
                // The kitchen tickets close the shared network driver; the till's own network
                // printer, opened at start (GetPrintScheme), is opened again for its pre-bill.
                if (printServices.PrintSchemeInfo.sendPrintWay == (int)Library.GlobalEnumVars.SendPrintWay.Command) printServices.OpenPrinter();
            }
            catch (Exception) { }
            try
            {
                if (taskdetails != null && taskdetails.Count > 0)
                    printServices.SetPrintOrdering(taskdetails, orderingMaster);
            }
            catch (Exception) { }
        }
    }
}
