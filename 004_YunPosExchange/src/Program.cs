using System;
using System.Windows.Forms;

namespace YunPosExchange
{
    internal static class Program
    {
        /// <summary>
        /// The console started at logon (Run key and Startup shortcut that AutoStartHelper sets).
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
