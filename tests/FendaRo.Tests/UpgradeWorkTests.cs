/*
 * Copies the built bin into a fresh temp folder and puts a loose file and a zip into its DownLoad
 * subfolder. It then runs UpgradeWork.exe under mono there. The test checks that the zip entries,
 * nested ones included, and the loose file end up in the program folder and that DownLoad is gone.
 * Last, it looks up the restarted FendaRo.exe through /proc and kills it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace FendaRo.Tests
{
    public class UpgradeWorkTests : IDisposable
    {
        /// <summary>
        /// A new folder per test instance, deleted with its contents in Dispose.
        /// </summary>
        private readonly string app = Path.Combine(Path.GetTempPath(), "fendaro-upgrade-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(app, true);
        }

        /// <summary>UpgradeWork.exe run from a copy of bin: unpacks DownLoad over its folder, then starts FendaRo.exe there.</summary>
        [Fact]
        public void UpdateInDownLoadIsUnpackedIntoTheProgramFolderAndTheFrontDeskRestarted()
        {
            string bin = BackOfficeServer.Bin();
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                // The relative path is cut from bin by its length plus the separator.
                string to = Path.Combine(app, file.Substring(bin.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            string download = Path.Combine(app, "DownLoad");
            Directory.CreateDirectory(download);
            // A plain file in DownLoad, expected to be copied over as it is.
            File.WriteAllText(Path.Combine(download, "loose.txt"), "loose");
            using (var zip = new ZipOutputStream(File.Create(Path.Combine(download, "update.zip"))))
            {
                // The sub/ entry checks that nested folders are created while unpacking.
                foreach (var (name, text) in new[] { ("FendaRo.txt", "new"), ("sub/deep.txt", "deep") })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
                    zip.Write(data, 0, data.Length);
                }
            }
            // The old root file, which the zip's entry must overwrite with "new".
            File.WriteAllText(Path.Combine(app, "FendaRo.txt"), "old");

            // Started with the copy as its working folder, so the relative exe name resolves
            // there.
            var start = new ProcessStartInfo("mono", "UpgradeWork.exe") { WorkingDirectory = app, UseShellExecute = false };
            using (var upgrade = Process.Start(start))
                Assert.True(upgrade.WaitForExit(60000));

            Assert.Equal("new", File.ReadAllText(Path.Combine(app, "FendaRo.txt")));
            Assert.Equal("deep", File.ReadAllText(Path.Combine(app, "sub", "deep.txt")));
            Assert.Equal("loose", File.ReadAllText(Path.Combine(app, "loose.txt")));
            Assert.False(Directory.Exists(download));
            // The restarted front desk finds its libraries beside it and keeps running.
            Thread.Sleep(5000);
            // Scans the numeric /proc entries for a command line naming both this folder and
            // FendaRo.exe; entries that cannot be read count as no match.
            var frontDesk = Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(pid => pid.All(char.IsDigit))
                .FirstOrDefault(pid => { try { string cmd = File.ReadAllText("/proc/" + pid + "/cmdline"); return cmd.Contains(app) && cmd.Contains("FendaRo.exe"); } catch { return false; } });
            Assert.NotNull(frontDesk);
            // Ends the restarted front desk so it does not outlive the test.
            Process.GetProcessById(int.Parse(frontDesk)).Kill();
        }
    }
}
