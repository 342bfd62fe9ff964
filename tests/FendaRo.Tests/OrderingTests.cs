/*
 * Tests drive the front desk's ordering page and check two kinds of outcome: the order rows saved
 * in the database, and the bytes that a printer recorder on port 9100 captures. The constructor
 * stores a kitchen print scheme with an ESC/POS ticket template and maps every dish of the store
 * to that scheme. Dispose removes the orders the tests opened and then those print rows. Every
 * test goes through OnNewDesk. It clicks a free table tile inside Ui.Run, answers the guest-count
 * prompt with 2, and passes any other dialog to the test's own answerer. Tests that change dishes,
 * groups or print settings undo those changes in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.PrintService;
using FendaRo.Repository;
using FendaRo.Services;
using Newtonsoft.Json;
using PrinterRecorder;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>Job 4, taking an order (FMainWin page 1003, FOrdering), under Xvfb.</summary>
    [Collection("FrontDesk")]
    public class OrderingTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can delete the dish mappings, scheme details and print task rows that
        /// point at this scheme id.
        /// </summary>
        private readonly weldetoprintscheme kitchen;
        private readonly weldetoprintbilltemplate ticket;

        /// <summary>
        /// A kitchen printer (network, ESC/POS at 127.0.0.1) with a 厨打 ticket and every dish of
        /// store 1001 assigned to it, as the back office sets them up (the front desk has no page for it).
        /// </summary>
        public OrderingTests()
        {
            var menu = new FendaRo.PrintService.Menu { PageSize = PageSize.W58, Name = "厨打单" };
            menu.AddLine(Line(System.Windows.Forms.VisualStyles.VerticalAlignment.Top, "厨打单", ""));
            menu.AddLine(Line(System.Windows.Forms.VisualStyles.VerticalAlignment.Top, "桌台:", "TableID"));
            menu.AddLine(new MenuLine { VerAlign = System.Windows.Forms.VisualStyles.VerticalAlignment.Top, IsLine = true });
            menu.AddLine(Line(System.Windows.Forms.VisualStyles.VerticalAlignment.Center, "菜品", "FoodName", "数量", "FQuantity"));
            ticket = new weldetoprintbilltemplate { billtypeId = 4, foodPrintType = 0, name = "厨打单", content = JsonConvert.SerializeObject(menu) };
            // InsertReturnBigIdentity returns the new key as a long; the model's id is an int,
            // hence the cast.
            ticket.id = (int)new weldetoprintbilltemplateServices().InsertReturnBigIdentity(ticket);
            kitchen = new weldetoprintscheme { printerType = 2, status = 0, sendPrintWay = 1, brandId = 1, printerName = "厨房", gearName = "厨房", printerIP = "127.0.0.1" };
            kitchen.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(kitchen);
            new Repository<weldetoprintschemedetail>().Insert(new weldetoprintschemedetail { printSchemeId = kitchen.id, billtypeId = 4, templateId = ticket.id, selectedFlag = true, printCount = 1 });
            var dishes = new weldetofoodServices().GetList(f => f.storeId == FrontDesk.StoreId);
            // Each dish of the store gets one mapping row whose id is the food id, so all dishes
            // send their kitchen tickets to this scheme.
            new Repository<weldetofoodprintscheme>().InsertRange(dishes.Select(f => new weldetofoodprintscheme { id = f.id, foodId = f.id, printSchemeId = kitchen.id }).ToList());
        }

        /// <summary>
        /// textAndField holds label/field pairs, and each pair becomes one item. With one pair,
        /// e.g. ("桌台:", "TableID"), the item has weight 32. With two pairs, each item has weight
        /// 14.
        /// </summary>
        private static MenuLine Line(System.Windows.Forms.VisualStyles.VerticalAlignment place, params string[] textAndField)
        {
            var line = new MenuLine { VerAlign = place };
            for (int i = 0; i < textAndField.Length; i += 2)
                line.Items.Add(new FendaRo.PrintService.MenuItem { Text = textAndField[i], DataPropertyName = textAndField[i + 1], Weight = textAndField.Length == 2 ? 32 : 14, TextAlign = eTextAlignMode.Left, DataAlign = eTextAlignMode.Left });
            return line;
        }

        /// <summary>The orders the tests opened (their desks are free again once these are gone).</summary>
        private readonly System.Collections.Generic.List<long> orders = new System.Collections.Generic.List<long>();

        /// <summary>
        /// For each opened order, the feed, task and tag rows are deleted first, then the order
        /// rows, then the master row. The kitchen scheme's rows go after that.
        /// </summary>
        public void Dispose()
        {
            foreach (long id in orders)
            {
                new Repository<weldetofoodorderingfeed>().Delete(p => p.orderId == id);
                new Repository<weldetofoodorderingtask>().Delete(p => p.orderId == id);
                new Repository<weldetofoodorderingtag>().Delete(p => p.orderId == id);
                new weldetofoodorderingServices().Delete(p => p.orderId == id);
                new weldetofoodorderingmasterServices().Delete(p => p.orderId == id);
            }
            new Repository<weldetofoodprintscheme>().Delete(p => p.printSchemeId == kitchen.id);
            new Repository<weldetoprintschemedetail>().Delete(p => p.printSchemeId == kitchen.id);
            new Repository<weldetoprinttaskdetail>().Delete(p => p.printSchemeId == kitchen.id);
            new weldetoprintschemeServices().DeleteById(kitchen.id);
            new weldetoprintbilltemplateServices().DeleteById(ticket.id);
            // PrinterManager.PrinterList is static and outlives this test instance, so it is
            // emptied here.
            PrinterManager.PrinterList.Clear();
        }

        /// <summary>Opens a free desk from the table map (guest count 2) and runs `body` on the ordering page.</summary>
        private long OnNewDesk(Action<FOrdering> body, Func<Form, bool> answer = null)
        {
            // Assigned inside the Ui.Run delegate and read after Ui.Run returns.
            long orderId = 0;
            Ui.Run(() =>
            {
                FrontDesk.ShowMainWindow();
                Program.frmMainWin.ShowTables();
                // First throws if the table map shows no empty desk, so at least one desk must be
                // free when a test starts.
                var tile = Ui.FindAll<UITableItem>(Program.frmDesks).First(t => t.TableStatus == GlobalEnumVars.TableStatus.Empty);
                Ui.Call(tile, "OnClick", EventArgs.Empty);
                // Clicking the tile creates the order master, so the id can be read only after
                // that click.
                orderId = Program.frmOrdering.orderingMaster.orderId;
                // Recorded before body runs, so Dispose still deletes this order if the body
                // throws.
                orders.Add(orderId);
                body(Program.frmOrdering);
                FrontDesk.CloseMainWindow();
            }, form =>
            {
                // The main window itself needs no answer and is accepted as it is.
                if (form is FMainWin) return true;
                // The guest-count prompt is recognised by its title text. It gets 2 and is
                // confirmed with DoOK.
                if (form is frmInputNumber input && input.Text.Contains("就餐人数")) { input.txtNumber.Text = "2"; input.DoOK(); return true; }
                // Any other form goes to the test's answerer; with no answerer, the form is not
                // handled here.
                return answer != null && answer(form);
            });
            return orderId;
        }

        /// <summary>Presses the OK key of a dialog made with FormKit.OkCancel.</summary>
        private static void Ok(Form form) => Ui.Click((Control)form.AcceptButton);

        private static weldetofoodordering Row(long orderId, string name, int dataType = 1)
            => new weldetofoodorderingServices().QueryByOrderId(orderId).Single(r => r.name == name && r.dataType == dataType);

        /// <summary>Dish rows go out in Encoding.Default (GBK under zh_CN.GBK), titles in GBK; see README.</summary>
        private static bool Printed(Recorder printer, string text, System.Text.Encoding encoding = null)
        {
            byte[] data = printer.AllBytes, part = (encoding ?? System.Text.Encoding.Default).GetBytes(text);
            // A plain sliding comparison over every offset where the whole pattern still fits
            // inside the captured bytes.
            for (int i = 0; i + part.Length <= data.Length; i++)
                if (data.Skip(i).Take(part.Length).SequenceEqual(part)) return true;
            return false;
        }

        /// <summary>The tile of a dish, typed into the search box when it is not on the page shown.</summary>
        private static UIDishItem Dish(FOrdering page, string name)
        {
            // The search box is used only when the dish's tile is not already visible on the
            // current category page.
            if (!Ui.FindAll<UIDishItem>(page).Any(d => d.Visible && d.TextName == name))
            {
                System.Threading.Thread.Sleep(150); // typed, not scanned: txtInput_TextChanged searches after a pause of 100 ms
                Ui.Get<UIKeyboardEditBox>(page, "txtInput").Text = name;
            }
            // First throws if the search still shows no visible tile with that exact name.
            return Ui.FindAll<UIDishItem>(page).First(d => d.Visible && d.TextName == name);
        }

        [Fact]
        public void DishesByCategoryAndSearchArePlacedWithAKitchenTicket()
        {
            using (var printer = new Recorder(9100))
            {
                long orderId = OnNewDesk(page =>
                {
                    Assert.Contains(Ui.FindAll<UIDishItem>(page), d => d.Visible);
                    // The category button is passed as the sender, so the handler knows which
                    // category to show.
                    Ui.Call(page, "btnFoodType_1_Click", Ui.FindAll<UIButton>(page).First(b => b.Visible && b.Text == "主食点心"), EventArgs.Empty);
                    Ui.Call(page, "Item_Click", Dish(page, "米饭"), EventArgs.Empty);
                    Ui.Call(page, "btnCutQty_Click", null, EventArgs.Empty);
                    var input = Ui.Get<UIKeyboardEditBox>(page, "txtInput");
                    input.Text = "宫保";
                    // The test expects Enter after "宫保" to add 宫保鸡丁 with quantity 1.
                    Ui.Call(page, "txtInput_KeyPress", input, new KeyPressEventArgs('\r'));
                    // Placing the order sends the kitchen ticket; WaitForClosed(1, 10000) waits up
                    // to 10 s for the first printer connection to close.
                    Ui.Call(page, "btnOrderingCheck_Click", Ui.Get<UISymbolButton>(page, "btnOrderingCheck"), EventArgs.Empty);
                    Assert.True(printer.WaitForClosed(1, 10000), "no kitchen ticket");
                    // 补打厨房单 (更多操作) for 宫保鸡丁: its ticket goes out again.
                    using (var reprint = new frmFoodKcPrint(Row(page.orderingMaster.orderId, "宫保鸡丁"), page.orderingMaster))
                        reprint.ShowDialog();
                }, form => { if (!(form is frmFoodKcPrint)) return false; Ok(form); return true; });
                // Read after Ui.Run returns, when the page and main window are closed again.
                var rows = new weldetofoodorderingServices().QueryByOrderId(orderId);
                // Quantities are formatted with "0.###", so a stored 2.0000 reads as "2". Sorting
                // makes the check independent of row order.
                Assert.Equal(new[] { "宫保鸡丁:1", "米饭:2" }, rows.Select(r => r.name + ":" + r.quantity.ToString("0.###")).OrderBy(s => s));
                Assert.All(rows, r => Assert.Equal(1, r.itemStatus));
                Assert.True(Printed(printer, "宫保鸡丁") && Printed(printer, "米饭"), "dishes not on the ticket");
                // The reprint opens a second connection, so Connections[1] holds only its bytes;
                // they are decoded like dish rows.
                Assert.True(printer.WaitForClosed(2, 10000), "no reprinted kitchen ticket");
                Assert.Contains("宫保鸡丁", System.Text.Encoding.Default.GetString(printer.Connections[1]));
            }
        }

        [Fact]
        public void LineEditsSpecWeightRemarkFeedTaskDiscountGiftPriceAndWriteOff()
        {
            var foods = new weldetofoodServices();
            var rice = foods.GetById(106L);
            rice.isChangePrice = true;
            foods.Update(rice);
            try
            {
                long orderId = OnNewDesk(page =>
                {
                    // The dish has specs, so frmFoodSpecSelect opens and the answerer picks 大笼.
                    Ui.Call(page, "Item_Click", Dish(page, "虾仁小笼包"), EventArgs.Empty);
                    Ui.Call(page, "pnl_left_number_Click", null, EventArgs.Empty);
                    Ui.Call(page, "btnPresent_Click", null, EventArgs.Empty);
                    Ui.Call(page, "Item_Click", Dish(page, "宫保鸡丁"), EventArgs.Empty);
                    Ui.Call(page, "btnRowRemark_Click", null, EventArgs.Empty);
                    Ui.Call(page, "btnSetFeed_Click", null, EventArgs.Empty);
                    Ui.Call(page, "btnSetTask_Click", null, EventArgs.Empty);
                    // The drop-downs of 打折/改价 (UIDiscounts in a UIToolStripDropDown) are no windows: filled here as SetDiscounts builds them.
                    var discount = new UIDiscounts(page.orderingSelected, 1);
                    // The handler is attached the way the page's SetDiscounts does it, so DoOK
                    // sends 88 through Discounts_ValueChanged; the test expects realPrice 33.44
                    // afterwards.
                    new UIToolStripDropDown(discount).ValueChanged += (s, v) => Ui.Call(page, "Discounts_ValueChanged", s, v);
                    Ui.Find<UITextBox>(discount).Text = "88";
                    Ui.Call(discount, "DoOK");
                    Ui.Call(page, "Item_Click", Dish(page, "米饭"), EventArgs.Empty);
                    Ui.Call(page, "btnChangePrice_Click", null, EventArgs.Empty);
                    var price = new UIDiscounts(page.orderingSelected, 3);
                    new UIToolStripDropDown(price).ValueChanged += (s, v) => Ui.Call(page, "Discounts_ValueChanged", s, v);
                    Ui.Find<UITextBox>(price).Text = "1.5";
                    Ui.Call(price, "DoOK");
                    Ui.Call(page, "btnSetReduceAmount_Click", null, EventArgs.Empty);
                }, form =>
                {
                    // Each dialog type gets its own answer; any form not listed returns false.
                    if (form is frmFoodSpecSelect) Ui.Click(Ui.FindAll<UIButton>(form).First(b => b.Tag is weldetofoodspec spec && spec.specName == "大笼"));
                    else if (form is frmFoodSpecWeigh) { Ui.Get<UITextBox>(form, "lblScaleQty").Text = "3"; Ui.Call(form, "numPad_OKButtonClick", null, null, 0, 0); }
                    else if (form is frmFoodPresent) { Ui.FindAll<UITextBox>(form).First().Text = "1"; Ok(form); }
                    else if (form is frmfoodtag) { Ui.FindAll<UITextBox>(form).First().Text = "少辣"; Ok(form); }
                    else if (form is frmfoodfeed) { ((System.Collections.Generic.List<weldetofoodfeed>)Ui.Find<DataGridView>(form).DataSource).First(f => f.name == "加蛋").selectedFlag = true; Ok(form); }
                    else if (form is frmfoodtask) { Ui.FindAll<UICheckBox>(form).First(c => c.Text == "微辣").Checked = true; Ok(form); }
                    else if (form is frmSetReduce) { Ui.FindAll<UITextBox>(form).First().Text = "5"; Ok(form); }
                    else return false;
                    return true;
                });
                var bun = Row(orderId, "虾仁小笼包");
                Assert.Equal("大笼 2", bun.specName + " " + bun.quantity.ToString("0.###"));
                Assert.Equal(1m, Row(orderId, "虾仁小笼包", 0).quantity);
                var chicken = Row(orderId, "宫保鸡丁");
                // Joining four values into one string lets a single assertion show all of them
                // when it fails.
                Assert.Equal("少辣|加蛋|微辣|33.44", chicken.remark + "|" + chicken.feedTitle + "|" + chicken.taskTitle + "|" + chicken.realPrice.ToString("0.##"));
                Assert.Equal(1.5m, Row(orderId, "米饭").realPrice);
                Assert.Equal(5m, new weldetofoodorderingmasterServices().GetById(orderId).sumFreeAmount);
            }
            finally
            {
                // Runs even when the test fails, so the dish does not stay price-changeable.
                rice.isChangePrice = false;
                foods.Update(rice);
            }
        }

        [Fact]
        public void CombosAndATemporaryDishAreAdded()
        {
            var local = new weldetofoodServices();
            var specs = new weldetofoodspecServices();
            foreach (var (id, name, type) in new[] { (120L, "自选饮品", 1), (121L, "临时菜", 3) })
            {
                // The JSON round trip makes a separate copy of dish 108 and spec 1009, so changing
                // their ids does not alter the loaded objects.
                var food = JsonConvert.DeserializeObject<weldetofood>(JsonConvert.SerializeObject(local.GetById(108L)));
                var spec = JsonConvert.DeserializeObject<weldetofoodspec>(JsonConvert.SerializeObject(specs.GetById(1009L)));
                food.id = spec.foodId = id;
                // Spec ids become 1020 and 1021, and each new dish points at its own spec.
                food.foodSpecId = spec.id = id + 900;
                food.number = food.name = name;
                food.type = type;
                local.Insert(food);
                specs.Insert(spec);
            }
            // Dish 120 gets option group 50, which allows 0 to 2 picks from the two group rows
            // inserted next.
            new Repository<weldetofooddetailgroup>().Insert(new weldetofooddetailgroup { id = 1, storeId = FrontDesk.StoreId, foodId = 120, groupId = 50, selectType = 1, minQuantity = 0, maxQuantity = 2 });
            new Repository<weldetofoodgroupdetail>().InsertRange(new System.Collections.Generic.List<weldetofoodgroupdetail>
            {
                new weldetofoodgroupdetail { id = 1, storeId = FrontDesk.StoreId, groupId = 50, foodId = 108, foodSpecId = 1009, name = "饮料" },
                new weldetofoodgroupdetail { id = 2, storeId = FrontDesk.StoreId, groupId = 50, foodId = 109, foodSpecId = 1010, name = "饮料" },
            });
            try
            {
            long orderId = OnNewDesk(page =>
            {
                Ui.Call(page, "Item_Click", Dish(page, "双人套餐"), EventArgs.Empty);
                Ui.Call(page, "Item_Click", Dish(page, "自选饮品"), EventArgs.Empty);
                Ui.Call(page, "Item_Click", Dish(page, "临时菜"), EventArgs.Empty);
            }, form =>
            {
                if (form is frmFoodgroupOptional)
                {
                    Ui.FindAll<UIAddFoodsItem>(form).First(f => f.Food == "酸梅汤").btnAdd_Click(null, EventArgs.Empty);
                    Ui.Call(form, "btnOk_Click", null, EventArgs.Empty);
                }
                else if (form is frmFoodTemporary temp) { temp.txtName.Text = "海鲜拼盘"; temp.txtPrice.Text = "66"; Ok(form); }
                else return false;
                return true;
            });
            var rows = new weldetofoodorderingServices().QueryByOrderId(orderId);
            Assert.Equal(new[] { "东坡肉", "米饭", "麻婆豆腐" }, rows.Where(r => r.foodPackId == 110).Select(r => r.name).OrderBy(n => n));
            Assert.Equal("酸梅汤", rows.Single(r => r.foodPackId == 120).name);
            Assert.Equal(66m, rows.Single(r => r.name == "海鲜拼盘").realPrice);
            }
            finally
            {
                // Group rows and cloned dishes are removed even on failure, so later tests see the
                // usual menu.
                new Repository<weldetofoodgroupdetail>().Delete(g => g.groupId == 50);
                new Repository<weldetofooddetailgroup>().Delete(g => g.groupId == 50);
                specs.Delete(f => f.foodId == 120 || f.foodId == 121);
                local.Delete(f => f.id == 120 || f.id == 121);
            }
        }

        [Fact]
        public void MemberLoginAndPreBillPrinted()
        {
            // The configured scheme id is saved so the finally block can put it back.
            string oldScheme = IniFiles.ReadIniData("SystemPara", "printscheme_id");
            // The pre-bill reuses the kitchen layout with its title replaced and is stored under
            // bill type 2.
            var pre = new weldetoprintbilltemplate { billtypeId = 2, name = "预结账单", content = ticket.content.Replace("厨打单", "预结账单") };
            pre.id = (int)new weldetoprintbilltemplateServices().InsertReturnBigIdentity(pre);
            var front = new weldetoprintscheme { printerType = 1, status = 0, sendPrintWay = 1, brandId = 1, printerName = "前台", gearName = "前台收银", printerIP = "127.0.0.1" };
            front.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(front);
            new Repository<weldetoprintschemedetail>().Insert(new weldetoprintschemedetail { printSchemeId = front.id, billtypeId = 2, templateId = pre.id, selectedFlag = true, printCount = 1 });
            // The 客户点菜单 (bill type 3), printed at 下单 through Grid++ (written to Print/).
            var list = new weldetoprintbilltemplate { billtypeId = 3, name = "客户点菜单", reportFile = "FoodList58.grf", reportData = CheckoutTests.DishReport };
            list.id = (int)new weldetoprintbilltemplateServices().InsertReturnBigIdentity(list);
            new Repository<weldetoprintschemedetail>().Insert(new weldetoprintschemedetail { printSchemeId = front.id, billtypeId = 3, templateId = list.id, selectedFlag = true, printCount = 1 });
            // The Print folder is listed now, so that New() later returns only files written
            // during this test.
            var printed = new PrintedFiles();
            try
            {
                using (var printer = new Recorder(9100))
                {
                    IniFiles.IniWriteValue("SystemPara", "printscheme_id", front.id.ToString());
                    // GetPrintScheme reloads the settings so the front desk uses the scheme id
                    // just written.
                    ProcessUtil.GetPrintScheme();
                    string card = null;
                    long orderId = OnNewDesk(page =>
                    {
                        Ui.Call(page, "Item_Click", Dish(page, "宫保鸡丁"), EventArgs.Empty);
                        Ui.Call(page, "btnGetMember_Click", null, EventArgs.Empty);
                        Ui.Call(page, "btnOrderingCheck_Click", Ui.Get<UISymbolButton>(page, "btnOrderingCheck"), EventArgs.Empty);
                        Program.frmMainWin.ShowOrdering(page.orderingMaster.deskId, page.orderingMaster.orderId);   // the table reopened
                        Ui.Call(page, "Item_Click", Dish(page, "宫保鸡丁"), EventArgs.Empty);
                        Ui.Call(page, "btnPrintOrdering_Click", null, EventArgs.Empty);
                    }, form =>
                    {
                        if (!(form is FrmUserGetInfo)) return false;
                        Ui.FindAll<UITextBox>(form).First().Text = "13900001111";
                        Ok(form);
                        // Read after OK, because the member's details are on the label only once
                        // the lookup has run.
                        card = Ui.Get<UILabel>(form, "lblInfo").Text;
                        return true;
                    });
                    Assert.Contains("等级：金卡会员", card);
                    var master = new weldetofoodorderingmasterServices().GetById(orderId);
                    Assert.Equal(1L, master.userId);
                    // The grade (type 1, 88%) prices both: vipPrice 35 at 88%, at login and after reopening.
                    Assert.Equal(new[] { 30.8m, 30.8m }, new weldetofoodorderingServices().QueryByOrderId(orderId).Select(r => r.realPrice));
                    Assert.Equal((int)GlobalEnumVars.TableStatus.PreSettled, master.status);
                    Assert.True(printer.WaitForClosed(1, 10000), "no pre-bill");
                    // The title is matched in GBK and the dish row in Encoding.Default, as the
                    // summary of Printed explains.
                    Assert.True(Printed(printer, "预结账单", System.Text.Encoding.GetEncoding("GBK")) && Printed(printer, "宫保鸡丁"), "pre-bill without its dish");
                    // Assert.Single requires exactly one new file from the Grid++ dish list.
                    Assert.Contains("name=宫保鸡丁", File.ReadAllText(Assert.Single(printed.New())));
                }
            }
            finally
            {
                // The settings are restored and reloaded before the front scheme's rows are
                // deleted.
                printed.Dispose();
                new weldetoprintbilltemplateServices().DeleteById(list.id);
                IniFiles.IniWriteValue("SystemPara", "printscheme_id", oldScheme);
                ProcessUtil.GetPrintScheme();
                new Repository<weldetoprintschemedetail>().Delete(p => p.printSchemeId == front.id);
                new weldetoprintschemeServices().DeleteById(front.id);
                new weldetoprintbilltemplateServices().DeleteById(pre.id);
            }
        }
    }
}
