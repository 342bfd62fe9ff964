/*
 * Holds the app's shared state in plain static fields, plus a background picture fetcher. Several
 * fields start as empty objects so readers never see null, while sysUser and printServices stay
 * null until they are assigned. DownLoadFile keeps a locked queue: AddDown enqueues a url, a
 * folder and a file path, and StartDown launches workers that drain the queue and exit once it is
 * empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using FendaRo.Model;
using FendaRo.PrintService;

namespace FendaRo.App
{
    /// <summary>
    /// 全局变量: what the start, the login and ProcessUtil.GetSystemPara set, and every page reads.
    /// </summary>
    public static class AppConstVars
    {
        public static weldetosystemsetup systemsetup = new weldetosystemsetup();
        /// <summary>
        /// This is null until login; FNavigation checks it before reading the user name.
        /// </summary>
        public static sysuser sysUser;
        public static sysrolepos sysUserRole = new sysrolepos();
        public static weldetostore sysStore = new weldetostore();
        public static List<weldetopayments> sysPayments = new List<weldetopayments>();
        /// <summary>当前班次 id (0: no open shift)</summary>
        public static long classId;
        /// <summary>
        /// This is null when no default printer is set; FOrdering checks for null and refuses to
        /// print.
        /// </summary>
        public static PrintServices printServices;
        /// <summary>后台接口地址 (ProcessUtil.SetWebUrlInit)</summary>
        public static string sUrl = "";
        public static int mCashBoxType;
        public static string mCashBoxPort = "";
        public static int mWeighMode;
        public static int mConvert = 1;
        public static int mScaleType;
        public static int mReadType;
        public static bool IsSummation;
        public static bool mobilePayOnPos;
        public static bool showFullScreen;
        public static bool isMoreSite;
        public static bool isAdminUser;
        public static bool isQueryPay;
        public static bool isDownLoadFile;
        public static DownLoadFile downLoadFile = new DownLoadFile();
    }

    /// <summary>
    /// Queue of pictures to fetch (AddDown) that StartDown fetches in the background, a few at a time.
    /// </summary>
    public class DownLoadFile
    {
        private readonly Queue<string[]> queue = new Queue<string[]>();

        public void AddDown(string url, string dirPath, int tag, string filePath)
        {
            // Only the url, folder and file path are queued, in that order; Run reads them as
            // item[0], item[1] and item[2].
            lock (queue) queue.Enqueue(new[] { url, dirPath, filePath });
        }

        public void StartDown(int threads)
        {
            // Each worker is started without being awaited, so StartDown returns at once.
            for (int i = 0; i < threads; i++) Task.Run(Run);
        }

        private async Task Run()
        {
            using (var client = new HttpClient())
                while (true)
                {
                    string[] item;
                    // A worker ends as soon as it finds the queue empty, so entries added later
                    // wait until StartDown is called again.
                    lock (queue) { if (queue.Count == 0) return; item = queue.Dequeue(); }
                    // An error while fetching or writing one picture drops that entry, and the
                    // loop goes on with the next.
                    try
                    {
                        // A picture that is already on disk is not fetched again.
                        if (File.Exists(item[2])) continue;
                        Directory.CreateDirectory(item[1]);
                        var bytes = await client.GetByteArrayAsync(item[0]);
                        File.WriteAllBytes(item[2], bytes);
                    }
                    catch { }
                }
        }
    }
}
