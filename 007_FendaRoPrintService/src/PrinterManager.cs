/*
 * Builds a shared list of kitchen printers, with one PrintServices entry for each distinct printer
 * IP. InitPrinterAll empties the list and loads the kitchen print schemes. It then loads, in two
 * bulk queries, their selected detail rows and the bill templates those rows reference. It links
 * templates to details and details to schemes in memory, and passes each scheme to InitPrinter.
 * InitPrinter adds an entry only when no entry with the same IP exists yet, so each full rebuild
 * must start from the cleared list.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar;
using SunnyUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.PrintService
{
    public class PrinterManager
    {
        #region 全局对象
        /// <summary>第二代打印驱动</summary>
        public static JsPrinter jsPrinter = null;
        /// <summary>第一代打印驱动</summary>
        public static JbPrinter xyPrinter = null;
        /// <summary> 厨打打印驱动，点菜宝厨打模式，连分纸厨打命令</summary>
        public static JbPrinter jbPrinter = null;
        #endregion

        /// <summary>
        /// Shared static state read by other code; it holds at most one entry per IP string, and
        /// that entry is the first scheme seen for it.
        /// </summary>
        public static List<PrintServices> PrinterList = new List<PrintServices>();

        /// <summary>
        /// 初始化本机连接的打印机
        /// </summary>
        public static void InitPrinterAll()
        {
            //所有打印list先清空
            PrinterList.Clear();
            //先把所有厨房打印机打印机获取
            var kitchenPrinter = new weldetoprintschemeServices().GetKitchenPrinter();
            //获取厨房打印机的模板id
            var schemeIds = kitchenPrinter.Select(p => p.id).ToList();
            //所有模板单据
            var allTemplate = new weldetoprintschemedetailServices().AsQueryable().Where(p => schemeIds.Contains(p.printSchemeId) && p.selectedFlag == true).ToList();
            //所有模板
            var templateIds = allTemplate.Select(p => p.templateId).ToList();
            // Matching then happens in memory against these two lists, so the database is queried
            // three times in all, however many schemes there are.
            var allBillTemplate = new weldetoprintbilltemplateServices().AsQueryable().Where(p => templateIds.Contains(p.id)).ToList();
            foreach (var printscheme in kitchenPrinter)
            {
                // A scheme with no selected details gets an empty list and is still passed to
                // InitPrinter.
                var templList = allTemplate.Where(p => p.printSchemeId == printscheme.id).ToList();
                if (templList == null) continue;
                foreach (var schemedetail in templList)
                {
                    // If no template matches, billtemplate is left as it was on the detail row.
                    var _printerTemplate = allBillTemplate.Find(p => p.id == schemedetail.templateId);
                    if (_printerTemplate != null)
                        schemedetail.billtemplate = _printerTemplate;
                }
                printscheme.printschemedetails = templList;
                InitPrinter(printscheme);
            }
        }

        /// <summary>
        /// 初始化模板
        /// </summary>
        /// <param name="printscheme"></param>
        public static void InitPrinter(weldetoprintscheme printscheme)
        {
            bool IsExist = false;
            foreach (PrintServices printserver in PrinterList)
            {
                if (printserver.IPAddress == printscheme.printerIP)
                    IsExist = true;
            }
            if (IsExist) return;
            PrintServices _PrintServices = new PrintServices();
            _PrintServices.IPAddress = printscheme.printerIP;
            _PrintServices.PrintSchemeInfo = printscheme;
            PrinterList.Add(_PrintServices);
        }
    }
}
