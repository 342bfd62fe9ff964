using System;
using System.Linq;
using System.Reflection;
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
            ticket.id = (int)new weldetoprintbilltemplateServices().InsertReturnBigIdentity(ticket);
            kitchen = new weldetoprintscheme { printerType = 2, status = 0, sendPrintWay = 1, brandId = 1, printerName = "厨房", gearName = "厨房", printerIP = "127.0.0.1" };
            kitchen.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(kitchen);
            new Repository<weldetoprintschemedetail>().Insert(new weldetoprintschemedetail { printSchemeId = kitchen.id, billtypeId = 4, templateId = ticket.id, selectedFlag = true, printCount = 1 });
            var dishes = new weldetofoodServices().GetList(f => f.storeId == FrontDesk.StoreId);
            new Repository<weldetofoodprintscheme>().InsertRange(dishes.Select(f => new weldetofoodprintscheme { id = f.id, foodId = f.id, printSchemeId = kitchen.id }).ToList());
        }

        private static MenuLine Line(System.Windows.Forms.VisualStyles.VerticalAlignment place, params string[] textAndField)
        {
            var line = new MenuLine { VerAlign = place };
            for (int i = 0; i < textAndField.Length; i += 2)
                line.Items.Add(new FendaRo.PrintService.MenuItem { Text = textAndField[i], DataPropertyName = textAndField[i + 1], Weight = textAndField.Length == 2 ? 32 : 14, TextAlign = eTextAlignMode.Left, DataAlign = eTextAlignMode.Left });
            return line;
        }

        public void Dispose()
        {
            new Repository<weldetofoodprintscheme>().Delete(p => p.printSchemeId == kitchen.id);
            new Repository<weldetoprintschemedetail>().Delete(p => p.printSchemeId == kitchen.id);
            new Repository<weldetoprinttaskdetail>().Delete(p => p.printSchemeId == kitchen.id);
            new weldetoprintschemeServices().DeleteById(kitchen.id);
            new weldetoprintbilltemplateServices().DeleteById(ticket.id);
            PrinterManager.PrinterList.Clear();
        }

        private static object Call(object target, string method, params object[] args)
            => target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);

        private static T Get<T>(object target, string field)
            => (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);

        /// <summary>Opens a free desk from the table map (guest count 2) and runs `body` on the ordering page.</summary>
        private static long OnNewDesk(Action<FOrdering> body, Func<Form, bool> answer = null)
        {
            long orderId = 0;
            Ui.Run(() =>
            {
                Program.frmMainWin = new FMainWin();
                Program.frmMainWin.Show();
                Application.DoEvents();
                Program.frmMainWin.ShowTables();
                var tile = Ui.FindAll<UITableItem>(Program.frmDesks).First(t => t.TableStatus == GlobalEnumVars.TableStatus.Empty);
                Call(tile, "OnClick", EventArgs.Empty);
                orderId = Program.frmOrdering.orderingMaster.orderId;
                body(Program.frmOrdering);
                Program.frmMainWin.Dispose();
            }, form =>
            {
                if (form is FMainWin) return true;
                if (form is frmInputNumber input && input.Text.Contains("就餐人数")) { input.txtNumber.Text = "2"; input.DoOK(); return true; }
                return answer != null && answer(form);
            });
            return orderId;
        }

        /// <summary>Dish rows go out in Encoding.Default (GBK under zh_CN.GBK), see README.</summary>
        private static bool Printed(Recorder printer, string text)
        {
            byte[] data = printer.AllBytes, part = System.Text.Encoding.Default.GetBytes(text);
            for (int i = 0; i + part.Length <= data.Length; i++)
                if (data.Skip(i).Take(part.Length).SequenceEqual(part)) return true;
            return false;
        }

        private static UIDishItem Dish(FOrdering page, string name)
            => Ui.FindAll<UIDishItem>(page).First(d => d.Visible && d.TextName == name);

        [Fact]
        public void DishesByCategoryAndSearchArePlacedWithAKitchenTicket()
        {
            using (var printer = new Recorder(9100))
            {
                long orderId = OnNewDesk(page =>
                {
                    Call(page, "btnFoodType_1_Click", Ui.FindAll<UIButton>(page).First(b => b.Visible && b.Text == "主食点心"), EventArgs.Empty);
                    Call(page, "Item_Click", Dish(page, "米饭"), EventArgs.Empty);
                    Call(page, "btnCutQty_Click", null, EventArgs.Empty);
                    var input = Get<UIKeyboardEditBox>(page, "txtInput");
                    input.Text = "宫保";
                    Call(page, "txtInput_KeyPress", input, new KeyPressEventArgs('\r'));
                    Call(page, "btnOrderingCheck_Click", Get<UISymbolButton>(page, "btnOrderingCheck"), EventArgs.Empty);
                });
                var rows = new weldetofoodorderingServices().QueryByOrderId(orderId);
                Assert.Equal(new[] { "宫保鸡丁:1", "米饭:2" }, rows.Select(r => r.name + ":" + r.quantity.ToString("0.###")).OrderBy(s => s));
                Assert.All(rows, r => Assert.Equal(1, r.itemStatus));
                Assert.True(printer.WaitForClosed(1, 10000), "no kitchen ticket");
                Assert.True(Printed(printer, "宫保鸡丁") && Printed(printer, "米饭"), "dishes not on the ticket");
            }
        }
    }
}
