using System;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace YunPosExchange
{
    /// <summary>
    /// 云餐饮控制台: loads the store context, purges old print tasks, registers autostart, and every
    /// API.dTime minutes checks the update server and downloads a newer package into DownLoad
    /// (UpgradeWork.exe installs it). What it does goes to the log box and to Log\*.txt.
    /// </summary>
    internal class frmMain : Form
    {
        private readonly TextBox txtLog = new TextBox();
        private readonly Timer timer = new Timer();
        private readonly StringBuilder round = new StringBuilder();

        public frmMain()
        {
            Text = "云餐饮控制台";
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterScreen;
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;
            txtLog.Dock = DockStyle.Fill;
            Controls.Add(txtLog);
            timer.Interval = API.dTime * 60 * 1000; // dTime in minutes
            timer.Tick += (s, e) => StartDownLoad();
            Load += (s, e) => StartUp();
            Shown += (s, e) => { StartDownLoad(); timer.Start(); };
        }

        private void StartUp()
        {
            try
            {
                if (SysClass.GetSysPara())
                {
                    AddLog(Stamp(string.Format("已加载门店 {0}（{1}），用户 {2}；已清理 {3} 天前的打印任务。", AppConstVars.sysUser.storeName,
                        AppConstVars.systemsetup.storeId, AppConstVars.sysUser.userName, Math.Max(1, AppConstVars.systemsetup.printTaskDays))));
                    AddLog(Stamp("更新服务器：" + AppConstVars.updateUrl + "/" + AppConstVars.softName));
                }
                else
                    AddLog(Stamp("未找到系统设置、门店或用户，系统参数未加载。"));
            }
            catch (Exception ex)
            {
                AddLog(Stamp("加载系统参数出错：" + ex.Message));
            }
            try
            {
                AutoStartHelper helper = new AutoStartHelper();
                helper.SetAutoRun("YunPosExchange", Application.ExecutablePath, true);
                // Mono has no Startup folder (""): there the Run key is the only autostart.
                if (Environment.GetFolderPath(Environment.SpecialFolder.Startup) != "")
                    helper.SetAutoStarShortCut(true);
                AddLog(Stamp(helper.GetAutoRun() ? "已设置开机启动。" : "开机启动未能写入注册表。"));
            }
            catch (Exception ex)
            {
                AddLog(Stamp("设置开机启动出错：" + ex.Message));
            }
            FlushLog();
        }

        /// <summary>
        /// One update round in the background; a round still running is not doubled, and without
        /// an update server ([FilesUpdate] https, read by GetSysPara) there is none.
        /// </summary>
        private void StartDownLoad()
        {
            if (AppConstVars.DownFileFlag || AppConstVars.updateUrl == "")
                return;
            AppConstVars.DownFileFlag = true;
            DownFile down = new DownFile();
            down.SetLog += msg => OnUi(() => AddLog(msg.TrimEnd()));
            Task.Run(() => down.DownLoad()).ContinueWith(t => OnUi(FlushLog));
        }

        private void OnUi(Action action)
        {
            if (!IsDisposed)
                BeginInvoke(action);
        }

        private static string Stamp(string msg)
        {
            return DateTime.Now.ToString() + "  " + msg;
        }

        private void AddLog(string line)
        {
            txtLog.AppendText(line + Environment.NewLine);
            round.Append(line).Append("\r\n");
        }

        /// <summary>Writes the round's lines as one file under Log\.</summary>
        private void FlushLog()
        {
            if (round.Length == 0)
                return;
            SysClass.WriteTxtLog(round.ToString());
            round.Clear();
        }
    }
}
