using System;
using System.IO;
using System.Net;

namespace YunPosExchange
{
    /// <summary>Downloads one update file over HTTP, reporting its size and progress.</summary>
    internal class httpDown
    {
        public delegate void InitalBar(Int64 size);
        public event InitalBar initalProgressbar;

        public delegate void SetBarProgress(Int64 size);
        public event SetBarProgress setBarprogress;

        public delegate void setLog(string msg);
        public event setLog SetLog;

        /// <summary>
        /// Saves url's file into dir (created when missing) under the url's last name. index is
        /// the file's number in the download, for the log. Errors reach the caller.
        /// </summary>
        public void HttpDownload(string url, string dir, int index)
        {
            string fileName = Uri.UnescapeDataString(url.Substring(url.LastIndexOf('/') + 1));
            dir = dir.TrimEnd('\\', '/');
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, fileName);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream input = response.GetResponseStream())
            {
                initalProgressbar?.Invoke(response.ContentLength);
                try
                {
                    using (FileStream output = File.Create(file))
                    {
                        byte[] buffer = new byte[8192];
                        long done = 0;
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            done += read;
                            setBarprogress?.Invoke(done);
                        }
                    }
                }
                catch
                {
                    // A broken transfer leaves no half file for UpgradeWork to install.
                    File.Delete(file);
                    throw;
                }
            }
            AppConstVars.DownFileYes++;
            SetLog?.Invoke(DateTime.Now.ToString() + string.Format("  已下载第{0}个文件：{1}\r\n", index, fileName));
        }
    }
}
