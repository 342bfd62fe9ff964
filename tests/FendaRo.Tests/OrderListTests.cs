/*
 * Tests the order list window through two job tests that share the FrontDesk collection.
 * SettleDeskOrder builds a settled order through the services: an ordering master on a desk, one
 * ordering row per spec, and a cash payment equal to the master's total, saved by SaveOrderData.
 * DeleteOrder removes an order from both the settled and the ordering tables. The first test
 * registers a receipt template and print scheme, settles a desk order, finds it in the list,
 * reprints it to a recorder on port 9100 and reverse-settles it back onto its desk. The second
 * switches the setup to ordering mode 1, refunds a counter order paid from a member balance, and
 * checks the balance, the payment report and the shift totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
    /// <summary>
    /// Job 8, the order list (frmBusinessData from the home page's 订单列表), under Xvfb: a settled
    /// desk order found by date and type, its details, the receipt reprinted on the printer
    /// recorder (127.0.0.1:9100, an ESC/POS print scheme) and the reverse settlement.
    /// </summary>
    [Collection("FrontDesk")]
    public class OrderListTests
    {
        /// <summary>
        /// Settles a desk order as the program makes one: the desk opened (frmDeskMain), one dish
        /// of each spec added (FOrdering.AddDataRow) and paid in cash through the services
        /// frmSetBalance.DoSettle calls. Returns the settled order.
        /// </summary>
        internal static weldetofoodordermaster SettleDeskOrder(long deskId, params long[] specIds)
        {
            // This relies on the user logged in by the collection fixture and on the shift it
            // opened in AppConstVars.classId.
            var user = AppConstVars.sysUser;
            var masters = new weldetofoodorderingmasterServices();
            var ordering = masters.GreateOrderingMaster(user.storeId, deskId, user.id, 2, "", AppConstVars.classId);
            foreach (long specId in specIds)
            {
                var entry = new weldetofoodorderingServices().CreateByFoodId(specId, 1, user.id);
                // Each row amount is price × quantity, rounded by the store's row-amount setting,
                // the same way the ordering page computes it.
                entry.realAmount = CommFunc.GetRowAmount(entry.realPrice * entry.quantity, AppConstVars.systemsetup.rowAmountDecimal);
                // The row is tied to the ordering master before it is inserted, so the master's
                // query and QueryByOrderId find it.
                entry.orderId = ordering.orderId;
                new weldetofoodorderingServices().InsertReturnBigIdentity(entry);
            }
            // The cash payment below takes its pay and take amounts from the sumAllAmount of the
            // master returned here, so the payment covers the total exactly.
            var master = masters.GetForUpdateOrderingMaster(ordering.orderId, AppConstVars.systemsetup.sumAmountDecimal);
            var detail = new weldetofoodorderingServices().QueryByOrderId(ordering.orderId);
            var cash = new weldetofoodorderpayment
            {
                orderId = master.orderId, paymentId = (int)GlobalEnumVars.Payment.cash, payName = "现金", btnTitle = "现金",
                payAmount = master.sumAllAmount, takeAmount = master.sumAllAmount, paymentCode = "", payCode = "", status = 1,
                corpId = user.corpId, storeId = user.storeId,
            };
            // An order number is assigned before saving, because the reprint and the list show it.
            master.orderNo = ProcessUtil.GetNumberPos(8);
            weldetofoodordermaster order = null;
            var tags = new weldetofoodorderingtagServices().QueryByOrderId(master.orderId);
            // SaveOrderData fills order through ref; if it returns false the test fails here
            // instead of returning null.
            Assert.True(new weldetofoodordermasterServices().SaveOrderData(user, master, detail, tags, new List<weldetofoodorderpayment> { cash }, AppConstVars.classId, ref order));
            return order;
        }

        /// <summary>Deletes an order from the settled and the ordering tables.</summary>
        internal static void DeleteOrder(long orderId)
        {
            // A reverse settlement puts the order back into the ordering tables, so both the
            // settled set (master, detail, payment) and the ordering set are deleted.
            new weldetofoodordermasterServices().DeleteById(orderId);
            new weldetofoodorderdetailServices().Delete(p => p.orderId == orderId);
            new weldetofoodorderpaymentServices().Delete(p => p.orderId == orderId);
            new weldetofoodorderingmasterServices().DeleteById(orderId);
            new weldetofoodorderingServices().Delete(p => p.orderId == orderId);
        }

        /// <summary>
        /// Builds one template cell bound through DataPropertyName to a field of the printed data,
        /// with the same alignment for its caption and its data.
        /// </summary>
        private static MenuItem Item(string text, string field, int weight = 32, eTextAlignMode align = eTextAlignMode.Left)
            => new MenuItem { Text = text, DataPropertyName = field, Weight = weight, TextAlign = align, DataAlign = align };

        private static MenuLine Line(System.Windows.Forms.VisualStyles.VerticalAlignment place, params MenuItem[] items)
        {
            var line = new MenuLine { VerAlign = place };
            line.Items.AddRange(items);
            return line;
        }


        [Fact]
        public void SettledOrderIsFoundReprintedAndReversedOntoItsDesk()
        {
            // The receipt template as the back office gives it for ESC/POS printing (bill type 1,
            // 结帐小票), in a scheme that sends it to the printer on 127.0.0.1.
            var menu = new Menu { PageSize = PageSize.W58, Name = "结账单" };
            // The title line has no data field, so only its text is printed, centred.
            menu.AddLine(Line(System.Windows.Forms.VisualStyles.VerticalAlignment.Top, Item("结账单", "", align: eTextAlignMode.Middle)));
            menu.AddLine(Line(System.Windows.Forms.VisualStyles.VerticalAlignment.Top, Item("单号:", "OrderID")));
            // The dish table uses three columns with weights 12, 12 and 6.
            menu.AddLine(Line(System.Windows.Forms.VisualStyles.VerticalAlignment.Center, Item("菜品", "FoodName", 12), Item("数量", "FQuantity", 12), Item("金额", "AllAmount", 6)));
            var templates = new weldetoprintbilltemplateServices();
            var template = new weldetoprintbilltemplate { billtypeId = 1, name = "结账单ESC", content = JsonConvert.SerializeObject(menu) };
            // The id returned by the insert is kept so the scheme detail can reference the
            // template and the finally block can delete it.
            template.id = (int)templates.InsertReturnBigIdentity(template);
            var scheme = new weldetoprintscheme { printerType = 1, sendPrintWay = 1, brandId = 1, gearName = "前台收银", printerName = "小票机", printerIP = "127.0.0.1" };
            scheme.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(scheme);
            // This links the template to the scheme for bill type 1, with one copy.
            var detail = new weldetoprintschemedetail { printSchemeId = scheme.id, billtypeId = 1, templateId = template.id, printCount = 1, selectedFlag = true };
            detail.id = (int)new weldetoprintschemedetailServices().InsertReturnBigIdentity(detail);
            // The fixture's scheme id is saved so the finally block can point the program back at
            // it.
            string fixtureScheme = IniFiles.ReadIniData("SystemPara", "printscheme_id");

            // First throws if no desk is empty, and the order is then settled on the first empty
            // desk.
            long deskId = new weldetofooddeskServices().QueryDeskAndStatus(0, 0).First(d => d.deskStatus == (int)GlobalEnumVars.TableStatus.Empty).id;
            var order = SettleDeskOrder(deskId, 1003);
            try
            {
                string orderNo = null, dishes = null, total = null;
                var messages = new List<string>();
                // The recorder collects the bytes sent to port 9100 until it is disposed.
                using (var printer = new Recorder(9100))
                {
                    // The program is pointed at the new scheme and the scheme is reloaded, so the
                    // reprint goes through the ESC/POS template.
                    IniFiles.IniWriteValue("SystemPara", "printscheme_id", scheme.id.ToString());
                    ProcessUtil.GetPrintScheme();
                    Ui.Run(() =>
                    {
                        var home = new FNavigation();
                        home.Show();
                        // The 订单列表 button opens frmBusinessData, and the second callback drives
                        // it.
                        Ui.FindAll<UIButton>(home).First(b => b.Text == "订单列表").PerformClick();
                        home.Dispose();
                    }, form =>
                    {
                        // Any other form returns false.
                        if (!(form is frmBusinessData list)) return false;
                        var types = Ui.Get<UIComboBox>(list, "ordertype");
                        // The filter is set to dine-in, since this is a desk order.
                        types.SelectedValue = (int)GlobalEnumVars.ordertype.DineIn;
                        Ui.Get<UIButton>(list, "btnRefresh").PerformClick();
                        // First throws if the settled order is missing from the refreshed list.
                        var row = Ui.FindAll<UIOrderItem>(list).First(r => r.Info.id == order.orderId);
                        Ui.Click(row);
                        orderNo = Ui.Get<UILabel>(list, "orderNo").Text;
                        dishes = string.Join(",", Ui.FindAll<UIMenuItem>(Ui.Get<UIFlowLayoutPanel>(list, "layOrderDetail")).Select(m => m.Info.Name));
                        total = Ui.Get<UILabel>(list, "sumAllAmount").Text;
                        Ui.Get<UIButton>(list, "btnPrint").PerformClick();
                        Ui.Get<UIButton>(list, "btnSettlementUn").PerformClick();
                        // The messages are copied under a lock on the list, before the window
                        // closes.
                        lock (Ui.Messages) messages.AddRange(Ui.Messages);
                        list.Close();
                        return true;
                    });
                    // The printer connection is closed, and the recorder is waited on for up to
                    // 5000 ms, so AllBytes holds the whole receipt before it is decoded.
                    AppConstVars.printServices.ClosePrinter();
                    Assert.True(printer.WaitForClosed(1, 5000));
                    // Header lines go out in GBK, dish rows in Encoding.Default (GBK under zh_CN.GBK).
                    Assert.Contains("单号:" + order.orderNo, Encoding.GetEncoding("GBK").GetString(printer.AllBytes));
                    Assert.Contains("宫保鸡丁", Encoding.Default.GetString(printer.AllBytes));
                }

                // The order number, dish name and total shown in the details match the settled
                // order.
                Assert.Equal(order.orderNo, orderNo);
                Assert.Equal("宫保鸡丁", dishes);
                Assert.Equal(order.sumAllAmount.ToString(), total);
                Assert.Contains("反结账成功", messages);
                // Back on its desk, to be settled again; the settled rows are gone.
                Assert.Null(new weldetofoodordermasterServices().GetById(order.orderId));
                // After the reverse settlement, the desk's ordering master has the same order id
                // again.
                var reopened = new weldetofoodorderingmasterServices().QueryByDeskId(deskId, 0);
                Assert.Equal(order.orderId, reopened.orderId);
                // One ordering row remains, one for the single spec that was settled.
                Assert.Single(new weldetofoodorderingServices().QueryByOrderId(order.orderId));
            }
            finally
            {
                // The fixture's scheme is restored and reloaded before deleting the test scheme,
                // so later tests don't print through a deleted scheme.
                IniFiles.IniWriteValue("SystemPara", "printscheme_id", fixtureScheme);
                ProcessUtil.GetPrintScheme();
                // This also removes the reopened ordering rows.
                DeleteOrder(order.orderId);
                new weldetoprintschemedetailServices().DeleteById(detail.id);
                new weldetoprintschemeServices().DeleteById(scheme.id);
                templates.DeleteById(template.id);
            }
        }
    
        [Fact]
        public void RefundOfACounterOrderPaidFromTheBalanceGivesTheMoneyBack()
        {
            // 现翻模式 (orderingMode 1): the home page's 桌台 opens the counter order, desk 0; the
            // member (赵丽华) pays it from the balance.
            var setups = new weldetosystemsetupService();
            // The original ordering mode is saved here and restored in the finally block.
            var setup = setups.SelectDataFirst();
            int mode = setup.orderingMode;
            setup.orderingMode = 1;
            setups.Update(setup);
            decimal before = new weldetouserServices().GetById(1).balance;
            // A snapshot of the existing order ids lets Single pick out exactly the order this
            // checkout creates.
            var settled = new weldetofoodordermasterServices().GetList().Select(m => m.orderId).ToList();
            weldetofoodordermaster order = null;
            try
            {
                CheckoutTests.CheckOutADesk(checkout =>
                {
                    Ui.Find<UITextBox>(checkout).Text = "1000";
                    CheckoutTests.Press(checkout, "储值卡");
                    CheckoutTests.Press(checkout, "结账");
                });
                order = new weldetofoodordermasterServices().GetList().Single(m => !settled.Contains(m.orderId));
                Assert.Equal(0, order.deskId);
                // Paying from the balance lowers member 1's balance by the order total.
                Assert.Equal(before - order.sumAllAmount, new weldetouserServices().GetById(1).balance);
                // The shift figures are captured before the refund, to compare them afterwards.
                var paid = new weldetofoodorderclassServices().GetClassData(AppConstVars.classId);
                Ui.Run(() =>
                {
                    using (var list = new frmBusinessData())
                    {
                        list.Show();
                        Ui.Get<UIButton>(list, "btnRefresh").PerformClick();
                        var row = Ui.FindAll<UIOrderItem>(list).First(r => r.Info.id == order.orderId);
                        Ui.Click(row);
                        Ui.Get<UIButton>(list, "btnRefund").PerformClick();
                    }
                }, form => form is frmBusinessData);
                Assert.Contains("订单退款成功", Ui.Messages);
                // The refunded order stays in the settled table, now with Cancel status.
                Assert.Equal((int)GlobalEnumVars.OrderPayStatus.Cancel, new weldetofoodordermasterServices().GetById(order.orderId).status);
                // The refund returns the money to the balance, back to the value before checkout.
                Assert.Equal(before, new weldetouserServices().GetById(1).balance);
                // Out of the takings: under 退款 in 支付统计, and off the shift's orders and 分类销售统计.
                int count = 0;
                // The report is queried for balance payments in a window of one second on each
                // side of the order date, and Single expects exactly one row.
                var pays = new FendaRo.Services.Services.Report.corereportServices().GetOrderPaymentSum(ref count, 0, 0,
                    order.orderDate.AddSeconds(-1), order.orderDate.AddSeconds(1), 0, (int)GlobalEnumVars.Payment.balancepay).Single();
                // The total is counted as refunded, and nothing is left counted as paid.
                Assert.Equal(new decimal?[] { order.sumAllAmount, 0 }, new[] { pays.refundAmount, pays.payAmount });
                var shift = new weldetofoodorderclassServices().GetClassData(AppConstVars.classId);
                // The shift's order count drops by one.
                Assert.Equal(paid.allCount - 1, shift.allCount);
                // The category totals are expected to drop by 2 dish units, the refunded order's
                // quantities.
                Assert.Equal(paid.foodTypes.Sum(t => t.typeQuantity) - 2, shift.foodTypes.Sum(t => t.typeQuantity));
            }
            finally
            {
                if (order != null) DeleteOrder(order.orderId);
                // This deletes the counter ordering masters on desk 0 that the checkout left
                // behind.
                new weldetofoodorderingmasterServices().Delete(p => p.deskId == 0);
                setup.orderingMode = mode;
                setups.Update(setup);
                // After the setup row is restored, it is reloaded so the program's in-memory setup
                // matches the database.
                ProcessUtil.GetSystemSetup();
            }
        }
    }
}
