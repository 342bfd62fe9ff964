/*
 * Stops certain running programs when the form loads, then, once it is shown, applies an update
 * from the DownLoad folder under the startup folder. MoveFile drives the steps in order: Unzip
 * extracts every zip in that folder into the folder itself, CopyDirectory copies the whole folder
 * tree (zip files included) over the startup folder, and DeleteDir removes the download folder.
 * The static paths and progressBar1 are shared by these steps. Whatever the outcome, MoveFile ends
 * by waiting, launching the front-end executable if present, and exiting.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;

namespace UpgradeWork
{
    public class frmMain : Form
    {
        /// <summary>
        /// Both paths are fixed once at type load from the startup folder, so every method works on
        /// the same source and target.
        /// </summary>
        public static string mCurrentPath = Application.StartupPath;        //当前路径
        public static string mDownLoadPath = Application.StartupPath + @"\DownLoad";//买家下载升级文件夹
        private Label lbl_ThisTime;
        private Label lbl_ThatTime;
        private ProgressBar progressBar1;
        private Label label1;
        /// <summary>
        /// Remains null unless the designer adds components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Runs before the update starts, so that matching processes release their files and
            // can be overwritten.
            Process[] proc = Process.GetProcesses();
            foreach (Process p in proc)
            {
                // The name is lowercased and ".exe" is appended, so matching ignores case; for
                // example "AutoUpdate" becomes "autoupdate.exe".
                string pProc = p.ProcessName.ToLower() + ".exe";
                if (pProc == "fendaro.exe" || pProc == "autoupdate.exe" || pProc == "yunposexchange.exe")
                {
                    // Disposes each ProcessThread entry of the process before killing it.
                    for (int i = 0; i < p.Threads.Count; i++)
                        p.Threads[i].Dispose();
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// 判断文件是否是Zip文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool isZip(string fileName)
        {
            bool result = false;
            string name = Path.GetFileName(fileName);
            // For example "pkg.v2.zip" splits into three parts and the last, "zip", matches; a
            // name without a dot returns false.
            if (name.Split('.').Length > 1)
            {
                if (name.Split('.')[name.Split('.').Length - 1].ToLower() == "zip")
                { result = true; }
            }

            return result;
        }

        public void MoveFile()
        {
            bool mSuccess = false;
            try
            {
                this.Refresh();

                // If the folder is missing, the finally block still runs, so the front end is
                // restarted without updating.
                if (!Directory.Exists(mDownLoadPath)) //没有下载升级包，直接启动前台
                {
                    return;
                }

                progressBar1.Value = 0;
                try
                {
                    // This local is set but never read.
                    mSuccess = true;
                    //解压Zip包
                    Unzip();

                    // Extraction must come first so that extracted files are in the folder when it
                    // is copied.
                    if (!CopyDirectory(mDownLoadPath, mCurrentPath, true))//将文件从下载文件夹移动到执行程序目录下
                        throw new IOException("复制文件失败");
                    DeleteDir(mDownLoadPath);//删除下载文件夹

                    // Fills the bar after the copy and delete, whatever count the copy reached.
                    progressBar1.Value = progressBar1.Maximum;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("更新失败！" + ex.Message.ToString());
                    // This return still passes through the finally block, so the app restarts the
                    // front end even after a failed update.
                    return;
                }
            }
            catch
            {}
            finally
            {
                // Two-second pause so the user can see the final state before the form closes.
                Thread.Sleep(2000);
                string mFileName = Path.Combine(Application.StartupPath, "FendaRo.exe");
                if (File.Exists(mFileName))
                {
                    Process.Start(mFileName);
                    Application.Exit();
                }

                Application.Exit();
            }
        }
        /// <summary>
        /// 解压Zip包
        /// </summary>
        private void Unzip()
        {
            // Same guard as MoveFile, so Unzip can be called alone.
            if (!Directory.Exists(mDownLoadPath)) //没有下载升级包，直接启动前台
            {
                return;
            }
            string[] mFilesName = Directory.GetFiles(mDownLoadPath);
            foreach (string mfile in mFilesName)
            {
                if (isZip(mfile))
                {
                    // Any zip that fails aborts the loop with an exception caught in MoveFile;
                    // zips after it are not extracted.
                    if (!UnZipFile(mfile, mDownLoadPath))
                        throw new IOException("解压失败");
                }
            }
        }
        /// <summary>
        /// 解压Zip包
        /// </summary>
        /// <param name="zipFilePath">Zip文件路径</param>
        /// <param name="localPath">解压到的本地路径</param>
        /// <returns></returns>
        private bool UnZipFile(string zipFilePath, string localPath)
        {
            bool result = true;
            try
            {
                if (!File.Exists(zipFilePath))
                {
                    return false;
                }

                // Entries are read in sequence; each Read below returns bytes of the current entry
                // only.
                using (ZipInputStream inputStream = new ZipInputStream(File.OpenRead(zipFilePath)))
                {
                    ZipEntry entry;
                    while ((entry = inputStream.GetNextEntry()) != null)
                    {
                        string fileName = Path.GetFileName(entry.Name);
                        string basePath = Path.GetFullPath(localPath);
                        string basePrefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
                        // An entry name is resolved against the extraction folder; for "../x.dll"
                        // the result lies outside it, fails the prefix test and is skipped.
                        string targetPath = Path.GetFullPath(Path.Combine(basePath, entry.Name));
                        if (!targetPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (!Directory.Exists(localPath))
                        {
                            Directory.CreateDirectory(localPath); //创建目录
                        }
                        // Takes the directory part of the entry name: "lib/a.dll" gives 9-5-1=3,
                        // so "lib"; "a.dll" gives -1, clamped to 0, so "".
                        string path = entry.Name.Substring(0, Math.Max(0, entry.Name.Length - fileName.Length - 1));
                        string dir = localPath + "\\" + path;
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }

                        // Directory entries have an empty file name and only create folders.
                        if (fileName != string.Empty)
                        {
                            //创建文件
                            using (FileStream outputStream = File.Create(targetPath))
                            {
                                //解压文件写入本地
                                int fileOption = 2048;
                                byte[] buffer = new byte[2048];
                                while (true)
                                {
                                    // Returns 0 at the end of the current entry, which ends this
                                    // file.
                                    fileOption = inputStream.Read(buffer, 0, buffer.Length);
                                    if (fileOption > 0)
                                    {
                                        outputStream.Write(buffer, 0, fileOption);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any error returns false; files written before it stay on disk.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 删除指定的目录及目录下的文件
        /// </summary>
        /// <param name="file">目录路径</param>
        public static void DeleteDir(string file)
        {
            try
            {
                //去除文件夹和子文件的只读属性
                //去除文件夹的只读属性
                System.IO.DirectoryInfo fileInfo = new DirectoryInfo(file);
                // Attributes are reset before deleting, so read-only entries do not block
                // deletion.
                fileInfo.Attributes = FileAttributes.Normal & FileAttributes.Directory;
                //去除文件的只读属性
                System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);

                //判断文件夹是否还存在
                if (Directory.Exists(file))
                {
                    //遍历文件夹
                    foreach (string f in Directory.GetFileSystemEntries(file))
                    {
                        // Files are deleted directly; other entries are directories handled by
                        // recursion, so folders are emptied before Directory.Delete.
                        if (File.Exists(f))
                        {
                            //如果有子文件删除文件
                            File.Delete(f);
                            Console.WriteLine(f);
                        }
                        else
                        {
                            //循环递归删除子文件夹
                            DeleteDir(f);
                        }
                    }

                    //删除空文件夹
                    Directory.Delete(file);
                    Console.WriteLine(file);
                }
            }
            catch (Exception ex) // 异常处理
            {
                // Errors are only written to the console; deletion stops at the first failure and
                // the caller is not told.
                System.Console.WriteLine(ex.Message.ToString());// 异常信息
            }
        }
        /// <summary>
        /// 复制文件夹(递归)
        /// </summary>
        /// <param name="SourcePath">原文件夹</param>
        /// <param name="DestinationPath">目标文件夹</param>
        /// <param name="overwriteexisting">是否覆盖相同的文件</param>
        private bool CopyDirectory(string SourcePath, string DestinationPath, bool overwriteexisting)
        {
            bool mSuccess = false;
            try
            {
                // Trailing backslashes let names be appended directly when building target paths.
                SourcePath = SourcePath.EndsWith(@"\") ? SourcePath : SourcePath + @"\";
                DestinationPath = DestinationPath.EndsWith(@"\") ? DestinationPath : DestinationPath + @"\";
                // The maximum is the number of top-level files in the download folder plus 2, and
                // is reset on each recursive call.
                progressBar1.Maximum = Directory.GetFiles(mDownLoadPath).Length + 2;
                this.Refresh();
                mSuccess = true;
                if (Directory.Exists(SourcePath))
                {
                    if (!Directory.Exists(DestinationPath))
                        Directory.CreateDirectory(DestinationPath);
                    foreach (string fileName in Directory.GetFiles(SourcePath))
                    {
                        FileInfo fileInfo = new FileInfo(fileName);
                        fileInfo.CopyTo(DestinationPath + fileInfo.Name, overwriteexisting);
                        // The bar advances one step per copied file, capped at Maximum so nested
                        // files cannot overflow it.
                        if (progressBar1.Value < progressBar1.Maximum)
                            progressBar1.Value = progressBar1.Value + 1;
                    }

                    foreach (string path in Directory.GetDirectories(SourcePath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(path);
                        // A failing subdirectory marks the result false but the remaining
                        // subdirectories are still copied.
                        if (!CopyDirectory(path, DestinationPath + directoryInfo.Name, overwriteexisting))
                            mSuccess = false;
                    }
                }
            }
            catch (Exception)
            {
                // An exception returns false, which MoveFile turns into an IOException.
                mSuccess = false;
            }
            return mSuccess;
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Paints the form before the blocking pause, because MoveFile runs on the UI thread
            // and the form only repaints on explicit Refresh calls.
            this.Refresh();
            Thread.Sleep(2000);
            MoveFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size, always-on-top window and wires Load and Shown, which start the
        /// process kill and the update.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_ThisTime = new Label();
            this.lbl_ThatTime = new Label();
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // lbl_ThisTime
            // 
            this.lbl_ThisTime.AutoSize = true;
            this.lbl_ThisTime.Font = new Font("宋体", 22F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ThisTime.ForeColor = Color.White;
            this.lbl_ThisTime.Location = new Point(22, 19);
            this.lbl_ThisTime.Name = "lbl_ThisTime";
            this.lbl_ThisTime.Size = new Size(199, 30);
            this.lbl_ThisTime.TabIndex = 1;
            this.lbl_ThisTime.Text = "正在获取更新";
            // 
            // lbl_ThatTime
            // 
            this.lbl_ThatTime.AutoSize = true;
            this.lbl_ThatTime.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_ThatTime.ForeColor = SystemColors.ActiveCaption;
            this.lbl_ThatTime.Location = new Point(22, 60);
            this.lbl_ThatTime.Name = "lbl_ThatTime";
            this.lbl_ThatTime.Size = new Size(247, 14);
            this.lbl_ThatTime.TabIndex = 2;
            this.lbl_ThatTime.Text = "请不要关闭更新程序并停止使用前台";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(22, 145);
            this.progressBar1.Maximum = 27;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(490, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = SystemColors.ActiveCaption;
            this.label1.Location = new Point(22, 125);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "更新进度";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.MidnightBlue;
            this.ClientSize = new Size(525, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbl_ThatTime);
            this.Controls.Add(this.lbl_ThisTime);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收银前台升级程序";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmMain_Load);
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
