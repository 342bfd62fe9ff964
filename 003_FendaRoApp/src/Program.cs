using System;
using System.Windows.Forms;
using MySqlHelper = FendaRo.Repository.MySqlHelper;
using MySqlConnector;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    /// <summary>
    /// FendaRo.exe: database settings, id generator, schema upgrade, login, then the main window.
    /// The settings are appconfig.ini next to the exe (IniFiles).
    /// </summary>
    public static class Program
    {
        public static FMainWin frmMainWin;
        public static frmDeskMain frmDesks;
        public static FOrdering frmOrdering;
        public static frmCustomerDisplay frmCustShow;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Until the database answers, the connection settings are asked for; cancel ends the program.
            while (!CanConnect(out _))
            {
                using (var frm = new frmDBConnect())
                    if (frm.ShowDialog() != DialogResult.OK) return;
            }

            YitIdHelper.SetIdGenerator(new IdGeneratorOptions(1));
            new FendaRo.DataHelper().SetDataUpgrade();
            // The back-office address is wanted by the login already.
            ProcessUtil.SetWebUrlInit();

            using (var login = new frmLogin())
                if (login.ShowDialog() != DialogResult.OK) return;

            // The login may have written the store's system setup: the addresses are read again.
            ProcessUtil.SetWebUrlInit();
            ProcessUtil.SetSystemInit();

            Program.frmMainWin = new FMainWin();
            Application.Run(Program.frmMainWin);
        }

        /// <summary>
        /// Connects with the settings now in appconfig.ini (through MySqlHelper, whose cached
        /// string is dropped first) and tells whether the database answered.
        /// </summary>
        public static bool CanConnect(out string error)
        {
            error = "";
            try
            {
                MySqlHelper.mysqlConnect = "";
                var builder = new MySqlConnectionStringBuilder(MySqlHelper.GetMysqlString()) { ConnectionTimeout = 5 };
                using (var conn = new MySqlConnection(builder.ConnectionString))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
