/*
 * Runs the order services directly against the database with a store of its own, T. xUnit builds a
 * new instance for each test, so the constructor seeds the rows and Dispose removes them around
 * every test. The constructor calls Dispose first to clear anything left behind. OpenDeskWithDish
 * opens the desk and adds the dish, Lines reads the open order's lines in row order, and Settle
 * passes the open master and those lines to SaveOrderData. The tests then check how opening,
 * placing, settling and reporting change the order tables. The seeded prices and costs are what
 * the expected totals are derived from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model;
using FendaRo.Services;
using FendaRo.Services.Services.Report;
using Newtonsoft.Json;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// The order jobs through the 001 services, as the front desk calls them: open a desk order,
    /// place it (kitchen print tasks), settle it, and read the shift and the reports. The test
    /// store T holds a desk whose default dish is bound per person, one dish with a kitchen
    /// print scheme, a cashier, a shift and a payment method; all of it is removed afterwards.
    /// </summary>
    public class ServicesTests : IClassFixture<Database>, IDisposable
    {
        /// <summary>
        /// Fixed ids let Dispose find every seeded row by id, by storeId T or by the print scheme.
        /// </summary>
        private const int T = 9031, User = 90311, Scheme = 90312, Payment = 931;
        private const long Desk = 90313, Food = 90314, Spec = 90315, Tea = 90316, TeaSpec = 90317, Shift = 90318;
        /// <summary>
        /// The same user record is inserted as the cashier and passed to SaveOrderData when
        /// settling.
        /// </summary>
        private readonly sysuser cashier = new sysuser { id = User, storeId = T, corpId = T, userName = "cashier", nickName = "小王", phone = "" };

        public ServicesTests(Database db)
        {
            // Clears rows a broken earlier run may have left, so the inserts with fixed ids below
            // do not collide.
            Dispose();
            new sysuserServices().Insert(cashier);
            // The desk's default dish is the tea spec with withPerson 1 and quantity 1. Opening
            // for 2 persons therefore gives 2 tea lines' worth: quantity 2, as asserted later.
            new weldetofooddeskServices().Insert(new weldetofooddesk { id = Desk, storeId = T, name = "A1", number = "A1", deskStatus = 1,
                foods = JsonConvert.SerializeObject(new[] { new DeskFoodsDto { foodSpecId = TeaSpec, withPerson = 1, quantity = 1 } }) });
            new weldetofoodServices().InsertRange(new List<weldetofood>
            {
                new weldetofood { id = Food, storeId = T, name = "宫保鸡丁", number = "F1", byName = "", sellStatus = "", type = 1, foodSpecId = Spec },
                new weldetofood { id = Tea, storeId = T, name = "茶位", number = "F2", byName = "", sellStatus = "", type = 1, foodSpecId = TeaSpec },
            });
            // Prices give the expected totals: 2 × 28 + 2 × 2 = 60. Cost prices give 2 × 10 + 2 ×
            // 0 = 20 for the settled details.
            new weldetofoodspecServices().InsertRange(new List<weldetofoodspec>
            {
                new weldetofoodspec { id = Spec, storeId = T, foodId = Food, specName = "大份", posPrice = 28, purPrice = 10 },
                new weldetofoodspec { id = TeaSpec, storeId = T, foodId = Tea, specName = "位", posPrice = 2, purPrice = 0 },
            });
            // Only the dish, not the tea, is bound to the print scheme, and the scheme's one
            // detail uses bill type 4. Placing the order should therefore write a single kitchen
            // task for 宫保鸡丁.
            new weldetofoodprintschemeServices().Insert(new weldetofoodprintscheme { foodId = Food, foodSpecId = Spec, printSchemeId = Scheme });
            new weldetoprintschemedetailServices().Insert(new weldetoprintschemedetail { printSchemeId = Scheme, billtypeId = 4, templateId = 1, printCount = 1, selectedFlag = true });
            // The shift began an hour ago, so orders settled now fall inside it.
            new weldetofoodorderclassServices().Insert(new weldetofoodorderclass { id = Shift, storeId = T, classNumber = "C9031", sysUserId = User, starDate = DateTime.Now.AddHours(-1), createTime = DateTime.Now });
            // Its name 测试现金 is what the shift and payment reports are expected to show.
            new weldetopaymentsService().Insert(new weldetopayments { id = Payment, storeId = T, code = "cash931", name = "测试现金", isEnable = true });
        }

        public void Dispose()
        {
            // Order ids are collected before the masters are deleted, because detail and payment
            // rows are found only by orderId.
            var orders = new weldetofoodordermasterServices().GetList(p => p.storeId == T).Select(p => p.orderId).ToList();
            // The same holds for open orders: their lines are deleted by orderId before the open
            // masters.
            var open = new weldetofoodorderingmasterServices().GetList(p => p.storeId == T).Select(p => p.orderId).ToList();
            new weldetofoodorderingServices().Delete(p => open.Contains(p.orderId));
            new weldetofoodorderingmasterServices().Delete(p => p.storeId == T);
            new weldetofoodorderdetailServices().Delete(p => orders.Contains(p.orderId));
            new weldetofoodorderpaymentServices().Delete(p => orders.Contains(p.orderId));
            new weldetofoodordermasterServices().Delete(p => p.storeId == T);
            new weldetoprinttaskdetailServices().Delete(p => p.printSchemeId == Scheme);
            new weldetouserbalanceServices().Delete(p => p.storeId == T);
            new weldetofooddesktagServices().Delete(p => p.deskId == Desk);
            new sysuserServices().Delete(p => p.id == User);
            new weldetofooddeskServices().Delete(p => p.id == Desk);
            new weldetofoodServices().Delete(p => p.storeId == T);
            new weldetofoodspecServices().Delete(p => p.storeId == T);
            new weldetofoodprintschemeServices().Delete(p => p.printSchemeId == Scheme);
            new weldetoprintschemedetailServices().Delete(p => p.printSchemeId == Scheme);
            new weldetofoodorderclassServices().Delete(p => p.id == Shift);
            new weldetopaymentsService().Delete(p => p.id == Payment);
        }

        /// <summary>Opens the desk for two persons and adds two portions of the dish, as FOrdering does.</summary>
        private weldetofoodorderingmaster OpenDeskWithDish()
        {
            var masters = new weldetofoodorderingmasterServices();
            // Opens the desk for 2 persons under the seeded shift. This also adds the per-person
            // tea line.
            var master = masters.GreateOrderingMaster(T, Desk, User, 2, "", Shift);
            // Builds a line for 2 portions of the dish spec, then attaches it to the open order
            // before inserting it.
            var line = new weldetofoodorderingServices().CreateByFoodId(Spec, 2, User);
            line.orderId = master.orderId;
            new weldetofoodorderingServices().InsertReturnBigIdentity(line);
            // Reads the master back so its totals include both lines.
            return masters.GetForUpdateOrderingMaster(master.orderId, 3);
        }

        private List<weldetofoodordering> Lines(long orderId)
        {
            // Sorted by rowId, so the tea line bound on opening (row 1) comes before the dish (row
            // 2).
            return new weldetofoodorderingServices().GetList(p => p.orderId == orderId).OrderBy(p => p.rowId).ToList();
        }

        /// <summary>Settles the open order with one payment of its whole amount; returns the saved order.</summary>
        private weldetofoodordermaster Settle(weldetofoodorderingmaster master, weldetouserbalance balance = null)
        {
            // A single payment whose amount taken equals the bill, so no change is due.
            var payments = new List<weldetofoodorderpayment>
            {
                new weldetofoodorderpayment { orderId = master.orderId, paymentId = Payment, payAmount = master.sumAllAmount, takeAmount = master.sumAllAmount, storeId = T, corpId = T }
            };
            weldetofoodordermaster order = null;
            // SaveOrderData must return true; the saved order comes back through the ref
            // parameter.
            Assert.True(new weldetofoodordermasterServices().SaveOrderData(cashier, master, Lines(master.orderId), new List<weldetofoodorderingtag>(), payments, Shift, ref order, balance));
            return order;
        }

        [Fact]
        public void DishQueriesFindNoneForNoIdsAndAllWithoutPaging()
        {
            var foods = new weldetofoodServices();
            // An empty id list must give an empty result.
            Assert.Empty(foods.QueryByIdsAsync(new List<long>()));

            int count = 0;
            // With zeros for the page arguments, both dishes of store T are returned.
            var all = foods.QueryPageAsync(ref count, null, null, 0, "", 0, 0, 0, new weldetostore { id = T, corpId = T });
            Assert.Equal(new[] { "宫保鸡丁", "茶位" }, all.Select(f => f.name).OrderBy(n => n));
        }

        [Fact]
        public void OpeningADeskBindsItsDefaultDishPerPersonAndTotalsTheLines()
        {
            var master = OpenDeskWithDish();

            var lines = Lines(master.orderId);
            // Tuples compare name, quantity and row id at once: tea 2 at row 1, dish 2 at row 2.
            Assert.Equal(new[] { ("茶位", 2m, 1), ("宫保鸡丁", 2m, 2) }, lines.Select(l => (l.name, l.quantity, l.rowId)));
            // 4 portions in all (2 + 2) and 60 in money (2 × 2 + 2 × 28), with no discount between
            // sumAmount and sumAllAmount.
            Assert.Equal((4, 60m, 60m), (master.sumQuantity, master.sumAmount, master.sumAllAmount));
            // Looking the desk up by desk, user, shift and store finds the same open order.
            Assert.Equal(master.orderId, new weldetofoodorderingmasterServices().GetOrderingMaster(Desk, User, Shift, T).orderId);
        }

        [Fact]
        public void PlacingTheOrderWritesKitchenTasksForTheDishesOfAScheme()
        {
            var master = OpenDeskWithDish();
            var printed = new List<weldetoprinttaskdetail>();

            // Placing the order fills printed and marks the lines.
            Assert.True(new weldetofoodorderingServices().SetOrderingCheck(master, ref printed));

            var tasks = new weldetoprinttaskdetailServices().GetList(p => p.printSchemeId == Scheme);
            // Single() shows that the tea, having no scheme, wrote no task.
            Assert.Equal(("宫保鸡丁", 2m, 4, "A1", "点 菜 单"), tasks.Select(t => (t.name, t.quantity, t.billtypeId, t.deskName, t.billTitle)).Single());
            Assert.All(Lines(master.orderId), l => Assert.Equal(1, l.itemStatus));
            // printed holds 2 entries while the scheme's task table holds one row.
            Assert.Equal(2, printed.Count);
        }

        [Fact]
        public void SettlingMovesTheOrderIntoTheOrderTablesWithItsPaymentsAndBalance()
        {
            var master = OpenDeskWithDish();
            // Id 9031 × 10 + 1 = 90311 keeps the balance row inside the store's range; Dispose
            // removes it by storeId.
            var balance = new weldetouserbalance { id = T * 10L + 1, userId = 1, storeId = T, corpId = T, money = -60, type = 4, createTime = DateTime.Now, paymentTime = DateTime.Now };
            var dish = Lines(master.orderId).Single(l => l.name == "宫保鸡丁");
            // A taste on the dish line, keyed by that line's id in the open order.
            new weldetofoodorderingtaskServices().Insert(new weldetofoodorderingtask { orderId = master.orderId, detailId = dish.id, tastId = 1, quantity = 1 });

            var order = Settle(master, balance);

            var saved = new weldetofoodordermasterServices().GetSingle(p => p.orderId == master.orderId);
            // The saved master is paid (payStatus 1), carries the full 60, and is tied to the
            // seeded shift and cashier.
            Assert.Equal((1, 1, 60m, Shift, User), (saved.payStatus, saved.status, saved.sumAllAmount, saved.classId, saved.sysUserId));
            var details = new weldetofoodorderdetailServices().GetList(p => p.orderId == master.orderId);
            Assert.Equal(2, details.Count);
            // 20 = 2 portions × cost 10 of the dish, plus 0 for the tea.
            Assert.Equal(20m, details.Sum(d => d.costAmount));
            var task = new weldetofoodordertaskServices().GetList(p => p.orderId == master.orderId).Single();
            Assert.Equal(details.Single(d => d.name == "宫保鸡丁").id, task.detailId.Value);   // the taste follows its line to the line's new id
            Assert.Equal(60m, new weldetofoodorderpaymentServices().GetList(p => p.orderId == master.orderId).Sum(p => p.payAmount));
            Assert.Equal(-60m, new weldetouserbalanceServices().GetById(balance.id).money);
            // Settling empties the open tables: the lines and the open master are gone.
            Assert.Empty(Lines(master.orderId));
            Assert.Null(new weldetofoodorderingmasterServices().GetSingle(p => p.orderId == master.orderId));
            Assert.Equal(saved.orderId, order.orderId);
        }

        [Fact]
        public void TheShiftAndThePaymentReportCountTheSettledOrder()
        {
            // One order settled at 60, then a second order opened without the default dish and
            // left open.
            Settle(OpenDeskWithDish());
            var stillOpen = new weldetofoodorderingmasterServices().GreateOrderingMaster(T, Desk, User, 1, "", Shift, isBindFoods: false);

            var shift = new weldetofoodorderclassServices().GetClassData(Shift);
            // allCount and sumAllAmount cover only the settled order. settlementUn is 1 while the
            // second order stays open.
            Assert.Equal(("C9031", 1m, 60m, 1), (shift.classNumber, shift.allCount, shift.sumAllAmount, shift.settlementUn));
            Assert.Equal(("测试现金", 60m, 1), shift.payments.Select(p => (p.payName, p.posAmount, p.payCount)).Single());

            int count = 0;
            // From midnight to a minute ahead, first page of 20, filtered to the seeded payment.
            var sum = new corereportServices().GetOrderPaymentSum(ref count, 1, 20, DateTime.Today, DateTime.Now.AddMinutes(1), 0, Payment);
            Assert.Equal(("测试现金", 60m, 1), sum.Select(p => (p.payName, p.payAmount, p.count)).Single());
            Assert.NotNull(stillOpen);
        }
    }
}
