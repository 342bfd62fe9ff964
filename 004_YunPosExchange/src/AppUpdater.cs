using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace YunPosExchange
{
    /// <summary>
    /// Fetches the update server's file list UpdateListEx.xml and compares it with the local one.
    /// The list names each file with its version and its sub-folder (empty for the program folder):
    /// <code>
    /// &lt;AutoUpdater&gt;&lt;Files&gt;
    ///   &lt;File Name="FendaRo.exe" Ver="1.0.2" Folder="" /&gt;
    /// &lt;/Files&gt;&lt;/AutoUpdater&gt;
    /// </code>
    /// </summary>
    internal class AppUpdater : IDisposable
    {
        public const string ListName = "UpdateListEx.xml";

        /// <summary>Address of the server's UpdateListEx.xml.</summary>
        public string UpdaterUrl { get; set; }

        /// <summary>Downloads UpdaterUrl to dir\UpdateListEx.xml, dropping an earlier copy first.</summary>
        public void DownAutoUpdateFile(string dir)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, ListName);
            if (File.Exists(file))
                File.Delete(file);
            using (WebClient client = new WebClient())
                client.DownloadFile(UpdaterUrl, file);
        }

        /// <summary>No local list yet: every file of the new list is an update.</summary>
        public int CheckForUpdate(string newXml, out Hashtable updateFileList)
        {
            return Collect(ReadList(newXml), new Dictionary<string, string>(), out updateFileList);
        }

        /// <summary>
        /// Files of the new list that the old list lacks or has with another version. The table is
        /// keyed 0..n-1; each value is { name, version, folder }. Returns n.
        /// </summary>
        public int CheckForUpdate(string newXml, string oldXml, out Hashtable updateFileList)
        {
            var old = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] file in ReadList(oldXml))
                old[file[2] + "/" + file[0]] = file[1];
            return Collect(ReadList(newXml), old, out updateFileList);
        }

        private static int Collect(List<string[]> files, Dictionary<string, string> old, out Hashtable updateFileList)
        {
            updateFileList = new Hashtable();
            foreach (string[] file in files)
            {
                string version;
                if (!old.TryGetValue(file[2] + "/" + file[0], out version) || version != file[1])
                    updateFileList.Add(updateFileList.Count, file);
            }
            return updateFileList.Count;
        }

        private static List<string[]> ReadList(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            var files = new List<string[]>();
            foreach (XmlElement file in doc.SelectNodes("//File"))
            {
                string name = file.GetAttribute("Name").Trim();
                if (name != "")
                    files.Add(new[] { name, file.GetAttribute("Ver").Trim(), file.GetAttribute("Folder").Trim() });
            }
            return files;
        }

        public void Dispose()
        {
        }
    }
}
