using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UpgradeWork;
using Xunit;

namespace FendaRo.Tests
{
    public class UpgradeWorkTests : IDisposable
    {
        private readonly string app = Path.Combine(Path.GetTempPath(), "fendaro-upgrade-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(app, true);
        }

        [Fact]
        public void UpdateInDownLoadIsUnpackedIntoTheProgramFolder()
        {
            string download = Path.Combine(app, "DownLoad");
            Directory.CreateDirectory(download);
            File.WriteAllText(Path.Combine(download, "loose.txt"), "loose");
            using (var zip = new ZipOutputStream(File.Create(Path.Combine(download, "update.zip"))))
            {
                foreach (var (name, text) in new[] { ("FendaRo.txt", "new"), ("sub/deep.txt", "deep") })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(text);
                    zip.Write(data, 0, data.Length);
                }
            }
            File.WriteAllText(Path.Combine(app, "FendaRo.txt"), "old");
            frmMain.mCurrentPath = app;
            frmMain.mDownLoadPath = app + @"\DownLoad";

            using (var form = new frmMain())
                form.MoveFile();

            Assert.Equal("new", File.ReadAllText(Path.Combine(app, "FendaRo.txt")));
            Assert.Equal("deep", File.ReadAllText(Path.Combine(app, "sub", "deep.txt")));
            Assert.Equal("loose", File.ReadAllText(Path.Combine(app, "loose.txt")));
            Assert.False(Directory.Exists(download));
        }
    }
}
