/*
 * Runs back-room tasks from the home page's buttons: clearing old bills, adding a payment method,
 * changing a member password, importing dishes and members from the program's Excel templates, and
 * storing and taking out a member's items. Every class is in the "FrontDesk" xUnit collection, so
 * none runs in parallel with another. Home.Press clicks a button on a new FNavigation inside
 * Ui.Run, whose handler answers the dialogs that open. Home.Later defers the decisive click until
 * the handler has returned, because that click may open a dialog of its own that Ui.Run must
 * answer too. Each test then checks the local tables or the back office's answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using NPOI.HSSF.UserModel;
using Sunny.UI;
using Xunit;

namespace FendaRo.Tests
{
    /// <summary>The home page (FNavigation, FMainWin page 1001): its buttons, pressed as a click does.</summary>
    internal static class Home
    {
        public static void Press(string text)
        {
            // A new FNavigation is made for each press and disposed once the click returns. The
            // button is the first one whose caption matches.
            using (var home = new FNavigation())
                Ui.Click(Ui.FindAll<UIButton>(home).First(b => b.Text == text));
        }

        /// <summary>Runs `action` once the answering tick has returned (it may open a dialog of its own).</summary>
        public static bool Later(Form form, Action action)
        {
            // BeginInvoke queues the action on the form's message loop, so the handler returns
            // true first and the action runs on the loop's next pump.
            form.BeginInvoke(action);
            return true;
        }

        /// <summary>会员登录 (FrmUserGetInfo): the member found by mobile, then 确定.</summary>
        public static bool Member(Form form, string mobile)
        {
            // The first UITextBox of the member dialog takes the mobile; 确定 is clicked through
            // Later because it opens the next form.
            Ui.Find<UITextBox>(form).Text = mobile;
            return Later(form, () => Ui.Click(Ui.FindAll<UIButton>(form).First(b => b.Text == "确定")));
        }

        /// <summary>A window of WinForms itself (MessageBox.Show, a tip): closed.</summary>
        public static bool WinFormsMessage(Form form)
        {
            // The program's own forms return false, so the caller's other cases decide. Message
            // boxes and tips belong to the WinForms assembly and are just closed.
            if (form.GetType().Assembly != typeof(Form).Assembly) return false;
            form.Close();
            return true;
        }
    }

    /// <summary>数据清理 (frmDataClear): bills before a date (one far back, so no other rows are met) and the download record.</summary>
    [Collection("FrontDesk")]
    public class DataClearTests
    {
        [Fact]
        public void BillsBeforeTheDateGoWithTheirLinesAndTheDownloadRecordIsReset()
        {
            var masters = new Repository<weldetofoodordermaster>();
            var details = new Repository<weldetofoodorderdetail>();
            long oldId = 1001900000001, keptId = 1001900000002;
            // One bill before the chosen cut-off and one after it. Only the first may be removed.
            masters.Insert(new weldetofoodordermaster { orderId = oldId, storeId = FrontDesk.StoreId, orderDate = new DateTime(2001, 3, 1) });
            masters.Insert(new weldetofoodordermaster { orderId = keptId, storeId = FrontDesk.StoreId, orderDate = new DateTime(2001, 9, 1) });
            // A line of the old bill, so the test can check that lines go with their bill.
            details.Insert(new weldetofoodorderdetail { id = oldId, orderId = oldId, number = "", name = "", specName = "" });
            var exchanges = new weldetoexchangeServices();
            // The download record must be non-zero first, or the reset checked below would prove
            // nothing.
            Assert.NotEqual(0, exchanges.GetById(FrontDesk.StoreId).foodTime);

            Ui.Run(() => Home.Press("数据清理"), form =>
            {
                if (!(form is frmDataClear)) return false;
                // Both boxes are ticked: the bills before startDate are deleted on btnSave, and
                // btnDelExchange resets the exchange row's foodTime to 0.
                Ui.Find<UICheckBox>(form, "allBillData").Checked = true;
                Ui.Find<UICheckBox>(form, "someBillData").Checked = true;
                Ui.Find<UIDatetimePicker>(form, "startDate").Value = new DateTime(2001, 6, 1);
                return Home.Later(form, () =>
                {
                    // Clicked through Later, so that any confirmation or result message the clicks
                    // raise is answered by Ui.Run.
                    Ui.Click(Ui.Find<UIButton>(form, "btnSave"));
                    Ui.Click(Ui.Find<UIButton>(form, "btnDelExchange"));
                    form.Close();
                });
            });

            Assert.Null(masters.GetById(oldId));
            Assert.Null(details.GetById(oldId));
            Assert.NotNull(masters.GetById(keptId));
            Assert.Equal(0, exchanges.GetById(FrontDesk.StoreId).foodTime);
            Assert.Contains("清除成功。", Ui.Messages);

            // Only 之前的销售数据 ticked: the bills before the date go too.
            masters.Insert(new weldetofoodordermaster { orderId = oldId, storeId = FrontDesk.StoreId, orderDate = new DateTime(2001, 3, 1) });
            Ui.Run(() => Home.Press("数据清理"), form =>
            {
                if (!(form is frmDataClear)) return false;
                Ui.Find<UICheckBox>(form, "someBillData").Checked = true;
                Ui.Find<UIDatetimePicker>(form, "startDate").Value = new DateTime(2001, 6, 1);
                return Home.Later(form, () =>
                {
                    Ui.Click(Ui.Find<UIButton>(form, "btnSave"));
                    form.Close();
                });
            });
            Assert.Null(masters.GetById(oldId));
            Assert.NotNull(masters.GetById(keptId));
            // The dialog never deletes the kept bill, so the test removes it itself.
            masters.DeleteById(keptId);
        }
    }

    /// <summary>付款方式 (frmPaymentInfo): a new payment method, created at the back office and kept locally.</summary>
    [Collection("FrontDesk")]
    public class PaymentMethodTests
    {
        [Fact]
        public void ANewPaymentMethodIsCreatedAtTheBackOfficeAndSavedLocally()
        {
            Ui.Run(() => Home.Press("付款方式"), form =>
            {
                // Closes message boxes the save may raise; any other unknown form returns false.
                if (!(form is frmPaymentInfo)) return Home.WinFormsMessage(form);
                Ui.Find<UITextBox>(form, "name").Text = "签单";
                Ui.Find<UITextBox>(form, "memo").Text = "熟客月结";
                Ui.Find<UICheckBox>(form, "isEnable").Checked = true;
                return Home.Later(form, () => Ui.Click(Ui.Find<UIButton>(form, "btnOk")));
            });

            // Single fails if the name exists twice, so a row left from an earlier run makes the
            // test fail.
            var saved = new weldetopaymentsService().GetList(p => p.name == "签单").Single();
            Assert.Equal(FrontDesk.StoreId, saved.storeId);
            // A positive id is the one assigned when the method was created at the back office,
            // before the local save.
            Assert.True(saved.id > 0);
            Assert.Equal("熟客月结", saved.memo);
            Assert.True(saved.isEnable);
        }
    }

    /// <summary>会员密码 (frmPassword): the shipped member password (README) changed at the back office and locally, as MD5.</summary>
    [Collection("FrontDesk")]
    public class MemberPasswordTests
    {
        [Fact]
        public void TheNewPasswordIsSavedAsItsMd5()
        {
            var members = new weldetouserServices();
            // The member from the shipped data must exist exactly once locally.
            var member = members.GetList(u => u.mobile == "13900002222").Single();

            Ui.Run(() => Home.Press("会员密码"), form =>
            {
                if (form is FrmUserGetInfo) return Home.Member(form, "13900002222");
                if (!(form is frmPassword)) return Home.WinFormsMessage(form);
                // The current password, then the new one twice. DoOK is run through Later instead
                // of a button click.
                Ui.Find<UITextBox>(form, "txtSendKey").Text = "123456";
                Ui.Find<UITextBox>(form, "txtSendKey1").Text = "5678";
                Ui.Find<UITextBox>(form, "txtSendKey2").Text = "5678";
                return Home.Later(form, () => ((frmPassword)form).DoOK());
            });

            // The stored value is the 32-character MD5 of the new password, not the text itself.
            Assert.Equal(CommonHelper.Md5For32("5678"), members.GetById(member.id).passWord);
        }
    }

    /// <summary>菜品导入 / 会员导入: the template saved by the program, filled, read back and imported through the back office.</summary>
    [Collection("FrontDesk")]
    public class ImportTests
    {
        private static string Fill(string template, params object[][] rows)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            HSSFWorkbook book;
            using (var fs = File.OpenRead(Path.Combine(Path.GetDirectoryName(typeof(FMainWin).Assembly.Location), template))) book = new HSSFWorkbook(fs);
            var sheet = book.GetSheetAt(0);
            for (int i = 0; i < rows.Length; i++)
            {
                var row = sheet.CreateRow(i + 1);
                for (int j = 0; j < rows[i].Length; j++)
                    if (rows[i][j] is string s) row.CreateCell(j).SetCellValue(s); else row.CreateCell(j).SetCellValue(Convert.ToDouble(rows[i][j]));
            }
            using (var fs = File.Create(file)) book.Write(fs);
            return file;
        }

        /// <summary>Presses the home page button, picks the file (as the file dialog hands it on) and presses 导入 on the review.</summary>
        private static void Import(string button, string pick, string file)
        {
            // Two dialogs are answered. On the select form, the method named by pick is called
            // with the file path, as the file dialog would hand it on. On the review form, 导入 is
            // pressed. The temp file is deleted once Ui.Run returns.
            Ui.Run(() => Home.Press(button), form =>
            {
                if (form is frmFoodImport || form is frmUserImport)
                    return Home.Later(form, () => Ui.Click(Ui.FindAll<UIButton>(form).First(b => b.Text == "导入")));
                if (!(form is frmFoodImportSelect || form is frmUserImportSelect)) return false;
                return Home.Later(form, () => Ui.Call(form, pick, file));
            });
            File.Delete(file);
        }

        [Fact]
        public void DishesFromTheFilledTemplateArePulledIntoTheLocalTables()
        {
            // One dish row in the template's column order. Its name is unique, so Single finds
            // exactly this row.
            string file = Fill("菜品导入模板.xls", new object[] { "导入分类", "T901", "导入测试菜", "常规", 18, 16, "后厨" });
            Import("菜品导入", "GetOrderFromExcel", file);

            // The dish is read from the local tables, where the import stored it after the back
            // office.
            var food = new weldetofoodServices().GetList(f => f.name == "导入测试菜").Single();
            Assert.Equal(FrontDesk.StoreId, food.storeId);
            Assert.Equal("T901", food.number);
            Assert.Contains("导入成功，共 1 个菜品", Ui.Messages);
        }

        [Fact]
        public void MembersFromTheFilledTemplateArePulledIntoTheLocalTables()
        {
            // One member row in the template's column order. The 50 in the fourth column is
            // asserted below as the balance.
            string file = Fill("会员导入模板.xls", new object[] { "V9901", "导入会员", "13900009901", 50, 0, 10, "银卡会员", 95 });
            Import("会员导入", "GetUseFromExcel", file);

            var member = new weldetouserServices().GetList(u => u.mobile == "13900009901").Single();
            Assert.Equal(FrontDesk.StoreId, member.storeId);
            Assert.Equal("导入会员", member.userName);
            Assert.Equal(50m, member.balance);
            Assert.Contains("导入成功，共 1 个会员", Ui.Messages);
        }
    }

    /// <summary>会员存菜 / 会员领菜 (frmSelectFoods bill types 2 and 3): the member's stored items at the back office.</summary>
    [Collection("FrontDesk")]
    public class DepositaryTests
    {
        /// <summary>
        /// Logs the member in by mobile, clicks the visible tile tagged "103" the given number of
        /// times, then confirms. Ui.Messages must stay empty, so any error message fails the test.
        /// </summary>
        private static void Pick(string button, int times)
        {
            Ui.Run(() => Home.Press(button), form =>
            {
                if (form is FrmUserGetInfo) return Home.Member(form, "13900001111");
                if (!(form is frmSelectFoods)) return false;
                return Home.Later(form, () =>
                {
                    var tile = Ui.FindAll<UIDishItem>(form).First(t => t.Visible && (string)t.Tag == "103");
                    for (int i = 0; i < times; i++) Ui.Click(tile);
                    Ui.Click(Ui.Find<UIButton>(form, "btnSetOK"));
                });
            });
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void StoredItemsAreCountedAndTakenOut()
        {
            // Stores 3 and takes out 1, so the back office must hold 2.
            Pick("会员存菜", 3);
            Pick("会员领菜", 1);

            string msg = "";
            // Asked of the back office directly with the fixture user's token; Single requires
            // exactly one stored row.
            var stored = new PosRemoteServices(AppConstVars.sUrl).GetDepositaryList(AppConstVars.sysUser.ccessToken, 1, 103, 20, 1, ref msg);
            Assert.Equal(2m, stored.Single().quantity);
        }
    }
}
