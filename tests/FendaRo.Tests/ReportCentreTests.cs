/*
 * Drives the report centre window end to end and checks each report page against an order settled
 * just before. The first delegate given to Ui.Run opens the home page and clicks 报表中心. The second
 * delegate receives each form that appears. For frmReportPage it visits every UIPage: it sets the
 * date range, selects the page, clicks the shared search button and records the grid rows by page
 * type name. It then queues the export on the order list page, and the save dialog that follows is
 * answered as another form. The recorded rows and the exported .xls are compared with the order,
 * its lines, its payment and the open shift, and the order and file are removed afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using NPOI.HSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// Job 9, the report centre (frmReportPage from the home page's 报表中心), under Xvfb: each
    /// page's figures for a date range around a settled order (the shift pages for the range of
    /// the open shift), and the order list page exported to .xls through the save dialog.
    /// </summary>
    [Collection("FrontDesk")]
    public class ReportCentreTests
    {

        /// <summary>The rows the page's grid shows: column DataPropertyName → formatted value.</summary>
        private static List<Dictionary<string, string>> Rows(UIPage page)
        {
            // Reads only the first DataGridView found on the page, skips the placeholder new row,
            // and keys each row by the DataPropertyName of its bound columns, so unbound columns
            // are left out. Each value is the cell's Value passed through Convert.ToString, not
            // the text drawn in the grid.
            var grid = Ui.FindAll<DataGridView>(page).First();
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => !string.IsNullOrEmpty(c.DataPropertyName))
                .ToDictionary(c => c.DataPropertyName, c => Convert.ToString(r.Cells[c.Index].Value))).ToList();
        }

        /// <summary>
        /// Puts both sides of a money comparison into one form, so "60" from a grid and 60.00m from
        /// the model both become "60.00", whatever trailing zeros either side carries.
        /// </summary>
        private static string Money(decimal value) => value.ToString("0.00");

        /// <summary>Types text into the box key by key as X gives keys to its window (none to a disabled one); returns its text.</summary>
        private static string Type(UITextBox box, string text)
        {
            // Reaches non-public static members of Windows Forms by reflection: SendKeys.Parse,
            // the SendKeys keys field it fills, and XplatUI.SendInput, which sends those keys to a
            // window handle.
            const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // Focus comes first so the box is the one taking the keys.
            box.Focus();
            foreach (char c in text)
            {
                // Each character is parsed on its own, so the keys field holds only that
                // character's key events when they are sent.
                typeof(SendKeys).GetMethod("Parse", Static).Invoke(null, new object[] { c.ToString() });
                // The keys go to the handle of the inner TextBox of the UITextBox, the native
                // window that takes input.
                typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", Static)
                    .Invoke(null, new[] { box.TextBox.Handle, typeof(SendKeys).GetField("keys", Static).GetValue(null) });
                // Pumps messages after each character so it reaches the box before the next one is
                // parsed.
                Application.DoEvents();
            }
            // Returns what actually arrived, so a box that took no keys gives back its old text
            // rather than the typed string.
            return box.Text;
        }

        [Fact]
        public void EveryPageShowsThePeriodsFiguresAndTheOrderListExportsToXls()
        {
            // The order is settled on the first desk whose status is Empty.
            long deskId = new weldetofooddeskServices().QueryDeskAndStatus(0, 0).First(d => d.deskStatus == (int)GlobalEnumVars.TableStatus.Empty).id;
            // Times are kept to the second: the period starts at a whole second after every earlier test's orders.
            System.Threading.Thread.Sleep(1100);
            DateTime from = DateTime.Now;
            // Drops the sub-second ticks, for example 10:15:07.734 becomes 10:15:07.000, so the
            // lower bound is a whole second that no earlier order can fall into after the 1.1
            // second sleep.
            from = from.AddTicks(-(from.Ticks % TimeSpan.TicksPerSecond));
            var order = OrderListTests.SettleDeskOrder(deskId, 1003, 1006);
            // 8 handed over beyond the bill: the cash payment's change.
            new weldetofoodorderpaymentServices().Update(p => new weldetofoodorderpayment { takeAmount = p.takeAmount + 8 }, p => p.orderId == order.orderId);
            // One second past now keeps this order's second inside the range even though times are
            // kept to the second.
            DateTime to = DateTime.Now.AddSeconds(1);
            var shift = new weldetofoodorderclassServices().GetById(AppConstVars.classId);
            // Expected figures for the shift pages: every paid order of the open shift, including
            // orders left by earlier runs, not just this one.
            var shiftOrders = new weldetofoodordermasterServices().AsQueryable().Where(p => p.classId == AppConstVars.classId && p.payStatus == 1).ToList();
            var lines = new weldetofoodorderdetailServices().AsQueryable().Where(p => p.orderId == order.orderId).ToList();
            // The file name holds the order id, so each run writes its own .xls in the temp
            // folder.
            string file = Path.Combine(Path.GetTempPath(), "report" + order.orderId + ".xls");
            var seen = new Dictionary<string, List<Dictionary<string, string>>>();
            // Stays null unless the fpgOrderDetail page is visited; it is later compared with the
            // order number.
            string typed = null;
            try
            {
                Ui.Run(() =>
                {
                    var home = new FNavigation();
                    home.Show();
                    Ui.FindAll<UIButton>(home).First(b => b.Text == "报表中心").PerformClick();
                    // The home page is disposed once the click returns.
                    home.Dispose();
                }, form =>
                {
                    if (form is frmReportPage report)
                    {
                        var range = Ui.Get<UIDateTimeRange>(report, "dateTimeRange");
                        // ToList snapshots the pages before selecting them and searching alters
                        // the form.
                        foreach (var page in Ui.FindAll<UIPage>(report).ToList())
                        {
                            // The shift pages run from one second before the shift started, so the
                            // whole open shift is inside the range. The other pages start at the
                            // whole second taken before the order.
                            bool ofShifts = page is fpgClassList || page is fpgSysUserSum;
                            range.DateTimeStar = ofShifts ? shift.starDate.AddSeconds(-1) : from;
                            range.DateTimeEnd = to;
                            // The search button sits on the report form and serves every page, so
                            // the page is selected before it is clicked.
                            report.Aside.SelectPage(page.PageIndex);
                            // The report centre is modal (as 报表中心 shows it); its pages still take keys.
                            if (page is fpgOrderDetail) typed = Type(Ui.Get<UITextBox>(page, "txtNumber"), order.orderNo);
                            Ui.Get<UIButton>(report, "btn1_serach").PerformClick();
                            // Rows are read straight after the search, keyed by page class name,
                            // for example "fpgOrderList".
                            seen[page.GetType().Name] = Rows(page);
                        }
                        // Returns to the order list and resets the start to the order's second,
                        // because a shift page may have widened it.
                        report.Aside.SelectPage(Ui.FindAll<UIPage>(report).OfType<fpgOrderList>().Single().PageIndex);
                        range.DateTimeStar = from;
                        Ui.Get<UIButton>(report, "btn1_serach").PerformClick();
                        // Exported after this answer returns: the save dialog is answered in its own turn.
                        report.BeginInvoke((Action)(() =>
                        {
                            Ui.Get<UIButton>(report, "btnExport").PerformClick();
                            // Closes the report only after the export click, and with it the save
                            // dialog, has returned.
                            report.Close();
                        }));
                        // Returning true for frmReportPage and for the save dialog marks them
                        // handled. Forms from other assemblies, such as message boxes of the app,
                        // return false at the next check.
                        return true;
                    }
                    // Only forms from the Windows Forms assembly are taken as the save dialog;
                    // forms from any other assembly return false here.
                    if (form.GetType().Assembly != typeof(Form).Assembly) return false;
                    // The save dialog: the file name typed, then 保存 (its accept button).
                    Ui.FindAll<ComboBox>(form).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    ((Button)form.AcceptButton).PerformClick();
                    return true;
                });

                // A single row shows that the range holds only this order.
                var orderRow = Assert.Single(seen["fpgOrderList"]);
                Assert.Equal(order.orderNo, orderRow["orderNo"]);
                Assert.Equal(Money(order.sumAllAmount), Money(decimal.Parse(orderRow["sumAllAmount"])));
                // Checks that the keys really reached txtNumber.
                Assert.Equal(order.orderNo, typed);
                // Names are sorted on both sides, so the grids may list the lines in any order.
                Assert.Equal(lines.Select(l => l.name).OrderBy(n => n), seen["fpgOrderDetail"].Select(r => r["name"]).OrderBy(n => n));
                Assert.Equal(lines.Select(l => l.name).OrderBy(n => n), seen["fpgOrderSum"].Select(r => r["name"]).OrderBy(n => n));
                Assert.Equal(lines.Select(l => l.name).OrderBy(n => n), seen["fpgGiftSum"].Select(r => r["name"]).OrderBy(n => n));
                var payRow = Assert.Single(seen["fpgPaymentDetail"]);
                Assert.Equal(order.orderNo, payRow["orderNo"]);
                Assert.Equal(Money(order.sumAllAmount), Money(decimal.Parse(payRow["payAmount"])));
                // takeAmount is the bill plus the 8 added above, and getBackAmount is that 8 as
                // change.
                Assert.Equal(Money(order.sumAllAmount + 8), Money(decimal.Parse(payRow["takeAmount"])));
                Assert.Equal("8.00", Money(decimal.Parse(payRow["getBackAmount"])));
                var paySum = Assert.Single(seen["fpgPaymentSum"]);
                Assert.Equal(Money(order.sumAllAmount), Money(decimal.Parse(paySum["payAmount"])));
                Assert.Equal("1", paySum["count"]);
                // The shift row is found by the open shift's id. allCount covers every paid order
                // of that shift.
                var shiftRow = seen["fpgClassList"].Single(r => r["classId"] == shift.id.ToString());
                Assert.Equal(shiftOrders.Count.ToString(), shiftRow["allCount"]);
                Assert.Equal(Money(shiftOrders.Sum(p => p.sumAllAmount)), Money(decimal.Parse(shiftRow["sumAllAmount"])));
                var userRow = seen["fpgSysUserSum"].Single(r => r["userName"] == AppConstVars.sysUser.userName);
                Assert.Equal(shiftOrders.Count.ToString(), userRow["allCount"]);

                // Reads the export back with NPOI: cell A1 holds the header 单号, row 2 holds this
                // order's number, and no third row exists, so exactly one order was exported.
                Assert.True(File.Exists(file));
                using (var stream = File.OpenRead(file))
                {
                    var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    Assert.Equal("单号", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal(order.orderNo, sheet.GetRow(1).GetCell(0).StringCellValue);
                    Assert.Null(sheet.GetRow(2));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the order rows and the temp file do not
                // leak into later tests.
                OrderListTests.DeleteOrder(order.orderId);
                File.Delete(file);
            }
        }
    }
}
