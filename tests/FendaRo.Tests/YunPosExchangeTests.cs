/*
 * Tests the YunPosExchange console code in three groups. The first runs against the shared MariaDB
 * through the Database fixture, and the second covers the Run key entry. The third runs DownFile
 * against a local HttpListener that serves a temp folder as the update site. The database and
 * update tests set static AppConstVars values and reset them or rebuild them in their
 * constructors, so each test starts from known globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using Xunit;
using YunPosExchange;

namespace FendaRo.Tests
{
    /// <summary>
    /// 004 YunPosExchange against MariaDB: the context load and the purge of old print tasks. The
    /// database is shared, so the tests touch only rows of store Store (print tasks: batch Store)
    /// and the setup row id 1, which the console reads first.
    /// </summary>
    public class YunPosExchangeDbTests : IClassFixture<Database>, IDisposable
    {
        /// <summary>
        /// Used as store id, as user ids and as the print task batch id, so cleanup can find every
        /// row these tests make.
        /// </summary>
        private const int Store = 990041;
        private readonly Repository<weldetoprinttaskdetail> tasks = new Repository<weldetoprinttaskdetail>();

        public YunPosExchangeDbTests(Database db)
        {
            // GetSysPara reads these two ini values into AppConstVars.updateUrl and softName, as
            // asserted below.
            IniFiles.IniWriteValue("FilesUpdate", "https", "http://127.0.0.1:8");
            IniFiles.IniWriteValue("FilesUpdate", "name", "pos");
            // Runs before each test as well as after it, so rows left by an earlier run do not
            // change the results.
            Clear();
        }

        private void Clear()
        {
            new Repository<weldetosystemsetup>().Delete(s => s.storeId == Store);
            new Repository<weldetostore>().Delete(s => s.id == Store);
            new Repository<sysuser>().Delete(u => u.storeId == Store);
            tasks.Delete(t => t.batchId == Store);
        }

        public void Dispose()
        {
            Clear();
            // Static globals are reset so later tests do not see this store's context.
            AppConstVars.systemsetup = null;
            AppConstVars.sysUser = null;
        }

        [Fact]
        public void ContextIsTheStoreOfTheSetupAndItsLastLoggedInUser()
        {
            // The console reads the setup row with id 1, so this test puts its store there.
            new Repository<weldetosystemsetup>().Insert(new weldetosystemsetup { id = 1, storeId = Store, printTaskDays = 3 });
            new Repository<weldetostore>().Insert(new weldetostore { id = Store, storeName = "一号店", channel = 2, corpId = 7, createTime = DateTime.Now });
            // Two users of the store; the one logged in an hour ago is newer, so 晚班 must be the
            // one chosen.
            new Repository<sysuser>().InsertRange(new List<sysuser>
            {
                new sysuser { id = Store, storeId = Store, userName = "早班", phone = "", loginTime = DateTime.Now.AddHours(-2) },
                new sysuser { id = Store + 1, storeId = Store, userName = "晚班", phone = "", loginTime = DateTime.Now.AddHours(-1) },
            });

            Assert.True(SysClass.GetSysPara());

            Assert.Equal(Store, AppConstVars.systemsetup.storeId);
            var user = AppConstVars.sysUser;
            Assert.Equal(("晚班", "一号店", 2, 7), (user.userName, user.storeName, user.channel, user.corpId));
            Assert.Equal(("http://127.0.0.1:8", "pos"), (AppConstVars.updateUrl, AppConstVars.softName));
        }

        [Fact]
        public void PrintTasksOlderThanTheSetDaysArePurged()
        {
            // With 3 days kept, the task created 4 days ago is purged and the one from 2 days ago
            // stays.
            AppConstVars.systemsetup = new weldetosystemsetup { storeId = Store, printTaskDays = 3 };
            tasks.InsertRange(new List<weldetoprinttaskdetail>
            {
                new weldetoprinttaskdetail { batchId = Store, id = 1, createTime = DateTime.Now.AddDays(-4) },
                new weldetoprinttaskdetail { batchId = Store, id = 2, createTime = DateTime.Now.AddDays(-2) },
            });

            Assert.True(SysClass.GetClearData());

            Assert.Equal(new long[] { 2 }, tasks.GetList(t => t.batchId == Store).Select(t => t.id));
        }
    }

    /// <summary>004 AutoStartHelper: the Run key entry that the console sets at start.</summary>
    public class YunPosExchangeAutoStartTests
    {
        [Fact]
        public void AutoRunIsSetAndCancelledInTheRunKey()
        {
            // Sets and then removes the "YunPosExchange" entry, checking GetAutoRun after each
            // step.
            var helper = new AutoStartHelper();
            Assert.True(helper.SetAutoRun("YunPosExchange", Application.ExecutablePath, true));
            Assert.True(helper.GetAutoRun());

            Assert.True(helper.SetAutoRun("YunPosExchange", Application.ExecutablePath, false));
            Assert.False(helper.GetAutoRun());
        }
    }

    /// <summary>
    /// 004 DownFile against an update folder served on a free loopback port. DownFile works in the
    /// program's folder, which here is the test runner's: the tests remove what they put there.
    /// </summary>
    public class YunPosExchangeUpdateTests : IDisposable
    {
        private readonly string site = Path.Combine(Path.GetTempPath(), "fendaro-site-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// DownFile works in the runner's own folder, so the tests create DownLoad, Temp and
        /// UpdateListEx.xml there.
        /// </summary>
        private readonly string app = Application.StartupPath;
        private readonly HttpListener server = new HttpListener();
        private readonly List<string> log = new List<string>();

        public YunPosExchangeUpdateTests()
        {
            // Dispose deletes these three names, so the constructor refuses to start if any of
            // them already exists in the runner's folder.
            foreach (string name in new[] { "DownLoad", "Temp", "UpdateListEx.xml" })
                Assert.False(File.Exists(Path.Combine(app, name)) || Directory.Exists(Path.Combine(app, name)), "left in " + app + ": " + name);
            // Binding to port 0 lets the system pick a free port, which is read and released for
            // the HttpListener to use.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // A background thread, so it does not keep the runner's process alive.
            new Thread(Serve) { IsBackground = true }.Start();
            // DownFile builds its URLs from updateUrl and softName, which is why the site's files
            // sit under pos/.
            AppConstVars.updateUrl = "http://127.0.0.1:" + port;
            AppConstVars.softName = "pos";
        }

        private void Serve()
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends this loop.
                try { context = server.GetContext(); }
                catch (Exception) { return; }
                // The request path is unescaped and made relative, then joined to the site folder.
                string file = Path.Combine(site, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(file))
                {
                    byte[] data = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            server.Close();
            Directory.Delete(site, true);
            foreach (string name in new[] { "DownLoad", "Temp" })
                if (Directory.Exists(Path.Combine(app, name)))
                    Directory.Delete(Path.Combine(app, name), true);
            // File.Delete does not throw when the list was never installed.
            File.Delete(Path.Combine(app, "UpdateListEx.xml"));
        }

        /// <summary>Puts version ver of the package on the server: the list and its three files.</summary>
        private void Publish(string ver)
        {
            // The report subfolder checks that DownFile keeps each file's Folder in DownLoad.
            Directory.CreateDirectory(Path.Combine(site, "pos", "report"));
            File.WriteAllText(Path.Combine(site, "pos", "UpdateListEx.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<AutoUpdater><Files>\n" +
                $"  <File Name=\"FendaRo.exe\" Ver=\"{ver}\" Folder=\"\" />\n" +
                $"  <File Name=\"bill.grf\" Ver=\"{ver}\" Folder=\"report\" />\n" +
                "  <File Name=\"UpgradeWork.exe\" Ver=\"1.0\" Folder=\"\" />\n" +
                "</Files></AutoUpdater>\n");
            File.WriteAllText(Path.Combine(site, "pos", "FendaRo.exe"), "exe " + ver);
            File.WriteAllText(Path.Combine(site, "pos", "report", "bill.grf"), "grf " + ver);
            File.WriteAllText(Path.Combine(site, "pos", "UpgradeWork.exe"), "upgrade");
        }

        private void InstallLocalList()
        {
            // The local list becomes the one just published, so only files whose version differs
            // in a later Publish count as new.
            File.Copy(Path.Combine(site, "pos", "UpdateListEx.xml"), Path.Combine(app, "UpdateListEx.xml"));
        }

        private void DownLoad()
        {
            var down = new DownFile();
            // Every log line DownFile writes is kept for the assertions.
            down.SetLog += log.Add;
            down.DownLoad();
        }

        [Fact]
        public void CheckFindsNothingNewWhenTheServerListMatchesTheLocalOne()
        {
            Publish("1.0.1");
            InstallLocalList();

            DownLoad();

            // Same list on both sides: DownFile only logs that there is nothing to fetch and
            // creates no DownLoad.
            Assert.Contains(log, m => m.Contains("当前没有升级文件可下载"));
            Assert.False(Directory.Exists(Path.Combine(app, "DownLoad")));
        }

        [Fact]
        public void FilesNewerOnTheServerAreDownloadedIntoDownLoad()
        {
            Publish("1.0.1");
            InstallLocalList();
            // Local list at 1.0.1, server at 1.0.2: the two files with newer versions are fetched,
            // and UpgradeWork.exe is not.
            Publish("1.0.2");

            DownLoad();

            string download = Path.Combine(app, "DownLoad");
            Assert.Equal("exe 1.0.2", File.ReadAllText(Path.Combine(download, "FendaRo.exe")));
            Assert.Equal("grf 1.0.2", File.ReadAllText(Path.Combine(download, "report", "bill.grf")));
            Assert.False(File.Exists(Path.Combine(download, "UpgradeWork.exe")));
            // Two files counted, two fetched, and DownFileFlag left false.
            Assert.Equal((2, 2, false), (AppConstVars.DownFileCount, AppConstVars.DownFileYes, AppConstVars.DownFileFlag));
        }
    }
}
