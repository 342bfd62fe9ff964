/*
 * Runs bin/BackOffice.exe as a child process on a free loopback port. Its JSON data is copied into
 * a fresh temporary folder, so every instance starts from the same data and the shipped files
 * never change. The constructor returns only after the process prints a line containing
 * "listening", and Url is usable from then on. Dispose kills the process and deletes the folder.
 * Clear works on the local database, not on the server: it deletes the rows of the three store ids
 * from every table that has a storeId column.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using FendaRo.Repository;
using FendaRo.Model;

namespace FendaRo.Tests
{
    /// <summary>
    /// The back-office stand-in (bin/BackOffice.exe) on a free loopback port with a temp copy of
    /// its data folder; stopped on Dispose. Clear deletes the local rows of its stores (1000-1002).
    /// </summary>
    public sealed class BackOfficeServer : IDisposable
    {
        /// <summary>
        /// Rows of any other store are left untouched by Clear.
        /// </summary>
        public static readonly int[] Stores = { 1000, 1001, 1002 };
        public readonly string Url;
        /// <summary>
        /// A new GUID per instance keeps concurrent or leftover instances from sharing a data
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "fendaro-backoffice-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        /// <summary>The solution's bin folder (where the build puts the programs), found above the tests' folder.</summary>
        public static string Bin()
        {
            // Climbs one directory at a time from the test's base folder until bin/BackOffice.exe
            // is found. TrimEnd drops a trailing separator, without which GetDirectoryName would
            // return the same folder. Above the root GetDirectoryName gives null, which ends the
            // loop.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            while (bin != null && !File.Exists(Path.Combine(bin, "bin", "BackOffice.exe"))) bin = Path.GetDirectoryName(bin.TrimEnd(Path.DirectorySeparatorChar));
            if (bin == null) throw new FileNotFoundException("bin/BackOffice.exe not found above " + AppDomain.CurrentDomain.BaseDirectory);
            return Path.Combine(bin, "bin");
        }

        public BackOfficeServer()
        {
            string bin = Bin();
            string data = Path.Combine(dir, "data");
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(bin, "BackOfficeData"), "*.json"))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            // Port 0 makes the OS pick a free port. The listener is stopped at once so the server
            // can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            // Under Mono the exe is started through the mono launcher with its quoted path first;
            // otherwise it runs directly. In both cases the arguments are the port and the quoted
            // data folder.
            bool mono = Type.GetType("Mono.Runtime") != null;
            string exe = Path.Combine(bin, "BackOffice.exe");
            server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port + " \"" + data + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // The handler sets the event at the first output line containing "listening". Standard
            // error is drained as well, so a full redirected pipe cannot stall the child.
            var listening = new System.Threading.ManualResetEventSlim();
            server.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // A throwing constructor hands the caller no object to dispose, so the process and the
            // folder are cleaned up here first.
            if (!listening.Wait(TimeSpan.FromSeconds(20)))
            {
                Dispose();
                throw new TimeoutException("the back-office stand-in did not start");
            }
        }

        public void Dispose()
        {
            // HasExited and Kill throw InvalidOperationException when there is no process to act
            // on; that is ignored so the folder is still deleted. WaitForExit lets the process
            // release the data files before the delete.
            try { if (!server.HasExited) server.Kill(); server.WaitForExit(5000); } catch (InvalidOperationException) { }
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>Deletes every local row of the stand-in's stores: all tables with a storeId, the store rows and the pulled roles.</summary>
        public static void Clear()
        {
            var db = new Repository<sysuser>().Context;
            string stores = string.Join(",", Stores);
            // Finds every table in the current schema with a storeId column, so a new table is
            // covered without being listed here.
            var tables = db.Ado.GetDataTable("SELECT TABLE_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME = 'storeId'");
            foreach (System.Data.DataRow row in tables.Rows)
                db.Ado.ExecuteCommand($"DELETE FROM `{row[0]}` WHERE `storeId` IN ({stores})");
            // Store rows are keyed by id, not storeId.
            db.Ado.ExecuteCommand($"DELETE FROM `weldetostore` WHERE `id` IN ({stores})");
            // The pulled roles have no storeId, so they are deleted by their ids.
            db.Ado.ExecuteCommand("DELETE FROM `sysrolepos` WHERE `id` IN (1, 2)");
        }
    }
}
