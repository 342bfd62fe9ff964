using System;
using FendaRo.App;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Xunit;
using Yitter.IdGenerator;

namespace FendaRo.Tests
{
    [CollectionDefinition("FrontDesk")]
    public class FrontDeskCollection : ICollectionFixture<FrontDesk> { }

    /// <summary>
    /// The front desk as the start leaves it, for the job tests of collection "FrontDesk": the
    /// back-office stand-in, `admin` of store 1001 logged in through frmLogin (with the data pull),
    /// a print scheme for the printer on 127.0.0.1, the system parameters read and a shift open.
    /// Every local row of the stand-in's stores is deleted before and after.
    /// </summary>
    public sealed class FrontDesk : IDisposable
    {
        public const int StoreId = 1001;
        public readonly BackOfficeServer BackOffice;
        private readonly Database db = new Database();
        private readonly weldetoprintscheme scheme;

        public FrontDesk()
        {
            BackOfficeServer.Clear();
            BackOffice = new BackOfficeServer();
            IniFiles.IniWriteValue("WebAPI", "adminApiUrl", BackOffice.Url);
            IniFiles.IniWriteValue("WebAPI", "corehubUrl", "http://127.0.0.1");
            YitIdHelper.SetIdGenerator(new IdGeneratorOptions(1));
            ProcessUtil.SetWebUrlInit();
            AppConstVars.sUrl = BackOffice.Url;
            string msg;
            if (frmLogin.Login("admin", "123456", out msg) == null) throw new InvalidOperationException("login failed: " + msg);
            scheme = new weldetoprintscheme { printerType = 1, sendPrintWay = 2, gearName = "前台收银", printerName = "默认打印机", region = "前台收银", printerIP = "127.0.0.1", defaultFlag = true };
            scheme.id = (int)new weldetoprintschemeServices().InsertReturnBigIdentity(scheme);
            IniFiles.IniWriteValue("SystemPara", "printscheme_id", scheme.id.ToString());
            ProcessUtil.GetSystemPara();
            if (frmClassOn.StartClass(100) == 0) throw new InvalidOperationException("no shift");
        }

        /// <summary>The main window as the start shows it, its pages made anew.</summary>
        public static void ShowMainWindow()
        {
            Program.frmDesks = null;
            Program.frmOrdering = null;
            Program.frmMainWin = new FMainWin();
            Program.frmMainWin.Show();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>Disposes the main window and the pages it keeps in Program, so the next FMainWin makes new ones.</summary>
        public static void CloseMainWindow()
        {
            Program.frmMainWin.Dispose();
            Program.frmMainWin = null;
            Program.frmDesks = null;
            Program.frmOrdering = null;
        }

        public void Dispose()
        {
            BackOffice.Dispose();
            BackOfficeServer.Clear();
            new weldetoprintschemeServices().DeleteById(scheme.id);
            db.Dispose();
            AppConstVars.sysUser = null;
            AppConstVars.classId = 0;
            AppConstVars.sUrl = "";
            Program.frmMainWin = null;
            Program.frmDesks = null;
            Program.frmOrdering = null;
            Program.frmCustShow = null;
        }
    }
}
