/*
 * Prints queued kitchen task rows and order slips for one print scheme. Depending on the scheme's
 * sendPrintWay, it drives a network receipt printer directly through the static printer objects in
 * PrinterManager, or hands the rows to ReportServices or KDSService. For direct printing, a bill
 * template's JSON content is deserialized into a Menu. MenuObj holds the slip's header values,
 * DataObj its item rows and DataTotalObj an optional total row, and SetPrintData writes header,
 * body and footer before cutting and beeping. PrintSchemeInfo must be set before the printing
 * methods run. Columns are laid out in space-padded byte buffers, so widths are counted in encoded
 * bytes.
 */
using FendaRo.Model;
using FendaRo.Services;
using FastMember;
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
namespace FendaRo.PrintService
{
    public class PrintServices
    {
        /// <summary>
        /// Layout of the slip being printed, deserialized from the current template's content.
        /// PageSize sets the characters per line, and Header, Center and Footer are the line lists
        /// that SetPrintData walks in that order.
        /// </summary>
        private Menu menu;
        /// <summary>
        /// Header values for the current slip, read by PrintLines through a FastMember TypeAccessor
        /// built for MenuObject. When it is null, no accessor is built and every named field prints
        /// as "XX".
        /// </summary>
        private object MenuObj;
        /// <summary>
        /// Item rows for the slip body. PrintData treats it as an IList of MenuObject, so anything
        /// that is not an IList prints no body rows.
        /// </summary>
        private object DataObj;
        /// <summary>
        /// Optional totals object. When it is not null, PrintData prints one extra row per body
        /// line after the item rows.
        /// </summary>
        private object DataTotalObj;

        /// <summary>
        /// 清空打印对象
        /// </summary>
        private void ClearPrintObject()
        {
            // Every slip builder calls this first. The builders never assign DataTotalObj and pass
            // the field straight back into SetPrintData, so this reset is what keeps a total set
            // by an earlier call out of the next slip.
            MenuObj = null;
            DataObj = null;
            DataTotalObj = null;
        }

        /// <summary>
        /// Scheme that drives every method here: its id selects queued rows, brandId picks the
        /// printer driver, sendPrintWay picks the output route, and printschemedetails maps bill
        /// types to templates.
        /// </summary>
        weldetoprintscheme printscheme = null;
        /// <summary>
        /// Address used by OpenPrinter and by the default-brand connect path in OpenNetPrint. The
        /// brand-2 open path reads printscheme.printerIP instead, so both may need to be set.
        /// </summary>
        string _printerIP = "";
        /// <summary>
        /// prt服务地址
        /// </summary>
        public string IPAddress
        {
            get { return _printerIP; }
            set { _printerIP = value; }
        }
        /// <summary>
        /// 打印机连接状态
        /// </summary>
        bool _PrinterState = false;
        /// <summary>
        /// Written only by OpenPrinter, through its assignment of _PrinterState, and by this
        /// setter. The other open and close methods leave it untouched.
        /// </summary>
        public bool GetPrinterState
        {
            get { return _PrinterState; }
            set { _PrinterState = value; }
        }
        /// <summary>
        /// Must be assigned before any printing method runs. Most of them dereference the scheme
        /// without a null check.
        /// </summary>
        public weldetoprintscheme PrintSchemeInfo
        {
            get
            {
                return printscheme;
            }
            set
            {
                printscheme = value;
            }
        }
        /// <summary>
        /// 设置打印方案及对象信息
        /// </summary>
        public bool SetTaskDetailPrint(bool ret)
        {
            // Tracks whether the finally block must close the connection, so an exception thrown
            // before the open step skips the close.
            var isOpenPrinter = false;
            try
            {
                // Pending task rows for this scheme. Each row carries batchId and billtypeId,
                // which decide grouping and template choice below.
                var taskDetails = new weldetoprinttaskdetailServices().QueryPrintTaskDetail(this.printscheme.id);
                // With nothing queued the method returns true whatever ret was, after the optional
                // ping. Callers therefore get true for an idle but reachable printer.
                if (taskDetails == null || taskDetails.Count == 0)
                {
                    if (!ret)
                    {
                        // A false ret makes the method ping the printer first for routes 1 and 3.
                        // An unreachable address returns false before any row is touched.
                        if (printscheme.sendPrintWay == 1 || printscheme.sendPrintWay == 3)
                        {
                            if (!new PingPrinter().PingIPAddress(printscheme.printerIP)) return false;
                        }
                    }
                    return true;
                }
                // Distinct keeps the first occurrence of each batchId. Batches are printed in the
                // order their first row appears in the query result.
                var batchIds = taskDetails.Select(x => x.batchId).ToList().Distinct().ToList();
                if (!ret)
                {
                    if (printscheme.sendPrintWay == 1 || printscheme.sendPrintWay == 3)
                    {
                        if (!new PingPrinter().PingIPAddress(printscheme.printerIP)) return false;
                    }
                }
                // Only route 1 opens a direct connection here. Routes 2 and 3 still set
                // isOpenPrinter below, so CloseNetPrint also runs for them in finally.
                if (printscheme.sendPrintWay == 1)
                {
                    if (!OpenNetPrint()) return false;
                }
                isOpenPrinter = true;
                // For route 2 the incoming ret is replaced with true, so the result depends only
                // on the batch loop. For routes 1 and 3 a false ret stays false even when every
                // batch succeeds.
                if (printscheme.sendPrintWay == 2) ret = true;
                foreach (var batchId in batchIds)
                {
                    var newRet = true;
                    var dataDetails = taskDetails.Where(p => p.batchId == batchId).ToList();
                    if (dataDetails == null || dataDetails.Count == 0) continue;
                    switch (printscheme.sendPrintWay)
                    {
                        case 1:
                            {
                                // The template is chosen from the first row's billtypeId. All rows
                                // in a batch are printed with that template even if their own
                                // billtypeId differs.
                                var dataDetail = dataDetails.First();
                                var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == dataDetail.billtypeId);
                                // Inside the switch, continue applies to the enclosing foreach. A
                                // batch whose bill type has no scheme detail or template is
                                // skipped and leaves ret unchanged.
                                if (schemedetail == null) continue;
                                var billtemplate = schemedetail.billtemplate;
                                if (billtemplate == null) continue;
                                // foodPrintType 0 or 3 prints the whole batch as one slip with a
                                // row per item. Any other value prints one slip per task row.
                                if (billtemplate.foodPrintType == 0 || billtemplate.foodPrintType == 3)
                                    newRet = SetPrintKitchenByList(dataDetails, billtemplate);
                                else
                                    newRet = SetPrintKitchenByOne(dataDetails, billtemplate);
                                break;
                            }
                        case 2:
                            // The report and KDS routes return no status here. newRet stays true
                            // for them, so they never turn ret false.
                            new ReportServices().SetPrinKitchen(dataDetails, this.printscheme, false);
                            break;
                        case 3:
                            new KDSService().SendToKDS(dataDetails, this.printscheme);
                            break;
                    }
                    // One failed batch makes the overall result false, but the loop still goes on
                    // to print the remaining batches.
                    if (!newRet) ret = false;
                }
            }
            catch (Exception)
            {
                // Any exception, including a failed query or a missing printscheme, ends the run
                // with false. Batches already printed stay printed.
                ret = false;
            }
            finally
            {
                // The connection is closed even after an exception, which the catch turns
                // into a false result.
                if (isOpenPrinter) CloseNetPrint();
            }
            return ret;
        }

