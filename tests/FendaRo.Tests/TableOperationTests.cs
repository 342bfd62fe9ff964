/*
 * Holds helpers that other front desk tests reuse: opening a desk from the map, answering the
 * number prompt and finding the drop-down just shown. It also holds two tests that drive the
 * ordering page's 桌台操作 and 更多操作 drop-downs. Each test opens a free desk in Ui.Run and answers the
 * dialogs in the order they appear. It checks the stored order masters, lines and print tasks
 * after the run, then deletes what it made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// Job 5, the table operations of the ordering page (FOrdering): 桌台操作 (UIDeskOperate) and
    /// 更多操作 (UIMoreOperate), under Xvfb.
    /// </summary>
    [Collection("FrontDesk")]
    public class TableOperationTests
    {
        /// <summary>The item of the drop-down just shown.</summary>
        internal static T DropDown<T>() where T : UIDropDownItem
        {
            // Mono keeps the drop-downs it has already hidden, so only visible ones are used. The
            // control hosted in each one's first item is taken, and the last match of type T
            // stands for the drop-down just shown.
            return Ui.DropDowns().OfType<UIDropDown>().Where(d => d.Visible)
                .Select(d => ((ToolStripControlHost)d.Items[0]).Control).OfType<T>().Last();
        }

        /// <summary>Opens the desk through the table map (tile click, guest count) and gives its order page.</summary>
        internal static FOrdering OpenDesk(long deskId)
        {
            Program.frmMainWin.ShowTables();
            var tile = Ui.FindAll<UITableItem>(Program.frmDesks).First(t => (long)t.Tag == deskId);
            // The click opens the guest-count prompt, which the caller's answer callback must
            // handle.
            Ui.Click(tile);
            // Lets the messages queued by the click run before Program.frmOrdering is read.
            Application.DoEvents();
            return Program.frmOrdering;
        }

        /// <summary>
        /// Returns false for any other form, so answer callbacks can chain it with further checks.
        /// </summary>
        internal static bool AnswerNumber(Form form, string number)
        {
            if (!(form is frmInputNumber input)) return false;
            input.txtNumber.Text = number;
            input.DoOK();
            return true;
        }

        [Fact]
        public void GuestsTransferShareAndCancelFromTheDeskOperations()
        {
            // Needs at least two free desks: the first is opened, the second is the transfer
            // target.
            var desks = new weldetofooddeskServices().QueryDeskAndStatus(0, 0, "", 0).Where(d => d.deskStatus == (int)GlobalEnumVars.TableStatus.Empty).ToList();
            long from = desks[0].id, to = desks[1].id;
            // Each answer is used once, in order. A form that the head of the queue rejects fails
            // the run, and after the queue empties only the main window is accepted.
            var answers = new Queue<Func<Form, bool>>(new Func<Form, bool>[]
            {
                f => AnswerNumber(f, "2"),                 // opening the desk
                f => AnswerNumber(f, "5"),                 // 修改 guest count
                f =>                                        // 转台: pick the free desk, OK
                {
                    if (!(f is frmDeskOperate op)) return false;
                    var tile = Ui.FindAll<UITableItem>(op).First(t => Convert.ToInt64(t.Tag) == to);
                    Ui.Call(op, "Item_TableClick", tile, EventArgs.Empty);
                    Ui.Call(op, "btnTableOpt_Click");
                    return true;
                },
                f =>                                        // 拼台: 3 guests at the new desk
                {
                    if (!(f is frmDeskOpen open)) return false;
                    Ui.Find<UITextBox>(open).Text = "3";
                    open.AcceptButton.PerformClick();
                    return true;
                },
            });
            string caption = null;
            Ui.Run(() =>
            {
                FrontDesk.ShowMainWindow();
                var page = OpenDesk(from);
                // All three buttons go through the same handler, btnDeskSpell_Click, with the
                // button as sender. The drop-down is reopened before each one.
                foreach (var button in new[] { "btnEditPerson", "btnDeskTransfer", "btnDeskSpell" })
                {
                    Ui.Call(page, "btnTableOpt_Click");
                    Ui.Call(DropDown<UIDeskOperate>(), "btnDeskSpell_Click", Ui.Get<UISymbolButton>(DropDown<UIDeskOperate>(), button), EventArgs.Empty);
                }
                // Read before the cancel; after the transfer it must carry the target desk's name.
                caption = Ui.Get<UILabel>(page, "lblDeskName").Text;
                Ui.Call(page, "btnTableOpt_Click");
                var menu = DropDown<UIDeskOperate>();
                // After the cancel, the target desk keeps exactly one order with 5 guests, and the
                // first desk holds no order and is free.
                Ui.Call(menu, "btnDeskSpell_Click", Ui.Get<UISymbolButton>(menu, "btnDeskCancel"), EventArgs.Empty);
                FrontDesk.CloseMainWindow();
            }, form => form is FMainWin || answers.Count > 0 && answers.Dequeue()(form));

            var masters = new weldetofoodorderingmasterServices();
            Assert.Empty(masters.QueryListByDeskId(from));
            var moved = Assert.Single(masters.QueryListByDeskId(to));
            Assert.Equal(5, moved.person);
            Assert.Equal((int)GlobalEnumVars.TableStatus.Empty, new weldetofooddeskServices().QueryDeskStatusById(from).deskStatus);
            Assert.NotEqual((int)GlobalEnumVars.TableStatus.Empty, new weldetofooddeskServices().QueryDeskStatusById(to).deskStatus);
            Assert.Contains(Ui.Messages, m => m.Contains("取消桌台开台"));
            Assert.Contains(desks[1].name, caption);
            // Removes the moved order so the target desk is free for later tests.
            masters.DeleteById(moved.orderId);
        }

        private static void Select(FOrdering page, long foodId)
        {
            // Finds the first line of the food on the open order, skipping lines with dataType -1,
            // which is the value the refunded line carries in the test below.
            var row = new weldetofoodorderingServices().QueryByOrderId(Ui.Get<weldetofoodorderingmaster>(page, "orderingMaster").orderId).First(r => r.foodId == foodId && r.dataType != -1);
            var item = Ui.Find<UIMenuItem>(page, "uiMenuItem_" + row.id);
            Ui.Call(page, "MenuItem_Click", item, EventArgs.Empty);
        }

        private static void More(FOrdering page, string button)
        {
            // Opens 更多操作, then calls the handler named after the button, with the button as
            // sender.
            Ui.Call(page, "btnMore_Click");
            var menu = DropDown<UIMoreOperate>();
            // The handler is found as button + "_Click", so the button's field name and handler
            // name must match.
            Ui.Call(menu, button + "_Click", Ui.Get<UISymbolButton>(menu, button), EventArgs.Empty);
        }

        [Fact]
        public void MoreOperationsHoldServeSkipPrintRefundAndCancelTheOrder()
        {
            var desk = new weldetofooddeskServices().QueryDeskAndStatus(0, 0, "", 0).First(d => d.deskStatus == (int)GlobalEnumVars.TableStatus.Empty);
            var lines = new weldetofoodorderingServices();
            // A kitchen station for 宫保鸡丁 (the back office sends none): its kitchen ticket (billtype 4).
            var station = new weldetoprintscheme { printerType = 1, sendPrintWay = 1, gearName = "热菜档口", printerName = "厨房打印机", region = "厨房", printerIP = "127.0.0.1" };
            // A print station with bill type 4, linked to food 103, so placing or reprinting 103
            // writes print task rows that can be found by printSchemeId.
            station.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(station);
            int detailId = (int)new weldetoprintschemedetailServices().InsertReturnBigIdentity(new weldetoprintschemedetail { printSchemeId = station.id, billtypeId = 4, selectedFlag = true });
            long linkId = new weldetofoodprintschemeServices().InsertReturnBigIdentity(new weldetofoodprintscheme { foodId = 103, printSchemeId = station.id });
            long orderId = 0;
            int cancelled = -1;
            bool authorised = false;
            Ui.Run(() =>
            {
                FrontDesk.ShowMainWindow();
                var page = OpenDesk(desk.id);
                orderId = Ui.Get<weldetofoodorderingmaster>(page, "orderingMaster").orderId;
                // Food 109 is added but not placed, so 整单取消 removes it and the order is left with
                // 0 lines.
                page.AddDataRow(109, 1);
                More(page, "btnCancelALl");                       // 整单取消 while nothing is placed
                cancelled = lines.QueryByOrderId(orderId).Count;
                page.AddDataRow(103, 1);
                page.AddDataRow(106, 1);
                // 106 is marked 免打 before placing, so its line ends with unPrint true.
                Select(page, 106);
                More(page, "btnSendUnprint");                     // 免打厨房单
                Ui.Call(page, "btnOrderingCheck_Click", Ui.Get<UISymbolButton>(page, "btnOrderingCheck"), EventArgs.Empty);
                Select(page, 103);
                // Gives a second kitchen ticket of 103, titled "(补)", beside the first one from
                // placing.
                More(page, "btnPrintMore");                       // 补打厨房单
                More(page, "btnCallFood");                        // 叫起
                More(page, "btnCallCloseAll");                    // 整单起菜
                Select(page, 106);
                More(page, "btnPresentFood");                     // 划菜
                Select(page, 103);
                // User 2's role lacks 退菜, so the refund asks for authorisation through
                // frmGetUserRole; the current user's role is restored right after.
                AppConstVars.sysUserRole = ProcessUtil.GetUserRolePos(2);   // shouyin01, whose role (收银员) has no 退菜
                Ui.Call(page, "btnRefund_Click");                    // 退菜: authorised by admin
                AppConstVars.sysUserRole = ProcessUtil.GetUserRolePos(AppConstVars.sysUser.id);
                // Now that lines are placed, 整单取消 is refused with 已下单，不能取消.
                More(page, "btnCancelALl");                       // 整单取消, refused now
                FrontDesk.CloseMainWindow();
            }, form =>
            {
                if (form is FMainWin) return true;
                if (AnswerNumber(form, "2")) return true;
                // Signs in as admin in the authorisation form and records that it was shown.
                if (form is frmGetUserRole)
                {
                    authorised = true;
                    Ui.Get<UITextBox>(form, "txtName").Text = "admin";
                    Ui.Get<UITextBox>(form, "txtPassword").Text = "123456";
                    Ui.Call(form, "DoOK");
                    return true;
                }
                // The refund and reprint dialogs are confirmed with their accept button; any other
                // form fails the run.
                if (!(form is frmFoodRefund) && !(form is frmFoodKcPrint)) return false;
                form.AcceptButton.PerformClick();
                return true;
            });

            Assert.Equal(0, cancelled);
            var rows = lines.QueryByOrderId(orderId);
            var dish = rows.Single(r => r.foodId == 103);
            var rice = rows.Single(r => r.foodId == 106);
            Assert.Equal(1, dish.itemStatus);
            Assert.Equal((int)GlobalEnumVars.CallType.SendDishes, dish.callType);
            Assert.Equal(-1, dish.dataType);
            Assert.True(rice.unPrint == true);
            Assert.Equal((int)GlobalEnumVars.CallType.CheckSend, rice.callType);
            Assert.Contains(Ui.Messages, m => m.Contains("已下单，不能取消"));
            Assert.True(authorised);
            var tasks = new weldetoprinttaskdetailServices();
            var tickets = tasks.GetList(t => t.printSchemeId == station.id);
            Assert.Contains(tickets, t => t.foodId == 103 && t.billtypeId == 4 && t.billTitle != "(补)");
            Assert.Contains(tickets, t => t.foodId == 103 && t.billtypeId == 4 && t.billTitle == "(补)");
            // Cleanup goes from dependents to owners: tasks, food link, scheme detail, scheme,
            // then the order's lines and master.
            tasks.Delete(t => t.printSchemeId == station.id);
            new weldetofoodprintschemeServices().DeleteById(linkId);
            new weldetoprintschemedetailServices().DeleteById(detailId);
            new weldetoprintschemeServices().DeleteById(station.id);
            lines.Delete(p => p.orderId == orderId);
            new weldetofoodorderingmasterServices().DeleteById(orderId);
        }
}
}
