/*
 * Tests call PrintServices directly, without the front-desk windows. A Recorder on port 9100
 * stands in for the printer or KDS. Each test inserts print task or order detail rows keyed by
 * Scheme, builds a scheme and its one detail in memory, and connects them through Join. The tests
 * then check ESC/POS bytes, a KDS text message, or a Grid++ file in the Print folder, which
 * PrintedFiles tracks. The constructor creates the order detail table if it is missing, and clears
 * the keyed rows both before and after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Application = System.Windows.Forms.Application;
using System.Windows.Forms.VisualStyles;
using FendaRo.Model;
using FendaRo.PrintService;
using Menu = FendaRo.PrintService.Menu;
using MenuItem = FendaRo.PrintService.MenuItem;
using FendaRo.Repository;
using Newtonsoft.Json;
using PrinterRecorder;
using SqlSugar;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// 007 through PrintServices as 003 sets it up (App.Utils.GetPrintScheme: new PrintServices,
    /// PrintSchemeInfo, IPAddress, OpenPrinter for network printers), against the printer recorder
    /// on 127.0.0.1:9100 (the port the printer code uses). Rows: print batches and scheme Scheme and
    /// Scheme + 1, order Scheme; they are deleted before and after each test.
    /// </summary>
    public class PrintServiceTests : IClassFixture<Database>, IDisposable
    {
        /// <summary>
        /// The same value serves as scheme id, batch id and order id, so Clear can find every row a
        /// test inserted.
        /// </summary>
        private const int Scheme = Database.Store + 10;
        /// <summary>
        /// Titles and header lines are matched in GBK; dish rows are matched in Encoding.Default.
        /// </summary>
        private static readonly Encoding Gbk = Encoding.GetEncoding("GBK");
        private readonly Repository<weldetoprinttaskdetail> tasks = new Repository<weldetoprinttaskdetail>();
        private readonly Repository<weldetofoodorderdetail> orderDetails = new Repository<weldetofoodorderdetail>();

        public PrintServiceTests(Database db)
        {
            string table = "weldetofoodorderdetail";
            // Columns come from the model's properties: those not marked IsIgnore, named by their
            // SugarColumn ColumnName or else by the property name.
            var columns = typeof(weldetofoodorderdetail).GetProperties()
                .Where(p => p.GetCustomAttribute<SugarColumn>()?.IsIgnore != true)
                .Select(p => "`" + (p.GetCustomAttribute<SugarColumn>()?.ColumnName ?? p.Name) + "` " + SqlType(p.PropertyType))
                .Where(c => !c.EndsWith(" "));
            // IF NOT EXISTS leaves an existing table unchanged. The model must have an id property
            // to serve as the primary key.
            tasks.Context.Ado.ExecuteCommand($"CREATE TABLE IF NOT EXISTS `{table}` ({string.Join(", ", columns)}, PRIMARY KEY (`id`)) DEFAULT CHARSET=utf8mb4");
            Clear();
        }

        public void Dispose() => Clear();

        private void Clear()
        {
            tasks.Delete(t => t.batchId == Scheme || t.batchId == Scheme + 1);
            orderDetails.Delete(d => d.orderId == Scheme);
        }

        private static string SqlType(Type type)
        {
            // Nullable types are unwrapped first, so int? maps to INT NULL as well.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(long)) return "BIGINT NULL";
            if (type == typeof(int)) return "INT NULL";
            if (type == typeof(decimal)) return "DECIMAL(18,4) NULL";
            if (type == typeof(string)) return "VARCHAR(200) NULL";
            return "";
        }

        private static MenuLine Line(VerticalAlignment place, params MenuItem[] items)
        {
            var line = new MenuLine { VerAlign = place };
            line.Items.AddRange(items);
            return line;
        }

        private static MenuItem Item(string text, string field, int weight = 32, eTextAlignMode align = eTextAlignMode.Left)
        {
            // The same alignment is used for the label and the data value.
            return new MenuItem { Text = text, DataPropertyName = field, Weight = weight, TextAlign = align, DataAlign = align };
        }

        /// <summary>An ESC/POS template: a title, one labelled header field, dish rows in three columns, the total.</summary>
        private static string Template(string title, string headerLabel, string headerField)
        {
            var menu = new Menu { PageSize = PageSize.W58, Name = title };
            menu.AddLine(Line(VerticalAlignment.Top, Item(title, "", align: eTextAlignMode.Middle)));
            menu.AddLine(Line(VerticalAlignment.Top, Item(headerLabel, headerField)));
            menu.AddLine(new MenuLine { VerAlign = VerticalAlignment.Top, IsLine = true });
            // The dish row has three columns weighted 12, 12 and 6, with quantity and amount
            // right-aligned.
            menu.AddLine(Line(VerticalAlignment.Center, Item("菜品", "FoodName", 12), Item("数量", "FQuantity", 12, eTextAlignMode.Right), Item("金额", "AllAmount", 6, eTextAlignMode.Right)));
            menu.AddLine(Line(VerticalAlignment.Bottom, Item("合计:", "SumAllAmount")));
            return JsonConvert.SerializeObject(menu);
        }

        /// <summary>
        /// The scheme stays in memory: its detail carries the template object directly, with no
        /// database lookup.
        /// </summary>
        private static weldetoprintscheme PrintScheme(int id, int sendPrintWay, int billtypeId, weldetoprintbilltemplate template)
        {
            return new weldetoprintscheme
            {
                id = id, printerName = "测试打印机", printerIP = "127.0.0.1", brandId = 1, sendPrintWay = sendPrintWay,
                printschemedetails = new List<weldetoprintschemedetail>
                {
                    new weldetoprintschemedetail { printSchemeId = id, billtypeId = billtypeId, selectedFlag = true, billtemplate = template },
                },
            };
        }

        /// <summary>What 003's GetPrintScheme does with a loaded scheme.</summary>
        private static PrintServices Join(weldetoprintscheme scheme)
        {
            var printServices = new PrintServices();
            printServices.PrintSchemeInfo = scheme;
            printServices.IPAddress = scheme.printerIP;
            // Only sendPrintWay 1 opens a connection here. The tests also use 2 for the Grid++
            // bill and 3 for the KDS message.
            if (scheme.sendPrintWay == 1) printServices.OpenPrinter();
            return printServices;
        }

        /// <summary>
        /// Every task row has the same desk, order number and spec, so tests can check fixed
        /// strings such as "[A01]".
        /// </summary>
        private static weldetoprinttaskdetail Task(long id, long batchId, int schemeId, string name, decimal quantity, decimal amount)
        {
            return new weldetoprinttaskdetail
            {
                id = id, batchId = batchId, printSchemeId = schemeId, billtypeId = 4, printStatus = 0, name = name, specName = "大份",
                quantity = quantity, amount = amount, realAmount = amount, allAmount = amount, deskName = "A01", orderNo = "T" + Scheme,
                orderNumber = "12", person = 3, billerName = "收银员1", callType = "", createTime = DateTime.Now, number = "F" + id,
            };
        }

        /// <summary>
        /// Slides the pattern over every offset where it fully fits inside data.
        /// </summary>
        private static bool Contains(byte[] data, byte[] part)
        {
            for (int i = 0; i + part.Length <= data.Length; i++)
                if (data.Skip(i).Take(part.Length).SequenceEqual(part)) return true;
            return false;
        }

        /// <summary>
        /// When reply is given, the recorder returns those bytes to the client, as the KDS test
        /// needs. A busy port is reported with a clearer message.
        /// </summary>
        private static Recorder Printer(byte[] reply = null)
        {
            try { return new Recorder(9100, reply); }
            catch (Exception e) { throw new InvalidOperationException("127.0.0.1:9100 must be free for the printer recorder", e); }
        }

        [Fact]
        public void KitchenTicketOfQueuedRowsReachesThePrinterAndMarksThemPrinted()
        {
            tasks.InsertRange(new List<weldetoprinttaskdetail> { Task(1, Scheme, Scheme, "宫保鸡丁", 2, 56), Task(2, Scheme, Scheme, "酸辣汤", 1, 18) });
            var template = new weldetoprintbilltemplate { billtypeId = 4, foodPrintType = 0, content = Template("厨房单", "桌台:", "TableID") };
            using (var printer = Printer())
            {
                var printServices = Join(PrintScheme(Scheme, 1, 4, template));
                Assert.True(printServices.SetTaskDetailPrint(true));
                // Two queued rows lead the test to wait for two closed connections.
                Assert.True(printer.WaitForClosed(2, 5000));
                byte[] data = printer.AllBytes;
                Assert.True(Contains(data, Gbk.GetBytes("厨房单")));
                Assert.True(Contains(data, Gbk.GetBytes("桌台:A01")));
                Assert.True(Contains(data, Encoding.Default.GetBytes("宫保鸡丁")));
                Assert.True(Contains(data, Encoding.Default.GetBytes("x2(大份)")));
                // 56 + 18 gives 74; the total is printed with four decimal places.
                Assert.True(Contains(data, Gbk.GetBytes("合计:74.0000")));
                Assert.True(Contains(data, new byte[] { 0x1D, 0x56, 0x30 }), "cut");
                Assert.True(Contains(data, new byte[] { 0x1B, 0x42, 0x03, 0x01 }), "buzzer");
            }
            // After sending, every row of the batch must have printStatus 1.
            Assert.All(tasks.GetList(t => t.batchId == Scheme), t => Assert.Equal(1, t.printStatus));
        }

        [Fact]
        public void SettlementReceiptIsRenderedFromTheTemplateColumns()
        {
            orderDetails.InsertRange(new List<weldetofoodorderdetail>
            {
                new weldetofoodorderdetail { id = Scheme * 10L + 1, orderId = Scheme, name = "宫保鸡丁", specName = "大份", quantity = 2, price = 28, amount = 56, realAmount = 56, allAmount = 56, number = "F1", orderNo = "T" + Scheme },
                new weldetofoodorderdetail { id = Scheme * 10L + 2, orderId = Scheme, name = "米饭", specName = "碗", quantity = 3, price = 2, amount = 6, realAmount = 6, allAmount = 6, number = "F2", orderNo = "T" + Scheme },
            });
            var order = new weldetofoodordermaster { orderId = Scheme, orderNo = "T" + Scheme, number = "12", deskName = "A01", person = 2, orderDate = DateTime.Now, sourceType = 0 };
            var template = new weldetoprintbilltemplate { billtypeId = 1, content = Template("结账单", "单号:", "OrderID") };
            using (var printer = Printer())
            {
                var printServices = Join(PrintScheme(Scheme, 1, 1, template));
                printServices.SetPrintSettlement(order);
                // ClosePrinter ends the connection, which is what WaitForClosed(1, 5000) waits
                // for.
                printServices.ClosePrinter();
                Assert.True(printer.WaitForClosed(1, 5000));
                byte[] data = printer.AllBytes;
                Assert.True(Contains(data, Gbk.GetBytes("结账单")));
                Assert.True(Contains(data, Gbk.GetBytes("单号:T" + Scheme)));
                Assert.True(Contains(data, Encoding.Default.GetBytes("宫保鸡丁")));
                Assert.True(Contains(data, Encoding.Default.GetBytes("米饭")));
                Assert.True(Contains(data, Encoding.Default.GetBytes("x3(碗)")));
                Assert.True(Contains(data, new byte[] { 0x1D, 0x56, 0x30 }), "cut");
            }
            // After printing, SetPrintSettlement is expected to have set isPresent on the order
            // object passed in.
            Assert.True(order.isPresent);
        }

        [Fact]
        public void KdsMessageIsAnsweredAndTheRowsMarkedPrinted()
        {
            var held = Task(3, Scheme + 1, Scheme + 1, "宫保鸡丁", 2, 56);
            held.callType = "叫起";
            tasks.InsertRange(new List<weldetoprinttaskdetail> { held, Task(4, Scheme + 1, Scheme + 1, "酸辣汤", 1, 18) });
            using (var kds = Printer(Encoding.ASCII.GetBytes("OK")))
            {
                // The KDS path gets no template; the message is built as plain GBK text.
                var printServices = Join(PrintScheme(Scheme + 1, 3, 4, null));
                Assert.True(printServices.SetTaskDetailPrint(true));
                Assert.True(kds.WaitForClosed(1, 5000));
                string message = Gbk.GetString(kds.AllBytes);
                Assert.Contains("即", message);
                Assert.Contains("[A01]", message);
                Assert.Contains("宫保鸡丁", message);
                Assert.Contains("数量:2.0000大份", message);
                Assert.EndsWith("[CUT]" + Environment.NewLine, message);
                // Only the held dish is sent as 叫; the dish after it is cooked now (即).
                var operations = message.Split(new[] { "[CUT]" + Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(ticket => ticket.Split(new[] { Environment.NewLine }, StringSplitOptions.None)[2]);
                Assert.Equal(new[] { "叫", "即" }, operations);
            }
            // The rows can be marked only after the KDS reply, so the test polls every 50 ms for
            // up to 5 s before asserting.
            var end = DateTime.Now.AddSeconds(5);
            while (DateTime.Now < end && tasks.GetList(t => t.batchId == Scheme + 1).Any(t => t.printStatus != 1))
                System.Threading.Thread.Sleep(50);
            Assert.All(tasks.GetList(t => t.batchId == Scheme + 1), t => Assert.Equal(1, t.printStatus));
        }

        [Fact]
        public void ShiftBillGoesThroughTheGridReportWithTheShiftFigures()
        {
            const string report = "Object Report\n Object Recordset\n  Item Field\n   Name=payName\n  Item Field\n   Name=allAmount\n"
                + "  Item Field\n   Name=userName\n  Item Field\n   Name=classNumber\n  Item Field\n   Name=sumRealAmount\n Object ColumnContent\n";
            var template = new weldetoprintbilltemplate { billtypeId = 11, reportFile = "ClassBill58.grf", reportData = report };
            var classData = new ClassDataDto
            {
                userName = "收银员1", classNumber = "B" + Scheme, sumRealAmount = 888.5m,
                payments = new List<ClassPayment> { new ClassPayment { payName = "现金", allAmount = 500m }, new ClassPayment { payName = "微信", allAmount = 388.5m } },
            };
            using (var printed = new PrintedFiles())
            {
                // sendPrintWay 2 skips OpenPrinter, so no recorder is needed for this bill.
                var printServices = Join(PrintScheme(Scheme, 2, 11, template));
                printServices.SetPrintClassBill(classData, false);

                string text = File.ReadAllText(Assert.Single(printed.New()));
                Assert.Contains("[records] 2", text);
                // The first record holds both the payment fields and the class figures of the
                // shift.
                Assert.Contains("1: payName=现金; allAmount=500; userName=收银员1; classNumber=B" + Scheme + "; sumRealAmount=888.5", text);
                Assert.Contains("2: payName=微信; allAmount=388.5;", text);
            }
        }
    }

    /// <summary>The files the Grid++ stand-in writes into bin/Print (驱动打印) from now on; disposed, it
    /// deletes them, and the folder when that leaves it empty.</summary>
    internal sealed class PrintedFiles : IDisposable
    {
        /// <summary>
        /// The folder sits under the application's startup path.
        /// </summary>
        private readonly string dir = Path.Combine(Application.StartupPath, "Print");
        private readonly string[] before;

        public PrintedFiles() => before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];

        /// <summary>
        /// Returns files present now but not at construction; a file rewritten under an earlier
        /// name does not count as new.
        /// </summary>
        public List<string> New() => Directory.Exists(dir) ? Directory.GetFiles(dir).Except(before).ToList() : new List<string>();

        public void Dispose()
        {
            New().ForEach(File.Delete);
            // The folder is removed only when nothing is left in it, so files that existed
            // beforehand keep it in place.
            if (Directory.Exists(dir) && Directory.GetFileSystemEntries(dir).Length == 0) Directory.Delete(dir);
        }
    }
}
