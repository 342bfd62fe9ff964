/*
 * Runs one sold-out cycle through the front desk windows inside Ui.Run. First the list window sets
 * stock for foods 103 and 106, then a login pulls the back office's sold-out rows. The ordering
 * page then shows and enforces those rows, and finally the list clears them. Ui.Run hands each new
 * top window to the answer callback only once, so the onList delegate is swapped before each
 * OpenList call, and the same list form type does different work each time. Values are captured in
 * locals inside the run and asserted only after it returns; then the order left on the desk is
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Model;
using FendaRo.Services;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>
    /// Job 10, the sold-out list (沽清列表 on the home page, frmFoodSoldoutList and
    /// frmFoodSoldoutEdit) and its effect on the ordering page's dish tiles, under Xvfb.
    /// </summary>
    [Collection("FrontDesk")]
    public class SoldOutTests
    {
        /// <summary>
        /// Shared through the "FrontDesk" collection; BackOffice gives the test the back office's
        /// URL and data folder.
        /// </summary>
        private readonly FrontDesk desk;

        public SoldOutTests(FrontDesk desk) { this.desk = desk; }

        /// <summary>
        /// Dish tiles carry their food id as a string in Tag; First throws when no tile for the id
        /// is shown.
        /// </summary>
        private static UIDishItem Tile(Control parent, long foodId) => Ui.FindAll<UIDishItem>(parent).First(t => (string)t.Tag == foodId.ToString());


        /// <summary>The home page's 沽清列表 button.</summary>
        private static void OpenList() => Ui.Click(Ui.FindAll<UIButton>(Program.frmMainWin).First(b => b.Text == "沽清列表"));

        private JArray BackOfficeRows()
        {
            // The back office's private field "dir" is read so the assertions see what the back
            // office stored, not the front desk's own table.
            string dir = Ui.Get<string>(desk.BackOffice, "dir");
            return JArray.Parse(File.ReadAllText(Path.Combine(dir, "data", "weldetofoodsoldout.json")));
        }

        /// <summary>The back office's sold-out row of 宫保鸡丁 (spec 1003).</summary>
        private JToken BackOfficeRow() => BackOfficeRows().Single(r => (long)r["foodSpecId"] == 1003);

        [Fact]
        public void SoldOutSetInTheListIsSeenWhenOrderingAndCleared()
        {
            // The front desk's local sold-out table; its rows are compared after the login pull
            // and after each clear.
            var soldouts = new weldetofoodsoldoutServices();
            // Takes the first desk whose status is Empty; First throws if no desk is free.
            var emptyDesk = new weldetofooddeskServices().QueryDeskAndStatus(0, 0, "", 0).First(d => d.deskStatus == (int)FendaRo.Library.GlobalEnumVars.TableStatus.Empty);
            string listLabel = null, dishLabel = null, riceLabel = null, afterLabel = null;
            bool riceDisabled = false, backEnabled = false;
            int afterOne = -1, restored = -1;
            long[] pulled = null;
            decimal listSet = -1, leftPlaced = -1;
            System.Collections.Generic.List<FendaRo.Model.weldetofoodordering> placed = null;
            // Answers for frmFoodSoldoutEdit in order: 2 for the click on 103, then 0 for 106;
            // once the queue is empty, the edit form is answered with 恢复销售 instead.
            var remaining = new System.Collections.Generic.Queue<string>(new[] { "2", "0" });
            // Filled in before each OpenList, because the answer callback passes the shown list
            // form to whatever onList holds at that moment.
            Action<frmFoodSoldoutList> onList = null;
            Ui.Run(() =>
            {
                FrontDesk.ShowMainWindow();
                // Set: 宫保鸡丁 2 left, 米饭 none left.
                onList = list =>
                {
                    // Each tile click opens frmFoodSoldoutEdit, which the answer callback fills
                    // from the queue.
                    Ui.Click(Tile(list, 103));
                    Ui.Click(Tile(list, 106));
                    // Read after both edits, so the tile of 103 already shows the stock of 2 just
                    // set.
                    listLabel = Tile(list, 103).Info.LabelExist;
                    Ui.Call(list, "sbtHome_Click");
                };
                OpenList();
                // Read after the list went home; the main window must be enabled again for the
                // test to go on.
                backEnabled = Program.frmMainWin.Enabled;
                // 麻婆豆腐 5 left, set at the back office only: the login's pull brings it, and the two set here stay once each.
                new PosRemoteServices(desk.BackOffice.Url).SetFoodSoldOut(new List<weldetofoodsoldout> { new weldetofoodsoldout { foodId = 104, foodSpecId = 1004, soldout = 5, autoSoldout = 1 } }, AppConstVars.sysUser.ccessToken);
                frmLogin.Login("admin", "123456", out string msg);
                // Expected 1003, 1004 and 1006: the two set locally plus the pulled one, each
                // exactly once.
                pulled = soldouts.QueryFoodSoldouts().Select(r => r.foodSpecId).OrderBy(id => id).ToArray();
                // Seen when ordering.
                var page = TableOperationTests.OpenDesk(emptyDesk.id);
                dishLabel = Tile(page, 103).Info.LabelExist;
                riceLabel = Tile(page, 106).Info.LabelExist;
                // The tile of 106 has 0 left, so it is disabled and the click below adds no line.
                riceDisabled = Tile(page, 106).IsDisabled;
                // Adding: the sold-out tile takes no click; three of the two left are refused when placed.
                Ui.Click(Tile(page, 106));
                // Three of 103 against 2 left: placing is refused with 宫保鸡丁可售数量不足, the lines stay
                // with itemStatus 0, and the back office row keeps 2.
                for (int i = 0; i < 3; i++) Ui.Click(Tile(page, 103));
                Ui.Call(page, "btnOrderingCheck_Click", Ui.Get<UISymbolButton>(page, "btnOrderingCheck"), EventArgs.Empty);
                placed = new weldetofoodorderingServices().QueryByOrderId(page.orderingMaster.orderId);
                listSet = (decimal)BackOfficeRow()["soldout"];
                // One line off: the two left are placed, and the stock left (none) goes to the back office.
                Ui.Call(page, "MenuItem_Click", Ui.Find<UIMenuItem>(page, "uiMenuItem_" + placed.Last(r => r.foodId == 103).id), EventArgs.Empty);
                Ui.Call(page, "btnRemoveRow_Click");
                Ui.Call(page, "btnOrderingCheck_Click", Ui.Get<UISymbolButton>(page, "btnOrderingCheck"), EventArgs.Empty);
                leftPlaced = (decimal)BackOfficeRow()["soldout"];
                // Clear: 恢复销售 of one, then 清除全部沽清.
                Program.frmMainWin.ShowNavigation();
                onList = list =>
                {
                    // The queue is empty by now, so this edit form is answered with 恢复销售. The back
                    // office row gets deleted = 1, and the local table keeps 1004 and 1006.
                    Ui.Click(Tile(list, 103));
                    restored = (int)BackOfficeRow()["deleted"];
                    afterOne = soldouts.QueryFoodSoldouts().Count;
                    // Clears the rest, so the local table ends empty and every row of this store
                    // at the back office has deleted = 1.
                    Ui.Call(list, "btnClearAll_Click");
                    Ui.Call(list, "sbtHome_Click");
                };
                OpenList();
                Program.frmMainWin.ShowOrdering(emptyDesk.id);
                // After the clear, the rice tile shows no label at all.
                afterLabel = Tile(Program.frmOrdering, 106).Info.LabelExist;
                FrontDesk.CloseMainWindow();
            }, form =>
            {
                // The main window needs no answer but must not fail the run.
                if (form is FMainWin) return true;
                // BeginInvoke posts the list's work to the UI thread, so it runs after the timer
                // tick has returned rather than inside it.
                if (form is frmFoodSoldoutList list) { list.BeginInvoke((Action)(() => onList(list))); return true; }
                // The guest-count prompt shown when OpenDesk opens the free desk.
                if (TableOperationTests.AnswerNumber(form, "2")) return true;
                // Any other unexpected window returns false, which fails the run.
                if (!(form is frmFoodSoldoutEdit edit)) return false;
                if (remaining.Count > 0)
                {
                    Ui.Find<UITextBox>(edit).Text = remaining.Dequeue();
                    edit.AcceptButton.PerformClick();
                }
                else Ui.FindAll<UIButton>(edit).First(b => b.Text == "恢复销售").PerformClick();
                return true;
            });

            Assert.Equal(new long[] { 1003, 1004, 1006 }, pulled);
            Assert.Equal("剩2份", listLabel);
            Assert.True(backEnabled);
            Assert.Equal("剩2份", dishLabel);
            Assert.Equal("已沽清", riceLabel);
            Assert.True(riceDisabled);
            Assert.Equal(3m, placed.Where(r => r.foodId == 103).Sum(r => r.quantity));
            Assert.DoesNotContain(placed, r => r.foodId == 106 || r.itemStatus != 0);
            Assert.Contains("宫保鸡丁可售数量不足", Ui.Messages);
            Assert.Equal(1, restored);
            Assert.Equal(2, afterOne);
            Assert.Empty(soldouts.QueryFoodSoldouts());
            Assert.Equal("", afterLabel);
            Assert.Contains(Ui.Messages, m => m.Contains("清空完成"));
            Assert.All(BackOfficeRows().Where(r => (int)r["storeId"] == FrontDesk.StoreId), r => Assert.Equal(1, (int)r["deleted"]));
            // 2 after the refused placing, 0 after the two left were placed.
            Assert.Equal((2m, 0m), (listSet, leftPlaced));
            var master = new weldetofoodorderingmasterServices().QueryByDeskId(emptyDesk.id, 0);
            // The order on the desk is removed, lines first, so later tests find the desk free
            // again.
            new weldetofoodorderingServices().Delete(p => p.orderId == master.orderId);
            new weldetofoodorderingmasterServices().DeleteById(master.orderId);
        }
    }
}
