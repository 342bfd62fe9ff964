/*
 * Picks the print scheme for a user and bill type, then prints the pre-payment,
 * ordering-confirmation or settlement bill through ReportServices. GetPrintBillModel fills a
 * PrintBillModel, and each Set method takes it as input. Each Set method loads the scheme by
 * printerId and requires the driver send way. It finds the scheme's detail row for its bill type,
 * loads that template and requires a report file before handing off. The methods return 0 on
 * success and 1 on a failed check, with the reason in msg. Each call creates its own service
 * objects, and the class keeps no state.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.PrintService;
using FendaRo.Services;
using SqlSugar;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.PrintService
{
    public class SignalPrintManager
    {
        public PrintBillModel GetPrintBillModel(long orderId, int sysUserID, int billTypeId)
        {
            PrintBillModel regModel = new PrintBillModel();

            // The user ID is used directly as the settings key; when no row exists, an empty
            // settings object stands in, so the printer ID comes from that object's defaults.
            var appSetting = new weldetosystemappsetService().GetById(sysUserID);
            if (appSetting == null)
            {
                appSetting = new weldetosystemappset();
                appSetting.sysUserId = sysUserID;
            }
            regModel.orderId = orderId;
            // Bill types other than these three leave printerId at PrintBillModel's default.
            switch (billTypeId)
            {
                case (int)FoodPrintType.点餐确认单:
                    regModel.printerId = appSetting.orderingPrtId;
                    break;
                case (int)FoodPrintType.预结单:
                    regModel.printerId = appSetting.prePayPrtId;
                    break;
                case (int)FoodPrintType.结账单:
                    regModel.printerId = appSetting.settlementPrtId;
                    break;

            }
            return regModel;
        }

        /// <summary>
        /// 打印预结单
        /// </summary>
        /// <returns></returns>
        public int SetPrintPrePayment(PrintBillModel regModel, ref string msg)
        {

            // regModel.printerId is the ID of a print scheme row, which stands for the printer.
            var _printerService = new weldetoprintschemeServices();
            var printer = _printerService.GetById(regModel.printerId);

            if (printer == null)
            {
                msg = "打印机不存在，请设置";
                return 1;
            }

            // Only driver printers are handled here; any other send way fails before any order or
            // template is read.
            if (printer.sendPrintWay != (int)GlobalEnumVars.SendPrintWay.Drive)
            {
                msg = "无法打印，请设置一个驱动打印机。";
                return 1;
            }
            var _weldetofoodorderingmasterService = new weldetofoodorderingmasterServices();
            // Pre-payment reads the order from weldetofoodorderingmasterServices, while
            // SetPrintSettlement reads it from weldetofoodordermasterServices.
            var order = _weldetofoodorderingmasterService.GetById(regModel.orderId);
            if (order == null)
            {
                msg = "订单不存在，请检查";
                return 1;
            }

            //获取打印方案中的预结单
            var printSchemeDetail = new weldetoprintschemedetailServices().AsQueryable().Where(p => p.printSchemeId == regModel.printerId && p.billtypeId == (int)FoodPrintType.预结单).ToList().FirstOrDefault();
            if (printSchemeDetail == null)
            {
                msg = "打印格式未设置，请检查";
                return 1;
            }
            //获取打印模板信息
            var _printbilltemplateService = new weldetoprintbilltemplateServices();
            var _print_billTemplate = _printbilltemplateService.GetById(printSchemeDetail.templateId);
            if (_print_billTemplate == null)
            {
                msg = "打印模板未设置，请检查";
                return 1;
            }
            // A template row whose reportFile is null or empty fails with the same message as a
            // missing template, so callers cannot tell the two apart.
            if (string.IsNullOrEmpty(_print_billTemplate.reportFile))
            {
                msg = "打印模板未设置，请检查";
                return 1;
            }

            new ReportServices().SetPrintPrePayment(order, _print_billTemplate, false, null);
            // msg is set only after ReportServices returns; an exception thrown there passes to
            // the caller without a return code.
            msg = "打印成功";
            return 0;

        }

        /// <summary>
        /// 打印点餐确认单
        /// </summary>
        /// <param name="taskdetails"></param>
        /// <param name="orderMaster"></param>
        /// <param name="regModel"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int SetPrintOrdering(List<weldetoprinttaskdetail> taskdetails, weldetofoodorderingmaster orderMaster, PrintBillModel regModel, ref string msg)
        {
            var _printerService = new weldetoprintschemeServices();
            var printer = _printerService.GetById(regModel.printerId);

            if (printer == null)
            {
                msg = "打印机不存在，请设置";
                return 1;
            }

            if (printer.sendPrintWay != (int)GlobalEnumVars.SendPrintWay.Drive)
            {
                msg = "无法打印，请设置一个驱动打印机。";
                return 1;
            }

            //获取打印方案中的点餐确认单
            var printSchemeDetail = new weldetoprintschemedetailServices().AsQueryable().Where(p => p.printSchemeId == regModel.printerId && p.billtypeId == (int)FoodPrintType.点餐确认单).ToList().FirstOrDefault();
            if (printSchemeDetail == null)
            {
                msg = "打印格式未设置，请检查";
                return 1;
            }
            //获取打印模板信息
            var _printbilltemplateService = new weldetoprintbilltemplateServices();
            var _print_billTemplate = _printbilltemplateService.GetById(printSchemeDetail.templateId);
            if (_print_billTemplate == null)
            {
                msg = "打印模板未设置，请检查";
                return 1;
            }
            if (string.IsNullOrEmpty(_print_billTemplate.reportFile))
            {
                msg = "打印模板未设置，请检查";
                return 1;
            }

            new ReportServices().SetPrinOrdering(taskdetails, _print_billTemplate, orderMaster, false, null);
            // On success msg is not assigned, so it keeps whatever value the caller passed in.
            return 0;

        }


        /// <summary>
        /// 打印结账单
        /// </summary>
        /// <returns></returns>
        public int SetPrintSettlement(PrintBillModel regModel, ref string msg)
        {

            var _printerService = new weldetoprintschemeServices();
            var printer = _printerService.GetById(regModel.printerId);

            if (printer == null)
            {
                msg = "打印机不存在，请设置";
                return 1;
            }

            if (printer.sendPrintWay != (int)GlobalEnumVars.SendPrintWay.Drive)
            {
                msg = "无法打印，请设置一个驱动打印机。";
                return 1;
            }
            var _weldetofoodordermasterService = new weldetofoodordermasterServices();
            var order = _weldetofoodordermasterService.GetById(regModel.orderId);
            if (order == null)
            {
                msg = "订单不存在，请检查";
                return 1;
            }

            //获取打印方案中的结账单
            var printSchemeDetail = new weldetoprintschemedetailServices().AsQueryable().Where(p => p.printSchemeId == regModel.printerId && p.billtypeId == (int)FoodPrintType.结账单).ToList().FirstOrDefault();
            if (printSchemeDetail == null)
            {
                msg = "打印格式未设置，请检查";
                return 1;
            }
            //获取打印模板信息
            var _printbilltemplateService = new weldetoprintbilltemplateServices();
            var _print_billTemplate = _printbilltemplateService.GetById(printSchemeDetail.templateId);
            if (_print_billTemplate == null)
            {
                msg = "打印模板未设置，请检查";
                return 1;
            }
            if (string.IsNullOrEmpty(_print_billTemplate.reportFile))
            {
                msg = "打印模板未设置，请检查";
                return 1;
            }

            new ReportServices().SetPrintSettlement(order, _print_billTemplate, false, null);
            msg = "打印成功";
            return 0;

        }
    }
}