        /// <summary>
        /// 异步
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SetTaskDetailPrintAsync()
        {
            // Unlike SetTaskDetailPrint, this variant starts from true, does no ping, and opens
            // the direct connection for every route before the loop.
            var ret = true;
            var isOpenPrinter = false;
            try
            {
                var taskDetails = new weldetoprinttaskdetailServices().QueryPrintTaskDetail(this.printscheme.id);
                // An empty queue returns before any connection is opened, so finally has nothing
                // to close.
                if (taskDetails == null || taskDetails.Count == 0) return true;
                var batchIds = taskDetails.Select(x => x.batchId).ToList().Distinct().ToList();
                // A failed open returns false with isOpenPrinter still false, so CloseNetPrint is
                // not called.
                if (!await this.OpenNetPrintAsync())
                {
                    return false;
                }
                isOpenPrinter = true;
                foreach (var batchId in batchIds)
                {
                    var newRet = true;
                    var dataDetails = taskDetails.Where(p => p.batchId == batchId).ToList();
                    if (dataDetails == null || dataDetails.Count == 0) continue;
                    // Route 1 prints directly; route 3 goes to KDSService; every other route value
                    // goes to ReportServices. This matches the switch in SetTaskDetailPrint
                    // without its explicit cases.
                    if (printscheme.sendPrintWay == 1)
                    {
                        var dataDetail = dataDetails.First();
                        var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == dataDetail.billtypeId);
                        if (schemedetail == null) continue;
                        var billtemplate = schemedetail.billtemplate;
                        if (billtemplate == null) continue;
                        if (billtemplate.foodPrintType == 0 || billtemplate.foodPrintType == 3)
                            newRet = SetPrintKitchenByList(dataDetails, billtemplate);
                        else
                            newRet = SetPrintKitchenByOne(dataDetails, billtemplate);
                    }
                    else if (printscheme.sendPrintWay == 3)
                        new KDSService().SendToKDS(dataDetails, this.printscheme);
                    else
                        new ReportServices().SetPrinKitchen(dataDetails, this.printscheme, false);

                    if (!newRet) ret = false;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            finally
            {
                if (isOpenPrinter) CloseNetPrint();
            }
            return ret;
        }

        /// <summary>
        /// Same batching as SetTaskDetailPrint, but for rows returned by the spare query. It opens
        /// and closes no connection, so route 1 prints through whatever connection PrinterManager
        /// holds at the time.
        /// </summary>
        public bool SetTaskDetailPrintSpare(bool isLink)
        {
            // The caller's link state is the starting result. An empty queue returns it unchanged,
            // and a failed batch turns it false.
            var ret = isLink;
            try
            {
                var taskDetails = new weldetoprinttaskdetailServices().QueryPrintTaskDetailSpare(this.printscheme.id);
                // Example: with isLink false and no spare rows the method returns false, while
                // with isLink true and no rows it returns true.
                if (taskDetails == null || taskDetails.Count == 0) return ret;
                var batchIds = taskDetails.Select(x => x.batchId).ToList().Distinct().ToList();
                foreach (var batchId in batchIds)
                {
                    var newRet = true;
                    var dataDetails = taskDetails.Where(p => p.batchId == batchId).ToList();
                    if (dataDetails == null || dataDetails.Count == 0) continue;
                    if (printscheme.sendPrintWay == 1)
                    {
                        var dataDetail = dataDetails.First();
                        var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == dataDetail.billtypeId);
                        if (schemedetail == null) continue;
                        var billtemplate = schemedetail.billtemplate;
                        if (billtemplate == null) continue;
                        if (billtemplate.foodPrintType == 0 || billtemplate.foodPrintType == 3)
                            newRet = SetPrintKitchenByList(dataDetails, billtemplate);
                        else
                            newRet = SetPrintKitchenByOne(dataDetails, billtemplate);
                    }
                    else if (printscheme.sendPrintWay == 3)
                        new KDSService().SendToKDS(dataDetails, this.printscheme);
                    else
                        new ReportServices().SetPrinKitchen(dataDetails, this.printscheme, false);

                    if (!newRet) ret = false;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 检测端口状态
        /// </summary>
        /// <returns></returns>
        public bool OpenPrinter()
        {
            // Connects to _printerIP and records the outcome in _PrinterState. A missing scheme
            // returns false without touching the state.
            bool ret = false;
            if (printscheme == null) return false;
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            if (PrinterManager.xyPrinter == null) PrinterManager.xyPrinter = new JbPrinter();
                            // The brand-2 driver object is created once and reused. m_Inited holds
                            // the connect result, and a value above zero counts as connected.
                            PrinterManager.xyPrinter.m_Inited = PrinterManager.xyPrinter.ConnectNetPort(_printerIP);
                            if ((int)PrinterManager.xyPrinter.m_Inited > 0) ret = true;
                            _PrinterState = ret;
                        }
                        break;
                    default:
                        {
                            if (PrinterManager.jsPrinter == null) PrinterManager.jsPrinter = new JsPrinter();
                            // For the default brand the connect step runs only when OpenNetSev
                            // succeeds. Otherwise m_Inited keeps its previous value and decides
                            // the result.
                            if (PrinterManager.jsPrinter.OpenNetSev())
                            {
                                PrinterManager.jsPrinter.m_Inited = PrinterManager.jsPrinter.ConnectNetPort(_printerIP);
                            }
                            if (PrinterManager.jsPrinter.m_Inited > 0) ret = true;
                            _PrinterState = ret;
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            // An exception returns false and leaves _PrinterState as it was before the call.
            return ret;
        }

        public bool PingNetSev(string ipAddr)
        {
            try
            {
                using (Ping pingSender = new Ping())
                {
                    // Waits at most 200 ms for a reply. Invalid addresses and other exceptions
                    // thrown by Ping are caught below and also give false.
                    PingReply reply = pingSender.Send(ipAddr, 200);
                    if (reply.Status == IPStatus.Success)
                        return true;
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 关闭打印机
        /// </summary>
        /// <returns></returns>
        public bool ClosePrinter()
        {
            // The result starts true and nothing sets it false, so callers cannot learn from it
            // whether the close worked.
            bool ret = true;
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            if (PrinterManager.xyPrinter != null) PrinterManager.xyPrinter.CloseNetPor();
                        }
                        break;
                    default:
                        {
                            if (PrinterManager.jsPrinter != null) PrinterManager.jsPrinter.CloseNetPor();
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// 生成打印模型对象
        /// </summary>
        /// <param name="taskdetail"></param>
        /// <returns></returns>
        public MenuObject GetMenuObject(weldetoprinttaskdetail taskdetail)
        {
            // Flattens one task row into the string fields a template can name in
            // DataPropertyName. name, orderNo, person and deskName are converted with ToString
            // directly, so a null string there throws, and callers' catch blocks turn that into a
            // failed print.
            var menuObject = new MenuObject();
            menuObject.Number = taskdetail.rowId.ToString();
            menuObject.FoodName = taskdetail.name.ToString();
            menuObject.OrderID = taskdetail.orderNo.ToString();
            menuObject.orderSort = taskdetail.orderNumber;
            menuObject.Person = taskdetail.person.ToString() + "人";
            menuObject.TableID = taskdetail.deskName.ToString();
            // CreateTime is the row's own timestamp, while DateTime below is the moment the slip
            // object is built.
            menuObject.CreateTime = taskdetail.createTime.ToString("yyyy-MM-dd HH:mm:ss");
            menuObject.DateTime = DateTimeEx.DateTimeString(DateTime.Now, true);
            // Labels are prefixed only when the text exists, so an empty method, topping or remark
            // field prints nothing rather than a bare label.
            menuObject.TaskName = string.IsNullOrEmpty(taskdetail.taskTitle) ? "" : "做法:" + taskdetail.taskTitle;
            menuObject.FeedName = string.IsNullOrEmpty(taskdetail.feedTitle) ? "" : "加料:" + taskdetail.feedTitle;
            // Example: quantity 2.50 with specName "L" gives "x2.5(L)". The "0.##" format drops
            // trailing zeros and keeps at most two decimals.
            menuObject.FQuantity = "x" + taskdetail.quantity.ToString("0.##") + "(" + taskdetail.specName + ")";
            menuObject.Amount = taskdetail.amount.ObjToString();
            menuObject.RealAmount = taskdetail.realAmount.ObjToString();
            menuObject.TaskAmount = taskdetail.taskAmount.ObjToString();
            menuObject.FeedAmount = taskdetail.feedAmount.ObjToString();
            menuObject.AllAmount = taskdetail.allAmount.ObjToString();
            menuObject.SumQuantity = taskdetail.sumQuantity.ObjToString();
            menuObject.SumAmount = taskdetail.sumAmount.ObjToString();
            menuObject.SumRealAmount = taskdetail.sumRealAmount.ObjToString();
            menuObject.SumTaskAmount = taskdetail.sumTaskAmount.ObjToString();
            menuObject.SumFeedAmount = taskdetail.sumFeedAmount.ObjToString();
            menuObject.SumDisAmount = taskdetail.sumDisAmount.ObjToString();
            menuObject.SumAllAmount = taskdetail.sumAllAmount.ObjToString();
            menuObject.Remark = string.IsNullOrEmpty(taskdetail.detailRemark) ? "" : "备注:" + taskdetail.detailRemark;
            menuObject.FoodNumber = taskdetail.number.ObjToString();
            menuObject.Parcel = taskdetail.parcel.ObjToString();
            menuObject.Operator = taskdetail.billerName.ObjToString();
            menuObject.CallType = taskdetail.callType.ObjToString();
            menuObject.BillTitle = taskdetail.billTitle.ObjToString();
            menuObject.DisAmount = taskdetail.discount.ToString();
            // Member name, phone and address are always blank on slips built here.
            menuObject.MemberName = "";
            menuObject.MemberPhone = "";
            menuObject.Address = "";
            menuObject.OrderRemark = string.IsNullOrEmpty(taskdetail.remark) ? "" : "备注:" + taskdetail.remark;
            menuObject.foodPackName = taskdetail.foodPackName.ObjToString();
            return menuObject;
        }
        /// <summary>
        /// 子菜单
        /// </summary>
        public MenuObject GetMenuObjectSub(string strName)
        {
            // Builds a row whose only non-empty field is FoodName. The list-mode kitchen slip
            // inserts these after an item to print its method, topping or remark text as extra
            // body lines.
            var strEmpty = "";
            var menuObject = new MenuObject();
            menuObject.Number = strEmpty;
            menuObject.FoodName = strName;
            menuObject.OrderID = strEmpty;
            menuObject.Person = strEmpty;
            menuObject.TableID = strEmpty;
            menuObject.CreateTime = strEmpty;
            menuObject.DateTime = strEmpty;
            menuObject.TaskName = strEmpty;
            menuObject.FeedName = strEmpty;
            menuObject.FQuantity = strEmpty;
            menuObject.Amount = strEmpty;
            menuObject.RealAmount = strEmpty;
            menuObject.TaskAmount = strEmpty;
            menuObject.FeedAmount = strEmpty;
            menuObject.AllAmount = strEmpty;
            menuObject.SumQuantity = strEmpty;
            menuObject.SumAmount = strEmpty;
            menuObject.SumRealAmount = strEmpty;
            menuObject.SumTaskAmount = strEmpty;
            menuObject.SumFeedAmount = strEmpty;
            menuObject.SumDisAmount = strEmpty;
            menuObject.SumAllAmount = strEmpty;
            menuObject.Remark = strEmpty;
            menuObject.FoodNumber = strEmpty;
            menuObject.Parcel = strEmpty;
            menuObject.Operator = strEmpty;
            menuObject.CallType = strEmpty;
            menuObject.BillTitle = strEmpty;
            menuObject.DisAmount = strEmpty;
            menuObject.MemberName = "";
            menuObject.MemberPhone = "";
            menuObject.Address = "";
            menuObject.OrderRemark = strEmpty;
            menuObject.orderSort = "";
            return menuObject;
        }
        /// <summary>
        /// 设置打印数据对象
        /// </summary>
        /// <param name="_MenuObj"></param>
        /// <param name="_dataObj"></param>
        /// <param name="_dataTotalObj"></param>
        /// <param name="_menu"></param>
        /// <returns></returns>
        public bool SetPrintData(object _MenuObj, object _dataObj, object _dataTotalObj, Menu _menu)
        {
            // Stores the three value objects and the layout, then prints. Success only requires
            // the initial row-height command and every header line to go through.
            bool ret = false;
            try
            {
                MenuObj = _MenuObj;
                DataObj = _dataObj;
                DataTotalObj = _dataTotalObj;
                this.menu = _menu;

                // The first printer command works as a connection check. A false from the driver
                // aborts before any text is sent.
                if (!SetRowHeight(1)) return false;
                if (!PrintLines(this.menu.Header)) return false;
                // Body and footer results are ignored. Once the header printed, the paper is cut,
                // the buzzer sounds and the method returns true, even if later lines failed.
                PrintData(this.menu.Center);
                PrintLines(this.menu.Footer);
                SetCutPaper();
                SetBuzzing();
                ret = true;
            }
            catch (Exception)
            {
            }
            return ret;
        }

        public bool SetPrintTestPage()
        {
            bool ret = false;
            try
            {
                // Opens a fresh connection first. For brand 2 the result is the driver's own
                // test-page outcome.
                if (!OpenNetPrint()) return false;
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            ret = PrinterManager.xyPrinter.PrintTestPage();
                            CloseNetPrint();
                        }
                        break;
                    default:
                        {
                            if (!OpenNetPrint()) return false;
                            // For the default brand the connection is opened again, and success is
                            // judged from m_Inited after the test page, not from the test page
                            // call itself.
                            if (PrinterManager.jsPrinter.m_Inited > 0) PrinterManager.jsPrinter.PrintTestPage();
                            if (PrinterManager.jsPrinter.m_Inited > 0) ret = true;
                            CloseNetPrint();
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// 打开网络连接
        /// </summary>
        public bool OpenNetPrint()
        {
            // Opens a direct connection for the scheme's brand and stores the outcome in
            // printscheme.Linked. Exceptions are swallowed, so Linked becomes false on any
            // failure.
            var ret = false;
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            // An existing brand-2 driver has its native connection closed before a
                            // new LoadPOSDll wrapper is made, so each call starts from a fresh
                            // port.
                            if (PrinterManager.xyPrinter == null)
                                PrinterManager.xyPrinter = new JbPrinter();
                            else
                                LoadPOSDll.POS_Close();

                            PrinterManager.xyPrinter.PosPrint = new LoadPOSDll();
                            // Brand 2 connects to printscheme.printerIP, and success needs both
                            // the open call and a native handle above zero from
                            // LoadPOSDll.POS_IntPtr.
                            if (PrinterManager.xyPrinter.PosPrint.OpenNetPort(printscheme.printerIP))
                            {
                                PrinterManager.xyPrinter.Gp_IntPtr = LoadPOSDll.POS_IntPtr;
                                if ((int)PrinterManager.xyPrinter.Gp_IntPtr > 0) ret = true;
                            }
                        }
                        break;
                    default:
                        {
                            // An existing default-brand driver is closed before reconnecting. The
                            // connection goes to _printerIP, which is set through IPAddress.
                            if (PrinterManager.jsPrinter == null)
                                PrinterManager.jsPrinter = new JsPrinter();
                            else
                                PrinterManager.jsPrinter.CloseNetPor();
                            if (PrinterManager.jsPrinter.OpenNetSev())
                            {
                                PrinterManager.jsPrinter.m_Inited = PrinterManager.jsPrinter.ConnectNetPort(_printerIP);
                                if (PrinterManager.jsPrinter.m_Inited > 0) ret = true;
                            }
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            printscheme.Linked = ret;
            return ret;
        }

        /// <summary>
        /// Same steps as OpenNetPrint, except that the brand-2 port open is awaited. The
        /// default-brand connect still runs synchronously.
        /// </summary>
        public async Task<bool> OpenNetPrintAsync()
        {
            var retsult = false;
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            if (PrinterManager.xyPrinter == null)
                                PrinterManager.xyPrinter = new JbPrinter();
                            else
                                LoadPOSDll.POS_Close();

                            PrinterManager.xyPrinter.PosPrint = new LoadPOSDll();
                            if (await PrinterManager.xyPrinter.PosPrint.OpenNetPortAsync(printscheme.printerIP))
                            {
                                PrinterManager.xyPrinter.Gp_IntPtr = LoadPOSDll.POS_IntPtr;
                                if ((int)PrinterManager.xyPrinter.Gp_IntPtr > 0) retsult = true;
                            }
                        }
                        break;
                    default:
                        {
                            if (PrinterManager.jsPrinter == null)
                                PrinterManager.jsPrinter = new JsPrinter();
                            else
                                PrinterManager.jsPrinter.CloseNetPor();
                            if (PrinterManager.jsPrinter.OpenNetSev())
                            {
                                PrinterManager.jsPrinter.m_Inited = PrinterManager.jsPrinter.ConnectNetPort(_printerIP);
                                if (PrinterManager.jsPrinter.m_Inited > 0) retsult = true;
                            }
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
            printscheme.Linked = retsult;
            return retsult;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public bool CloseNetPrint()
        {
            // Closes the connection for the scheme's brand. The result is true only from the
            // default-brand branch.
            bool ret = false;
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        LoadPOSDll.POS_Close();
                        break;
                    default:
                        if (PrinterManager.jsPrinter != null) PrinterManager.jsPrinter.CloseNetPor();
                        ret = true;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// 打印虚线
        /// </summary>
        private void PrintLine()
        {
            // Prints a dashed separator one character shorter than the line width at font size 1.
            // For example, if CharCount gives 32, it prints 31 dashes.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            PrinterManager.xyPrinter.SetRowHeight(0);
                            PrinterManager.xyPrinter.SetFontSize(1);
                            PrinterManager.xyPrinter.SetAlignMode(eTextAlignMode.Left);
                            PrinterManager.xyPrinter.PrintText("-".Repeat(PageSizeHelper.CharCount(this.menu.PageSize, 1) - 1));
                            break;
                        }
                    default:
                        {
                            // The default-brand path sets row height 0 for the dashes and then
                            // restores row height 1. The brand-2 path leaves row height at 0.
                            PrinterManager.jsPrinter.SetRowHeight(0);
                            PrinterManager.jsPrinter.SetFontSize(1);
                            PrinterManager.jsPrinter.SetAlignMode(eTextAlignMode.Left);
                            PrinterManager.jsPrinter.PrintText("-".Repeat(PageSizeHelper.CharCount(this.menu.PageSize, 1) - 1));
                            PrinterManager.jsPrinter.SetRowHeight(1);
                            break;
                        }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 设置打印行列间间距
        /// </summary>
        /// <param name="rowType"></param>
        private bool SetRowHeight(int rowType)
        {
            // Wraps the brand's row-height command. Only an explicit false from the driver returns
            // false; exceptions are swallowed and count as success.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        if (!PrinterManager.xyPrinter.SetRowHeight(rowType)) return false;
                        break;
                    default:
                        if (!PrinterManager.jsPrinter.SetRowHeight(rowType)) return false;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 打印机切纸
        /// </summary>
        private bool SetCutPaper()
        {
            // Issues the brand's cut command; the brand-2 arguments are passed to the native call
            // as given. The result is always true, even when the driver throws.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        LoadPOSDll.POS_CutPaper(0, 51);
                        break;
                    default:
                        PrinterManager.jsPrinter.Cut();
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 打印机蜂鸣
        /// </summary>
        private bool SetBuzzing()
        {
            // Sounds the printer buzzer after a slip. Errors are swallowed and the result is
            // always true.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        PrinterManager.xyPrinter.SetBuzzing();
                        break;
                    default:
                        PrinterManager.jsPrinter.SetBuzzing();
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 设置打印文字大小
        /// </summary>
        private bool SetFontSize(int FontSize)
        {
            // Returns false only when the driver rejects the size. Exceptions, such as a driver
            // object that was never created, still return true.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        if (!PrinterManager.xyPrinter.SetFontSize(FontSize)) return false;
                        break;
                    default:
                        if (!PrinterManager.jsPrinter.SetFontSize(FontSize)) return false;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 设置打印文字对齐方式
        /// </summary>
        public bool SetAlignMode(eTextAlignMode alignmode)
        {
            // Public wrapper around the brand's alignment command, with the same rule: only a
            // driver false fails, and exceptions pass as true.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        if (!PrinterManager.xyPrinter.SetAlignMode(alignmode)) return false;
                        break;
                    default:
                        if (!PrinterManager.jsPrinter.SetAlignMode(alignmode)) return false;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 打印文字
        /// </summary>
        public bool PrintText(string content)
        {
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            // An empty or null string is sent to the brand-2 driver as a single
                            // space. The default driver receives the content unchanged.
                            if (string.IsNullOrEmpty(content)) content = " ";
                            if (!PrinterManager.xyPrinter.PrintText(content)) return false;
                            break;
                        }
                    default:
                        if (!PrinterManager.jsPrinter.PrintText(content)) return false;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 打印文字
        /// </summary>
        public bool PrintText(byte[] content)
        {
            // Byte overload used for prebuilt column buffers, so text laid out by byte position
            // reaches the printer exactly as composed.
            try
            {
                switch (printscheme.brandId)
                {
                    case 2://星印
                        {
                            if (!PrinterManager.xyPrinter.PrintText(content)) return false;
                            break;
                        }
                    default:
                        if (!PrinterManager.jsPrinter.PrintText(content)) return false;
                        break;
                }
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 按行打印数据
        /// </summary>
        /// <param name="lines">菜单行集合</param>
        private bool PrintLines(List<MenuLine> lines)
        {
            // Prints fixed lines such as the header or footer, filling named fields from MenuObj.
            // Returns false as soon as a font, alignment or text command is rejected, so the
            // remaining lines are not sent.
            TypeAccessor accessors = null;
            List<string> members = new List<string>();
            // The accessor is built for MenuObject whatever MenuObj's runtime type is. The member
            // name list lets GetString reject names MenuObject does not have.
            if (MenuObj != null)
            {
                accessors = TypeAccessor.Create(typeof(MenuObject));
                var members1 = accessors.GetMembers();
                foreach (var mem in members1)
                {
                    members.Add(mem.Name);
                }
            }
            foreach (var line in lines)
            {
                // A separator line ignores the line's items and font size.
                if (line.IsLine)
                {
                    this.PrintLine();
                }
                else
                {
                    if (!this.SetFontSize(line.FontSize)) return false;
                    #region 打印一行


                    //打印一行
                    if (line.Items.Count == 1)
                    {
                        MenuItem item = line.Items[0];
                        // The four checks cover the combinations of an empty or filled
                        // DataPropertyName and Text. A line with neither prints an empty
                        // left-aligned line.
                        if (item.DataPropertyName.IsNullOrEmpty() && item.Text.IsNullOrEmpty())
                        {
                            if (!this.SetAlignMode(eTextAlignMode.Left)) return false;
                            if (!PrintText("")) return false;
                        }
                        if (item.DataPropertyName.IsNullOrEmpty() && item.Text.IsValid())
                        {
                            if (!this.SetAlignMode(item.TextAlign)) return false;
                            if (!PrintText(item.Text)) return false;
                        }
                        if (item.DataPropertyName.IsValid() && item.Text.IsNullOrEmpty())
                        {
                            if (!this.SetAlignMode(item.DataAlign)) return false;
                            string data = GetString(MenuObj, accessors, members, item.DataPropertyName);
                            // A data-only line whose value comes back empty prints nothing at all,
                            // so the line disappears from the slip.
                            if (!string.IsNullOrEmpty(data)) this.PrintText(data);
                        }
                        if (item.DataPropertyName.IsValid() && item.Text.IsValid())
                        {
                            // A line buffer one font-size line wide, filled with spaces. CharCount
                            // maps the page size and font size to the number of bytes that fit.
                            byte[] bts = new byte[PageSizeHelper.CharCount(this.menu.PageSize, line.FontSize)];
                            FillBlank(bts);
                            byte[] bts1 = System.Text.Encoding.Default.GetBytes(item.Text);
                            string dataString = GetString(MenuObj, accessors, members, item.DataPropertyName);
                            byte[] bts2 = System.Text.Encoding.Default.GetBytes(dataString);
                            // Label and value are printed as two separate lines when they do not
                            // fit side by side. Example: width 32 with a 20-byte label and a
                            // 15-byte value gives 35 > 32, so the label prints with TextAlign and
                            // the value prints on the next line with DataAlign.
                            if (!(bts1.Length <= bts.Length && bts1.Length + bts2.Length <= bts.Length) || bts2.Length > bts.Length)
                            {
                                if (!this.SetAlignMode(item.TextAlign)) return false;
                                if (!PrintText(item.Text)) return false;
                                if (!this.SetAlignMode(item.DataAlign)) return false;
                                if (!PrintText(dataString)) return false;
                            }
                            else
                            {
                                // When both parts share an alignment, the printer's own alignment
                                // is used on the joined string instead of the byte buffer.
                                if (item.TextAlign == item.DataAlign)
                                {
                                    if (!this.SetAlignMode(item.TextAlign)) return false;
                                    if (!PrintText(item.Text + dataString)) return false;
                                }
                                else if (item.TextAlign == eTextAlignMode.Left)
                                {
                                    Array.Copy(bts1, 0, bts, 0, bts1.Length);

                                    // Example: width 32, label "Total:" is 6 bytes, value "12.5"
                                    // is 4 bytes. Centered data starts at 6 + (32 - 6 - 4) / 2 =
                                    // 17.
                                    if (item.DataAlign == eTextAlignMode.Middle)
                                        Array.Copy(bts2, 0, bts, bts1.Length + (bts.Length - bts1.Length - bts2.Length) / 2, bts2.Length);
                                    // Right-aligned data ends at the last byte. With the same
                                    // numbers it starts at 32 - 4 = 28.
                                    if (item.DataAlign == eTextAlignMode.Right)
                                        Array.Copy(bts2, 0, bts, bts.Length - bts2.Length, bts2.Length);
                                    if (!this.SetAlignMode(eTextAlignMode.Left)) return false;
                                    if (!PrintText(bts)) return false;
                                }
                                else
                                {
                                    // The remaining mixes, where the label is centered or
                                    // right-aligned and the data uses another alignment, fall back
                                    // to a plain left-aligned label followed by the value.
                                    if (!this.SetAlignMode(eTextAlignMode.Left)) return false;
                                    if (!PrintText(item.Text + dataString)) return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Multi-item line: each item gets a column of Weight bytes inside one
                        // space-filled line buffer, and the whole buffer is sent as a single line.
                        byte[] bts = new byte[PageSizeHelper.CharCount(this.menu.PageSize, line.FontSize)];
                        FillBlank(bts);
                        int pos = 0;
                        foreach (var item in line.Items)
                        {
                            byte[] bts0 = new byte[item.Weight];
                            FillBlank(bts0);
                            byte[] bts1 = System.Text.Encoding.Default.GetBytes(item.Text);
                            string dataString =
                                GetString(MenuObj, accessors, members, item.DataPropertyName);
                            byte[] bts2 = System.Text.Encoding.Default.GetBytes(dataString);
                            // A label plus value wider than the column is replaced by a run of "X"
                            // as wide as the column, instead of being cut.
                            if (bts1.Length + bts2.Length > bts0.Length)
                            {
                                bts0 = "X".Repeat(item.Weight).ToEnBytes(item.Weight);
                            }
                            else
                            {
                                // Example: Weight 10, label 3 bytes, value 2 bytes, both
                                // right-aligned gives dif = 10 - 3 - 2 = 5, so the label sits at
                                // bytes 5 to 7 and the value at 8 to 9.
                                if (item.TextAlign == item.DataAlign)
                                {
                                    int dif = 0;
                                    if (item.TextAlign == eTextAlignMode.Middle)
                                        dif = (bts0.Length - bts1.Length - bts2.Length) / 2;
                                    if (item.TextAlign == eTextAlignMode.Right)
                                        dif = bts0.Length - bts1.Length - bts2.Length;
                                    Array.Copy(bts1, 0, bts0, dif, bts1.Length);
                                    Array.Copy(bts2, 0, bts0, dif + bts1.Length, bts2.Length);
                                }
                                else if (item.TextAlign == eTextAlignMode.Left)
                                {
                                    Array.Copy(bts1, 0, bts0, 0, bts1.Length);

                                    if (item.DataAlign == eTextAlignMode.Middle)
                                        Array.Copy(bts2, 0, bts0, bts1.Length + (bts0.Length - bts1.Length - bts2.Length) / 2, bts2.Length);
                                    if (item.DataAlign == eTextAlignMode.Right)
                                        Array.Copy(bts2, 0, bts0, bts0.Length - bts2.Length, bts2.Length);
                                }
                                else
                                {
                                    // A centered or right-aligned label with a different data
                                    // alignment is packed from the left, label then value.
                                    Array.Copy(bts1, 0, bts0, 0, bts1.Length);   //文字默认左对齐
                                    Array.Copy(bts2, 0, bts0, bts1.Length, bts2.Length);    //数据默认左对齐
                                }
                            }
                            Array.Copy(bts0, 0, bts, pos, bts0.Length);
                            // Columns are separated by one blank byte. Example: weights 12, 6 and
                            // 8 start at 0, 13 and 20, so the line needs 28 bytes.
                            pos += item.Weight + 1;
                        }
                        if (!this.SetAlignMode(eTextAlignMode.Left)) return false;
                        if (!this.PrintText(bts)) return false;
                    }
                    #endregion
                }
            }
            return true;
        }
        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="lines"></param>
        private void PrintData(List<MenuLine> lines)
        {
            // Prints the body: for each center line, one printed row per object in DataObj, then
            // an optional total row from DataTotalObj. Every driver result is ignored, and any
            // exception silently stops the body.
            try
            {
                TypeAccessor accessors = null;
                List<string> members = new List<string>();
                if (DataObj != null)
                {
                    accessors = TypeAccessor.Create(typeof(MenuObject));
                    var members1 = accessors.GetMembers();
                    foreach (var mem in members1)
                    {
                        members.Add(mem.Name);
                    }
                }
                foreach (MenuLine line in lines)
                {
                    // One printed line, CharCount bytes wide for this line's font size, reused for
                    // every row and cleared at the start of each.
                    byte[] maxBts = new byte[PageSizeHelper.CharCount(this.menu.PageSize, line.FontSize)];
                    FillBlank(maxBts);
                    int pos = 0;
                    foreach (var item in line.Items)
                    {
                        byte[] bts = new byte[item.Weight];
                        FillBlank(bts);
                        byte[] bts1 = System.Text.Encoding.Default.GetBytes(item.Text);
                        if (bts1.Length > bts.Length)
                        {
                            bts = "X".Repeat(item.Weight).ToEnBytes(item.Weight);
                        }
                        else
                        {
                            int dif = 0;
                            if (item.TextAlign == eTextAlignMode.Middle)
                                dif = (bts.Length - bts1.Length) / 2;
                            if (item.TextAlign == eTextAlignMode.Right)
                                dif = bts.Length - bts1.Length;
                            Array.Copy(bts1, 0, bts, dif, bts1.Length);
                        }
                        // Columns that would run past the line width are left out of this buffer
                        // instead of being copied.
                        if (pos + bts.Length <= maxBts.Length)
                            Array.Copy(bts, 0, maxBts, pos, bts.Length);
                        pos += item.Weight + 1;
                    }
                    SetFontSize(line.FontSize);
                    SetAlignMode(eTextAlignMode.Left);
                    // Body rows come only from a DataObj that is an IList. Anything else leaves
                    // the body empty apart from the font and alignment commands.
                    System.Collections.IList dataobjs = this.DataObj as System.Collections.IList;
                    if (dataobjs != null)
                    {
                        foreach (object data in dataobjs)
                        {
                            pos = 0;
                            FillBlank(maxBts);
                            string dataString = GetString(data, accessors, members, line.Items[0].DataPropertyName);
                            // A single-item line prints the field's value as a whole left-aligned
                            // line without padding or truncation.
                            if (line.Items.Count == 1)
                            {
                                SetFontSize(line.FontSize);
                                SetAlignMode(eTextAlignMode.Left);
                                PrintText(dataString);
                            }
                            else
                            {
                                byte[] bts0 = System.Text.Encoding.Default.GetBytes(dataString);
                                // With menu.Multi, or when the first value is wider than the full
                                // line, the first field gets a line of its own. The remaining
                                // columns then print on the next line, with the first column left
                                // blank.
                                if (this.menu.Multi || bts0.Length > maxBts.Length)
                                {
                                    SetFontSize(line.FontSize);
                                    SetAlignMode(eTextAlignMode.Left);
                                    PrintText(dataString);
                                }
                                else
                                {
                                    int bitpos = 0;
                                    byte[] bts = new byte[line.Items[0].Weight];
                                    if (bts0.Length > bts.Length)
                                    {
                                        byte[] outbyte = Encoding.Default.GetBytes(dataString);
                                        // A value wider than its column keeps its first Weight - 1
                                        // bytes, and any "?" in the decoded prefix is removed.
                                        // Example: Weight 8 with a 12-byte value keeps 7 bytes,
                                        // leaving at least one trailing blank.
                                        dataString = Encoding.Default.GetString(outbyte, 0, bts.Length - 1).Replace("?", "");
                                        bts0 = System.Text.Encoding.Default.GetBytes(dataString);
                                    }

                                    FillBlank(bts);
                                    if (line.Items[0].DataAlign == eTextAlignMode.Middle)
                                        bitpos = (bts.Length - bts0.Length) / 2;
                                    if (line.Items[0].DataAlign == eTextAlignMode.Right)
                                        bitpos = bts.Length - bts0.Length;
                                    Array.Copy(bts0, 0, bts, bitpos, bts0.Length);
                                    Array.Copy(bts, 0, maxBts, 0, bts.Length);
                                }
                                // Later columns are placed after the first column and its one-byte
                                // gap, whichever branch printed the first value.
                                pos += line.Items[0].Weight + 1;
                                // Remaining columns are fitted the same way: truncated to Weight -
                                // 1 bytes when too wide, then placed by DataAlign inside their
                                // Weight-byte slot.
                                for (int i = 1; i < line.Items.Count; i++)
                                {
                                    MenuItem item = line.Items[i];
                                    byte[] bts = new byte[item.Weight];
                                    FillBlank(bts);
                                    dataString = GetString(data, accessors, members, item.DataPropertyName);
                                    bts0 = System.Text.Encoding.Default.GetBytes(dataString);
                                    if (bts0.Length > bts.Length)
                                    {
                                        byte[] outbyte = Encoding.Default.GetBytes(dataString);
                                        dataString = Encoding.Default.GetString(outbyte, 0, bts.Length - 1).Replace("?", "");
                                        bts0 = System.Text.Encoding.Default.GetBytes(dataString);
                                    }
                                    int bitpos = 0;
                                    if (item.DataAlign == eTextAlignMode.Middle)
                                        bitpos = (bts.Length - bts0.Length) / 2;
                                    if (item.DataAlign == eTextAlignMode.Right)
                                        bitpos = bts.Length - bts0.Length;
                                    Array.Copy(bts0, 0, bts, bitpos, bts0.Length);
                                    Array.Copy(bts, 0, maxBts, pos, bts.Length);
                                    pos += item.Weight + 1;
                                }

                                SetFontSize(line.FontSize);
                                SetAlignMode(eTextAlignMode.Left);
                                PrintText(maxBts);
                            }
                        }

                        // The total row reuses the line's columns but reads values from
                        // DataTotalObj and places them by TextAlign rather than DataAlign.
                        if (this.DataTotalObj != null)
                        {
                            pos = 0;
                            FillBlank(maxBts);
                            foreach (var item in line.Items)
                            {
                                byte[] bts = new byte[item.Weight];
                                FillBlank(bts);
                                string dataString =
                                    GetString(DataTotalObj, accessors, members, item.DataPropertyName);
                                byte[] bts0 = System.Text.Encoding.Default.GetBytes(dataString);
                                if (bts0.Length > bts.Length)
                                {
                                    byte[] outbyte = Encoding.Default.GetBytes(dataString);
                                    dataString = Encoding.Default.GetString(outbyte, 0, bts.Length - 1).Replace("?", "");
                                    bts0 = System.Text.Encoding.Default.GetBytes(dataString);
                                }
                                int bitpos = 0;
                                if (item.TextAlign == eTextAlignMode.Middle)
                                    bitpos = (bts.Length - bts0.Length) / 2;
                                if (item.TextAlign == eTextAlignMode.Right)
                                    bitpos = bts.Length - bts0.Length;
                                Array.Copy(bts0, 0, bts, bitpos, bts0.Length);
                                Array.Copy(bts, 0, maxBts, pos, bts.Length);
                                pos += item.Weight + 1;
                            }
                            SetFontSize(line.FontSize);
                            SetAlignMode(eTextAlignMode.Left);
                            PrintText(maxBts);
                        }

                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 获取String类型对象
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dataPropertyName"></param>
        /// <returns></returns>
        private string GetString(object obj, TypeAccessor accessors, List<string> members, string dataPropertyName)
        {
            // Resolves a field name to printable text. An empty name gives "". A name MenuObject
            // lacks, no accessor, or a failed read such as a null value gives "XX".
            if (dataPropertyName.IsNullOrEmpty()) return "";
            try
            {
                // IndexOf is a linear scan of MenuObject's member names and is case-sensitive, so
                // a template name must match the property exactly.
                if (accessors != null && members.IndexOf(dataPropertyName) >= 0)
                    return accessors[obj, dataPropertyName].ToString();
            }
            catch
            {
            }
            return "XX";
        }
        /// <summary>
        /// 填充字节数组
        /// </summary>
        /// <param name="bts"></param>
        private void FillBlank(byte[] bts)
        {
            // 0x20 is the ASCII space. Buffers start blank so every byte not overwritten by text
            // prints as padding.
            for (int i = 0; i < bts.Length; i++)
            {
                bts[i] = 0x20;
            }
        }
        /// <summary>
        /// 厨房单号统计
        /// </summary>
        /// <param name="taskdetails"></param>
        private void SumPrintTaskDetail(List<weldetoprinttaskdetail> taskdetails)
        {
            // Writes row numbers and batch totals into every row so templates can print them from
            // any row. The list must not be empty, because the first row is read without a check.
            var first = taskdetails[0];
            var sumQuantity = taskdetails.Sum(p => p.quantity);
            var sumAmount = taskdetails.Sum(p => p.amount);
            var sumRealAmount = taskdetails.Sum(p => p.realAmount);
            var sumTaskAmount = taskdetails.Sum(p => p.taskAmount);
            var sumFeedAmount = taskdetails.Sum(p => p.feedAmount);
            var sumAllAmount = taskdetails.Sum(p => p.allAmount);
            // The discount is taken from the first row's stored totals before the loop overwrites
            // them. Example: stored sums 100, 5 and 3 with an all-in sum of 95 give 100 + 5 + 3 -
            // 95 = 13.
            var sumDisAmount = first.sumAmount + first.sumTaskAmount + first.sumFeedAmount - first.sumAllAmount;
            var step = 1;
            foreach (var row in taskdetails)
            {
                // Rows are numbered 1, 2, 3 in list order, and GetMenuObject prints this number as
                // Number.
                row.rowId = step;
                row.sumQuantity = sumQuantity;
                row.sumAmount = sumAmount;
                row.sumRealAmount = sumRealAmount;
                row.sumTaskAmount = sumTaskAmount;
                row.sumFeedAmount = sumFeedAmount;
                row.sumAllAmount = sumAllAmount;
                row.sumDisAmount = sumDisAmount;
                step++;
            }
        }
        /// <summary>
        /// 厨房单打印-列表模式
        /// </summary>
        public bool SetPrintKitchenByList(List<weldetoprinttaskdetail> taskdetails, weldetoprintbilltemplate billtemplate)
        {
            // An empty batch counts as printed and nothing is written back.
            if (taskdetails == null || taskdetails.Count == 0)
                return true;

            ClearPrintObject();
            var dt = DateTime.Now;
            try
            {
                // A missing template or empty content returns true without printing or updating
                // the rows, so they stay queued.
                if (billtemplate == null || string.IsNullOrEmpty(billtemplate.content)) return true;
                menu = Json.Deserialize<Menu>(billtemplate.content);

                SumPrintTaskDetail(taskdetails);

                var first = taskdetails[0];
                // Header fields come from the first row after totals are filled in, so summed
                // values appear on the header.
                var _menuObj = GetMenuObject(first);
                MenuObj = _menuObj;

                var step = 1;
                decimal sumquantity = 0;
                decimal sumamount = 0;
                var menuObjs = new List<MenuObject>();
                foreach (var item in taskdetails)
                {
                    // Every row is marked printed with the same timestamp before printing. A
                    // failed print rewrites the status below.
                    item.printStatus = 1;
                    item.updataTime = dt;

                    // Each item row can be followed by up to three name-only rows for its method,
                    // topping and remark, each prefixed with the template's taskSign.
                    menuObjs.Add(GetMenuObject(item));
                    if (!string.IsNullOrEmpty(item.taskTitle))
                        menuObjs.Add(GetMenuObjectSub(billtemplate.taskSign.ObjToString() + "做法：" + item.taskTitle));
                    if (!string.IsNullOrEmpty(item.feedTitle))
                        menuObjs.Add(GetMenuObjectSub(billtemplate.taskSign.ObjToString() + "加料：" + item.feedTitle));
                    if (!string.IsNullOrEmpty(item.detailRemark))
                        menuObjs.Add(GetMenuObjectSub(billtemplate.taskSign.ObjToString() + "备注：" + item.detailRemark));
                    sumquantity += item.quantity;
                    sumamount += item.allAmount;
                    step++;
                }
                DataObj = menuObjs;
                // One call prints the whole batch as a single slip. Its result decides the status
                // written to every row.
                var issave = SetPrintData(MenuObj, DataObj, DataTotalObj, menu);
                if (!issave)
                {
                    foreach (var item in taskdetails)
                    {
                        item.printStatus = 2;
                    }
                }
                // Statuses are saved whether printing worked or not. An exception before this
                // point returns false without saving.
                new weldetoprinttaskdetailServices().UpdateRange(taskdetails);
                return issave;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// 厨房单打印-单行模式
        /// </summary>
        public bool SetPrintKitchenByOne(List<weldetoprinttaskdetail> taskdetails, weldetoprintbilltemplate billtemplate)
        {
            // Prints each task row as its own slip using the row as both header and only body row,
            // and saves each row's status as it goes.
            if (taskdetails == null || taskdetails.Count == 0)
                return true;

            ClearPrintObject();
            try
            {
                if (billtemplate == null || string.IsNullOrEmpty(billtemplate.content)) return true;
                menu = Json.Deserialize<Menu>(billtemplate.content);

                var ret = true;
                foreach (var item in taskdetails)
                {
                    var _menuObj = GetMenuObject(item);
                    MenuObj = _menuObj;
                    var menuObjs = new List<MenuObject>() { _menuObj };
                    DataObj = menuObjs;
                    // A failed slip marks only that row with status 2 and makes the final result
                    // false. Later rows are still printed.
                    if (!SetPrintData(MenuObj, DataObj, DataTotalObj, menu))
                    {
                        ret = false;
                        item.printStatus = 2;
                    }
                    else
                        item.printStatus = 1;
                    item.updataTime = DateTime.Now;
                    new weldetoprinttaskdetailServices().UpdateAsync(item);
                    // Pauses half a second after each slip, blocking the calling thread. Four rows
                    // therefore take at least two seconds.
                    Thread.Sleep(500);
                }
                return ret;
            }
            catch
            {
            }
            // As in the list mode, an exception here returns false.
            return false;
        }
        /// <summary>
        /// 预结账小票-后付款
        /// </summary>
        public void SetPrintPrePayment(weldetofoodorderingmaster orderMaster)
        {
            // Looks up the PrintType2 template without checking selectedFlag. A scheme without
            // that detail or template prints nothing.
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType2);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;

            // The order is set to the Lock status for rows matching orderId with payStatus 0. This
            // happens before the print and even when printing later returns early for lack of
            // content.
            new weldetofoodorderingmasterServices().Update(a => new weldetofoodorderingmaster() { status=(int)emOrderMasterStatus.Lock }, a => a.orderId == orderMaster.orderId && a.payStatus == 0);

            // Route 1 renders the template's JSON content directly. Other routes need a report
            // file or report data and go through ReportServices.
            if (printscheme.sendPrintWay == 1)
            {
                if (string.IsNullOrEmpty(billtemplate.content)) return;
                SetPrintPrePaymentIP(orderMaster, billtemplate);
            }
            else
            {
                if (string.IsNullOrEmpty(billtemplate.reportFile) && string.IsNullOrEmpty(billtemplate.reportData)) return;
                new ReportServices().SetPrintPrePayment(orderMaster, billtemplate, false, printscheme);
            }
        }
        /// <summary>
        /// 交接班打印
        /// </summary>
        public void SetPrintClassBill(ClassDataDto classData, bool isPrintPreview = false)
        {
            // Handover slips are printed only through report files, never by the direct path,
            // whatever sendPrintWay is.
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType11);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;
            if (string.IsNullOrEmpty(billtemplate.reportFile)) return;
            new ClassBillServices().SetPrintClassBill(billtemplate, classData, isPrintPreview);
        }
        /// <summary>
        /// 设置交接班报表
        /// </summary>
        public void SetPrintClassDesign()
        {
            // Opens the report designer for the PrintType11 template, with the same lookup and
            // report-file checks as SetPrintClassBill.
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType11);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;
            if (string.IsNullOrEmpty(billtemplate.reportFile)) return;
            new ReportServices().SetDesignReport(billtemplate);
        }

        /// <summary>
        /// 储值退款
        /// </summary>
        public void SetUserDepositBill(weldetouserbalance _userbalance, weldetouser _userInfo, bool isPrintPreview = false)
        {
            // Unlike the handover lookup, this one also requires the detail to be selected.
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType12 && p.selectedFlag == true);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;
            if (string.IsNullOrEmpty(billtemplate.reportFile)) return;
            new ClassBillServices().SetUserDepositBill(billtemplate, _userbalance, _userInfo, isPrintPreview);
        }
        /// <summary>
        /// 预结账小票-后付款
        /// </summary>
        public void SetPrintPrePaymentIP(weldetofoodorderingmaster orderMaster, weldetoprintbilltemplate billtemplate)
        {
            // Direct-path pre-payment slip: rows come from QueryFromOrdering for the order and
            // template, then print as one list slip.
            ClearPrintObject();
            try
            {
                if (billtemplate == null || string.IsNullOrEmpty(billtemplate.content)) return;
                menu = Json.Deserialize<Menu>(billtemplate.content);

                var taskdetails = new weldetoprinttaskdetailServices().QueryFromOrdering(orderMaster, billtemplate);
                if (taskdetails != null && taskdetails.Count > 0)
                {
                    if (billtemplate == null) return;
                    SumPrintTaskDetail(taskdetails);

                    var first = taskdetails[0];
                    var _menuObj = GetMenuObject(first);
                    MenuObj = _menuObj;
                    var menuObjs = new List<MenuObject>();
                    foreach (var item in taskdetails)
                    {
                        menuObjs.Add(GetMenuObject(item));
                    }
                    DataObj = menuObjs;
                    // The print result is discarded, and any exception is swallowed, so callers
                    // cannot tell whether the slip came out.
                    var issave = SetPrintData(MenuObj, DataObj, DataTotalObj, menu);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 结账小票
        /// </summary>
        /// <param name="orderMaster"></param>
        public void SetPrintSettlement(weldetofoodordermaster orderMaster, bool isPrintPreview = false)
        {
            // Orders with sourceType 2 or 3 use the PrintType15 template, and all others use
            // PrintType1. Either way the detail must be selected.
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (orderMaster.sourceType == 2 || orderMaster.sourceType == 3 ? (int)emBillType.PrintType15 : (int)emBillType.PrintType1) && p.selectedFlag == true);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;

            // Sets isPresent on the caller's order object before printing, whichever route runs.
            orderMaster.isPresent = true;

            if (printscheme.sendPrintWay == 1)
            {
                if (string.IsNullOrEmpty(billtemplate.content)) return;
                SetPrintSettlementIP(orderMaster, billtemplate);
            }
            else
            {
                if (string.IsNullOrEmpty(billtemplate.reportFile)) return;
                new ReportServices().SetPrintSettlement(orderMaster, billtemplate, isPrintPreview, printscheme);
            }
        }
        /// <summary>
        /// 作废小票
        /// </summary>
        /// <param name="orderMaster"></param>
        public void SetPrintCancelTakeOutOrder(weldetofoodordermaster orderMaster)
        {
            // Uses the PrintType16 template but the same settlement printing paths, always without
            // preview on the report route.
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType16 && p.selectedFlag == true);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;

            orderMaster.isPresent = true;

            if (printscheme.sendPrintWay == 1)
            {
                if (string.IsNullOrEmpty(billtemplate.content)) return;
                SetPrintSettlementIP(orderMaster, billtemplate);
            }
            else
            {
                if (string.IsNullOrEmpty(billtemplate.reportFile)) return;
                new ReportServices().SetPrintSettlement(orderMaster, billtemplate, false, printscheme);
            }
        }
        /// <summary>
        /// 标签打印
        /// </summary>
        public void SetPrintLabel(weldetofoodordermaster orderMaster, bool isPrintPreview = false)
        {
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType13);
            if (schemedetail == null) return;

            if (printscheme.sendPrintWay == 1)
            {
            }
            else
            {
                // The report route is given only the order and the preview flag. The looked-up
                // template is not passed on.
                new ReportServices().SetPrintLabel(orderMaster, isPrintPreview);
            }
        }
        /// <summary>
        /// 结账小票
        /// </summary>
        public void SetPrintSettlementIP(weldetofoodordermaster orderMaster, weldetoprintbilltemplate billtemplate)
        {
            // Direct-path settlement slip: rows come from QueryFromOrderDetail and print as one
            // list slip. A null template throws inside the try and ends silently.
            ClearPrintObject();
            try
            {
                if (string.IsNullOrEmpty(billtemplate.content)) return;
                menu = Json.Deserialize<Menu>(billtemplate.content);

                // The queried rows are totalled and numbered in place before printing, and none of
                // them is written back.
                var taskdetails = new weldetoprinttaskdetailServices().QueryFromOrderDetail(orderMaster, billtemplate);
                if (taskdetails != null && taskdetails.Count > 0)
                {
                    SumPrintTaskDetail(taskdetails);

                    var first = taskdetails[0];
                    var _menuObj = GetMenuObject(first);
                    MenuObj = _menuObj;
                    var menuObjs = new List<MenuObject>();
                    foreach (var item in taskdetails)
                    {
                        menuObjs.Add(GetMenuObject(item));
                    }
                    DataObj = menuObjs;
                    var issave = SetPrintData(MenuObj, DataObj, DataTotalObj, menu);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 桌贴打印
        /// </summary>
        public void SetPrintLabelIP(weldetofoodordermaster orderMaster, weldetoprintbilltemplate billtemplate)
        {
            // Same pipeline as SetPrintSettlementIP: the order's detail rows queried for the
            // template are totalled and printed as one list slip.
            ClearPrintObject();
            try
            {
                if (string.IsNullOrEmpty(billtemplate.content)) return;
                menu = Json.Deserialize<Menu>(billtemplate.content);

                var taskdetails = new weldetoprinttaskdetailServices().QueryFromOrderDetail(orderMaster, billtemplate);
                if (taskdetails != null && taskdetails.Count > 0)
                {
                    SumPrintTaskDetail(taskdetails);

                    var first = taskdetails[0];
                    var _menuObj = GetMenuObject(first);
                    MenuObj = _menuObj;
                    var menuObjs = new List<MenuObject>();
                    foreach (var item in taskdetails)
                    {
                        menuObjs.Add(GetMenuObject(item));
                    }
                    DataObj = menuObjs;
                    var issave = SetPrintData(MenuObj, DataObj, DataTotalObj, menu);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 点菜单打印
        /// </summary>
        /// <param name="taskdetails"></param>
        /// <param name="orderingmaster"></param>
        public void SetPrintOrdering(List<weldetoprinttaskdetail> taskdetails, weldetofoodorderingmaster orderingmaster)
        {
            // Report-only ordering slip. It needs a selected PrintType3 detail whose template has
            // a report file.
            if (printscheme.printschemedetails == null) return;
            var schemedetail = printscheme.printschemedetails.Find(p => p.billtypeId == (int)emBillType.PrintType3 && p.selectedFlag == true);
            if (schemedetail == null) return;
            var billtemplate = schemedetail.billtemplate;
            if (billtemplate == null) return;

            if (string.IsNullOrEmpty(billtemplate.reportFile)) return;
            new ReportServices().SetPrinOrdering(taskdetails, billtemplate, orderingmaster, false, printscheme);
        }
        /// <summary>
        /// 点菜单打印
        /// </summary>
        /// <param name="taskdetails"></param>
        /// <param name="billtemplate"></param>
        public void SetPrintOrderingIP(List<weldetoprinttaskdetail> taskdetails, weldetoprintbilltemplate billtemplate)
        {
            // Direct-path ordering slip for rows the caller supplies. SumPrintTaskDetail changes
            // rowId and the sum fields on the caller's objects.
            ClearPrintObject();
            try
            {
                if (billtemplate == null || string.IsNullOrEmpty(billtemplate.content)) return;
                menu = Json.Deserialize<Menu>(billtemplate.content);

                if (taskdetails == null || taskdetails.Count == 0) return;
                // Runs after the template is parsed, so an empty row list still returns quietly
                // without printing.
                SumPrintTaskDetail(taskdetails);

                var first = taskdetails[0];
                var _menuObj = GetMenuObject(first);
                MenuObj = _menuObj;
                var menuObjs = new List<MenuObject>();
                foreach (var item in taskdetails)
                {
                    menuObjs.Add(GetMenuObject(item));
                }
                DataObj = menuObjs;
                var issave = SetPrintData(MenuObj, DataObj, DataTotalObj, menu);
            }
            catch
            {
            }
        }
    }
}
