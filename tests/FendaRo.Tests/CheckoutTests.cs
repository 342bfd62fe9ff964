/*
 * Runs a full checkout through the UI and checks the bill, its payments, the desk state and both
 * ways of printing. CheckOutADesk opens a desk from the table map, or in orderingMode 1 uses the
 * counter order, adds two dishes, places the order, optionally logs the member in and presses 结 帐.
 * Its handler answers the guest count, the member login and the checkout form, whose payment steps
 * the caller supplies. The receipt test inserts a template, a print scheme and a scheme detail,
 * points the INI at the scheme and reloads it, and a Recorder built with 9100 captures the bytes
 * sent. The finally block restores the fixture's scheme and deletes the inserted rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.PrintService;
using FendaRo.Services;
using Newtonsoft.Json;
using PrinterRecorder;
using Sunny.UI;
using Xunit;
using Menu = FendaRo.PrintService.Menu;
using MenuItem = FendaRo.PrintService.MenuItem;

namespace FendaRo.Tests
{
    /// <summary>Job 6, the checkout (frmSetBalance, 结帐 on the ordering page FOrdering), under Xvfb.</summary>
    [Collection("FrontDesk")]
    public class CheckoutTests
    {
        /// <summary>A Grid++ report of the dish rows (name), for 驱动打印.</summary>
        internal const string DishReport = "Object Report\n Object Recordset\n  Item Field\n   Name=name\n Object ColumnContent\n";

        /// <summary>A desk opened on the table map from the home page's 桌台 (in orderingMode 1 the
        /// counter order, desk 0), two dishes placed, the member logged in (on the ordering page
        /// unless `atCheckout`), then 结帐 answered by `pay`.</summary>
        internal static long CheckOutADesk(Action<frmSetBalance> pay, bool atCheckout = false)
        {
            long deskId = 0;
            Ui.Run(() =>
            {
                FrontDesk.ShowMainWindow();
                Home.Press("桌台");
                if (AppConstVars.systemsetup.orderingMode != 1)
                {
                    // The first empty desk. Its Tag holds the desk id, which is later used to find
                    // the order and the desk status. OnClick is invoked directly instead of a
                    // mouse click.
                    var tile = Ui.FindAll<UITableItem>(Program.frmDesks).First(t => t.TableStatus == GlobalEnumVars.TableStatus.Empty);
                    deskId = (long)tile.Tag;
                    Ui.Call(tile, "OnClick", EventArgs.Empty);
                }
                var ordering = Program.frmOrdering;
                ordering.AddDataRow(101, 1);   // 西湖醋鱼 88
                ordering.AddDataRow(108, 1);   // 青岛啤酒 10
                Press(ordering, "下单");
                // Logging in on the ordering page prices the dishes for the member before
                // checkout. With atCheckout the login happens at 储值卡 instead.
                if (!atCheckout) Ui.Call(ordering, "btnGetMember_Click", null, EventArgs.Empty);
                Press(ordering, "结 帐");
                FrontDesk.CloseMainWindow();
            }, form =>
            {
                switch (form)
                {
                    // The guest count asked when a desk is opened.
                    case frmInputNumber guests:
                        guests.txtNumber.Text = "2";
                        guests.DoOK();
                        return true;
                    case FrmUserGetInfo login:
                        Ui.Find<UITextBox>(login).Text = "13900001111";   // 赵丽华, grade 88%
                        Press(login, "确定");
                        return true;
                    case frmSetBalance checkout:
                        return Home.Later(checkout, () => pay(checkout));   // a login at 储值卡 is answered too
                }
                // The main window counts as answered and needs no action.
                return form is FMainWin;
            });
            return deskId;
        }

        internal static void Press(Control parent, string text) => Ui.FindAll<UIButton>(parent).First(b => b.Text == text).PerformClick();

        [Fact]
        public void AnOrderPaidByMemberBalanceAndCashIsSettledPrintedAndItsDeskFreed()
        {
            // The till's receipt: a scheme sending ESC/POS to 127.0.0.1 with a settlement template (bill type 1).
            var menu = new Menu { PageSize = PageSize.W58, Name = "结账单" };
            menu.AddLine(Line(VerticalAlignment.Top, Item("结账单", "", 32)));
            menu.AddLine(Line(VerticalAlignment.Center, Item("菜品", "FoodName", 20), Item("金额", "AllAmount", 10)));
            var template = new weldetoprintbilltemplate { name = "结账单", billtypeId = 1, content = JsonConvert.SerializeObject(menu), reportFile = "Settlement58.grf", reportData = DishReport };
            // Each insert returns its identity. It is kept so that the detail can refer to the
            // template and the scheme, and so that finally can delete them.
            template.id = (int)new weldetoprintbilltemplateServices().InsertReturnBigIdentity(template);
            var scheme = new weldetoprintscheme { printerType = 1, sendPrintWay = 1, gearName = "结账测试", printerName = "默认打印机", region = "前台收银", printerIP = "127.0.0.1" };
            scheme.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(scheme);
            var detail = new weldetoprintschemedetail { printSchemeId = scheme.id, billtypeId = 1, templateId = template.id, selectedFlag = true, printCount = 1 };
            detail.id = (int)new weldetoprintschemedetailServices().InsertReturnBigIdentity(detail);
            // Kept so that finally can write the fixture's scheme id back.
            string fixtureScheme = IniFiles.ReadIniData("SystemPara", "printscheme_id");
            IniFiles.IniWriteValue("SystemPara", "printscheme_id", scheme.id.ToString());
            var printer = new Recorder(9100);
            // Reloads the scheme from the INI id, so it must come after the write above.
            ProcessUtil.GetPrintScheme();
            try
            {
                string due = null;
                string[] methods = null;
                long deskId = CheckOutADesk(checkout =>
                {
                    methods = Ui.FindAll<UIButton>(checkout).Select(b => b.Text).ToArray();
                    var amount = Ui.Find<UITextBox>(checkout);
                    Press(checkout, "微信");     // mobile pay stops at the vendor's binding check
                    // Worked: 77.44 is due. The 50 taken at 储值卡 leaves 27.44, and the 100 cash
                    // pays that with change 100 - 27.44 = 72.56.
                    amount.Text = "50";
                    Press(checkout, "储值卡");   // the member logs in here: 50 of the new amount due is taken
                    amount.Text = "100";
                    Press(checkout, "现金");
                    // Read before 结账 closes the form; the first label shows the amount due.
                    due = Ui.FindAll<UILabel>(checkout).First().Text;
                    Press(checkout, "结账");
                }, atCheckout: true);

                Assert.Equal("应收：77.44", due);   // the member prices (78 + 10) at the grade's 88%
                Assert.Contains("现金", methods);
                Assert.DoesNotContain("在线支付", methods);   // a shared method (store 0) that is disabled
                Assert.Contains(Ui.Messages, m => m.StartsWith("未绑定移动支付"));
                Assert.Contains("找零：72.56", Ui.Messages);
                // No ordering row remains for the desk and the desk is Empty again: the settled
                // bill lives in the order master table.
                Assert.Null(new weldetofoodorderingmasterServices().QueryByDeskId(deskId, 0));
                Assert.Equal((int)GlobalEnumVars.TableStatus.Empty, new weldetofooddeskServices().QueryDeskStatusById(deskId).deskStatus);
                var order = new weldetofoodordermasterServices().GetList().Single(m => m.deskId == deskId);
                Assert.Equal(new[] { 77.44m, 72.56m }, new[] { order.sumAllAmount, order.changeAmount });
                Assert.Equal(2, new weldetofoodorderdetailServices().GetList().Count(d => d.orderId == order.orderId));
                var pays = new weldetofoodorderpaymentServices().GetList().Where(p => p.orderId == order.orderId).OrderBy(p => p.paymentId).ToList();
                // Ordered by payment id: 4 is the stored-value part (50 paid of 50 taken) and 5
                // the cash part (27.44 paid of 100 taken).
                Assert.Equal(new[] { "4:50.00/50.00", "5:27.44/100.00" }, pays.Select(p => $"{p.paymentId}:{p.payAmount:0.00}/{p.takeAmount:0.00}"));

                // ClosePrinter ends the connection, so the recorder can report it closed before
                // its bytes are read.
                AppConstVars.printServices.ClosePrinter();
                Assert.True(printer.WaitForClosed(1, 5000));
                Assert.Contains("西湖醋鱼", Encoding.Default.GetString(printer.AllBytes));   // dish rows go out in Encoding.Default (README)

                // The same receipt and the take-away cancel slip (bill type 16) by 驱动打印: both dishes are rows, none taken for gifts.
                var till = AppConstVars.printServices.PrintSchemeInfo;
                // Changes only the scheme loaded in memory: 驱动打印, with bill type 16 added using
                // the same template. Nothing is written to the database.
                till.sendPrintWay = 2;
                till.printschemedetails.Add(new weldetoprintschemedetail { billtypeId = 16, selectedFlag = true, billtemplate = template });
                using (var printed = new PrintedFiles())
                {
                    AppConstVars.printServices.SetPrintSettlement(order);
                    AppConstVars.printServices.SetPrintCancelTakeOutOrder(order);
                    // Both printed files must hold the two dish rows, so none was taken for gifts.
                    Assert.Equal(2, printed.New().Select(File.ReadAllText).Count(t => t.Contains("[records] 2")));
                }
            }
            finally
            {
                printer.Dispose();
                IniFiles.IniWriteValue("SystemPara", "printscheme_id", fixtureScheme);
                ProcessUtil.GetPrintScheme();
                new weldetoprintschemedetailServices().DeleteById(detail.id);
                new weldetoprintschemeServices().DeleteById(scheme.id);
                new weldetoprintbilltemplateServices().DeleteById(template.id);
            }
        }

        private static MenuLine Line(VerticalAlignment place, params MenuItem[] items)
        {
            var line = new MenuLine { VerAlign = place };
            line.Items.AddRange(items);
            return line;
        }

        /// <summary>
        /// DataPropertyName names the order field printed in the column, such as FoodName or
        /// AllAmount.
        /// </summary>
        private static MenuItem Item(string text, string field, int weight) => new MenuItem { Text = text, DataPropertyName = field, Weight = weight };
    }
}
