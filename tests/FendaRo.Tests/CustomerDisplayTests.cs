/*
 * Drives the front desk's main window with the customer display switched on in the ini. It adds
 * one dish to a counter order, raises its quantity, and checks that the display's grid and total
 * follow each step and match the order's own sum. It then logs a member in, settles the order in
 * cash, and checks that the display greets the member and then goes back to its default greeting.
 * Values are gathered inside the UI run and asserted only after the finally block has restored the
 * flag, deleted the order and cleared the Program form references.
 */
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>Job 12, the customer display (frmCustomerDisplay, [CustShow] ShowFlag=1), under Xvfb.</summary>
    [Collection("FrontDesk")]
    public class CustomerDisplayTests
    {
        [Fact]
        public void TheDisplayFollowsTheDishesAndQuantitiesOfTheOrderingPage()
        {
            // ShowFlag=1 has to be written before ShowMainWindow, because Program.frmCustShow is
            // expected to exist as soon as the main window opens.
            IniFiles.IniWriteValue("CustShow", "ShowFlag", "1");
            IniFiles.IniWriteValue("CustShow", "FormWidth", "800");
            IniFiles.IniWriteValue("CustShow", "FormHeight", "600");
            // These hold results until after the finally block, so cleanup runs before any
            // assertion can throw.
            string[] firstRow = null, secondRow = null;
            string firstSum = null, secondSum = null, orderSum = null, memberGreeting = null, afterCheckout = null;
            // If the run fails before the order id is read, this stays 0 and the cleanup delete
            // targets orderId 0.
            long orderId = 0;
            try
            {
                // The second callback is handed the forms that open during the run: it answers the
                // member login and the checkout dialog, and accepts only the main window and the
                // display.
                Ui.Run(() =>
                {
                    FrontDesk.ShowMainWindow();
                    Assert.NotNull(Program.frmCustShow);
                    var grid = Ui.Find<DataGridView>(Program.frmCustShow, "gridPos");
                    var sum = Ui.Find<Label>(Program.frmCustShow, "lblDataSum");
                    // Each row becomes "name quantity" from the formatted cells, so a quantity of
                    // one shows as "1.000".
                    string[] Row() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["name"].FormattedValue + " " + r.Cells["quantity"].FormattedValue).ToArray();

                    // A counter order (no desk), as the fast-food mode opens it.
                    Program.frmMainWin.ShowOrdering(0);
                    // A dish tile's click (Item_Click) adds its dish: 宫保鸡丁, one spec at 38.
                    Program.frmOrdering.AddDataRow(103, 1);
                    firstRow = Row();
                    firstSum = sum.Text;
                    // The + key beside the line (btnCutQty raises the quantity).
                    Ui.Click(Ui.Find<Sunny.UI.UISymbolButton>(Program.frmOrdering, "btnCutQty"));
                    secondRow = Row();
                    secondSum = sum.Text;
                    // The "#0.0#" format renders 76 as "76.0", the same form as the display label,
                    // so the label can be compared with the order's sum.
                    orderSum = Program.frmOrdering.orderingMaster.sumAllAmount.ToString("#0.0#");
                    orderId = Program.frmOrdering.orderingMaster.orderId;
                    // A member logged in, then the order paid in cash: the next guest is not greeted as him.
                    var greeting = Ui.Find<Label>(Program.frmCustShow, "lbl_MemberName");
                    Ui.Call(Program.frmOrdering, "btnGetMember_Click");
                    memberGreeting = greeting.Text;
                    // The checkout button's caption is "结 帐" with a space; pressing it opens
                    // frmSetBalance, which the callback below pays in cash.
                    CheckoutTests.Press(Program.frmOrdering, "结 帐");
                    afterCheckout = greeting.Text;
                    FrontDesk.CloseMainWindow();
                }, form =>
                {
                    // The member login dialog is filled through Home.Member, and its result is
                    // returned.
                    if (form is FrmUserGetInfo login) return Home.Member(login, "13900002222");
                    if (form is frmSetBalance checkout) { CheckoutTests.Press(checkout, "现金"); CheckoutTests.Press(checkout, "结账"); return true; }
                    return form is FMainWin || form is frmCustomerDisplay;
                });
            }
            finally
            {
                // The flag is reset so later tests in the collection don't open the display.
                IniFiles.IniWriteValue("CustShow", "ShowFlag", "0");
                new Repository<weldetofoodordering>().Delete(o => o.orderId == orderId);
                // Cleared so the next ShowMainWindow builds new pages rather than reusing disposed
                // ones.
                Program.frmDesks = null;
                Program.frmOrdering = null;
                Program.frmCustShow = null;
            }
            Assert.Equal(new[] { "宫保鸡丁 1.000" }, firstRow);
            Assert.Equal("38.0", firstSum);
            Assert.Equal(new[] { "宫保鸡丁 2.000" }, secondRow);
            // 38 × 2 = 76, shown as "76.0".
            Assert.Equal("76.0", secondSum);
            Assert.Equal(orderSum, secondSum);
            Assert.Equal("您好!孙明", memberGreeting);
            // After checkout the greeting falls back to the default text rather than keeping the
            // member's name.
            Assert.Equal("您好!欢迎光临.", afterCheckout);
        }
    }
}
