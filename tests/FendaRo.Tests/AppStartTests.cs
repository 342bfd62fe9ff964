/*
 * Drives Program.Main through its start-up dialogs as a user would, and checks which windows
 * appear and what the main window shows. The constructor clears stores 1000-1002, starts a
 * BackOfficeServer and writes its Url into the INI's WebAPI section, so the program under test
 * talks to that server. Ui.Run calls the handler for each form shown. The handler answers the four
 * expected forms and returns false for any other. Dispose stops the server, removes the test's
 * rows and resets the static state that Main leaves behind, so later tests start fresh.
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
    /// <summary>FendaRo.exe's start, Program.Main, as a user goes through it (under Xvfb).</summary>
    public class AppStartTests : System.IDisposable
    {
        private readonly Database db = new Database();
        private readonly BackOfficeServer server;

        public AppStartTests()
        {
            // Cleared first, so rows left by an aborted earlier run cannot change the counts this
            // test asserts.
            BackOfficeServer.Clear();
            server = new BackOfficeServer();
            // The program reads its back-office address from the INI, so it must be written before
            // Program.Main starts.
            IniFiles.IniWriteValue("WebAPI", "adminApiUrl", server.Url);
            IniFiles.IniWriteValue("WebAPI", "corehubUrl", "http://127.0.0.1");
        }

        public void Dispose()
        {
            server.Dispose();
            // Removes the print scheme that the test created in frmPrintSchemeInfo, matched by the
            // name it typed there.
            new Repository<weldetoprintscheme>().Delete(p => p.gearName == "AppStartTests");
            BackOfficeServer.Clear();
            db.Dispose();
            // Program.Main leaves the signed-in user, shift id and cached forms in statics.
            // Without this reset a later test would start logged in, with stale windows.
            AppConstVars.sysUser = null;
            AppConstVars.classId = 0;
            Program.frmMainWin = null;
            Program.frmDesks = null;
            Program.frmOrdering = null;
        }

        [Fact]
        public void LoginSchemeAndShiftThenHomePageAndTableMap()
        {
            var shown = new System.Collections.Generic.List<string>();
            int deskTiles = -1;
            object homePage = null;
            // Login as admin, name the print scheme, accept the shift, then on the main window
            // read the page, open the table map, count its desk tiles and close.
            Ui.Run(Program.Main, form =>
            {
                shown.Add(form.GetType().Name);
                switch (form)
                {
                    case frmLogin login:
                        login.txtUser.Text = "admin";
                        login.txtPassword.Text = "123456";
                        login.AcceptButton.PerformClick();
                        return true;
                    case frmPrintSchemeInfo scheme:
                        Ui.Find<Sunny.UI.UITextBox>(scheme).Text = "AppStartTests";
                        scheme.AcceptButton.PerformClick();
                        return true;
                    case frmClassOn classOn:
                        classOn.AcceptButton.PerformClick();
                        return true;
                    case FMainWin main:
                        // The selected tab's Tag identifies the open page; the assertion expects
                        // 1001, the home page.
                        homePage = main.MainTabControl.SelectedTab.Tag;
                        main.ShowTables();
                        deskTiles = Ui.FindAll<UITableItem>(Program.frmDesks).Count();
                        // Closing asks the exit question, which must show up in Ui.Messages for
                        // the last assertion.
                        main.Close();
                        return true;
                }
                return false;
            });

            // shown records every form, so this proves the order and that no dialog was skipped or
            // added before the main window.
            Assert.Equal(new[] { "frmLogin", "frmPrintSchemeInfo", "frmClassOn", "FMainWin" }, shown);
            Assert.Equal(1001, homePage);
            Assert.Equal(6, deskTiles);
            // A non-zero class id shows that accepting frmClassOn opened a shift.
            Assert.NotEqual(0, AppConstVars.classId);
            Assert.Contains("确认要退出系统吗？", Ui.Messages);
        }
    }
}
