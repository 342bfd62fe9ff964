/*
 * Sets up starting the program at logon in two separate ways. One way is a registry value named
 * after the executable file, kept under the 32-bit machine-wide Run key. The other is a shortcut
 * file in the user's Startup folder. The registry pair catch every exception and report it as
 * false. The shortcut pair first make sure a desktop shortcut exists and then copy it into
 * Startup. Removing deletes only that copy. The shortcut methods share the fileName field, which
 * is appended directly to folder paths.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Security.AccessControl;


namespace YunPosExchange
{
    public class AutoStartHelper
    {
        /// <summary>
        /// Appended straight onto the Startup and desktop folder paths, and used again when the
        /// shortcut is created. Every lookup and write depends on this exact string.
        /// </summary>
        public string fileName = "//云餐饮控制台.lnk";

        public bool GetAutoRun()
        {
            //获取可执行文件的路径
            string runPath_File = this.GetType().Assembly.Location;
            try
            {
                //获取可执行文件的名称
                string RunPath_File = runPath_File;
                // Takes the text after the last backslash, so C:\App\YunPosExchange.exe gives
                // YunPosExchange.exe. That name becomes the registry value name. This local hides
                // the field of the same name.
                string fileName = RunPath_File.Substring(RunPath_File.LastIndexOf('\\') + 1);
                // This is the 32-bit view of the machine-wide Run key; opening it read-only
                // does not need administrator rights.
                using (RegistryKey asxd = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Run", false))
                {
                    if ((asxd != null) && (asxd.GetValue(fileName) != null))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                //不用处理
            }
            // Reached when the key is missing, when the value is absent, or when reading threw.
            return false;
        }

        /// <summary>
        /// Stores this executable's path under its file name in the Run key, or with AddOrCancel
        /// false removes that value. It returns false when the catch swallowed a failure.
        /// </summary>
        public bool SetAutoRun(string keyName, string filePath, bool AddOrCancel)
        {
            //获取可执行文件的路径
            string runPath_File = this.GetType().Assembly.Location;
            try
            {
                //获取可执行文件的名称
                string RunPath_File = runPath_File;
                string fileName = RunPath_File.Substring(RunPath_File.LastIndexOf('\\') + 1);
                // Asking for full control needs write access to the machine hive. Without it this
                // throws, and the catch returns false.
                RegistryKey asxd = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Run", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);

                if (asxd == null)
                {
                    asxd = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Run");
                }
                // An existing value is always deleted first. With AddOrCancel false this branch
                // only removes it; with true it rewrites the value to the current path.
                if ((asxd != null) && (asxd.GetValue(fileName) != null))
                {
                    //当已存在时，重新设置为当前值
                    //先删除再Add
                    asxd.DeleteValue(fileName);
                    if (AddOrCancel) asxd.SetValue(fileName, RunPath_File);
                }
                else if (AddOrCancel && (asxd != null) && (asxd.GetValue(fileName) == null))
                {
                    asxd.SetValue(fileName, RunPath_File);
                }
                if (asxd != null)
                {
                    asxd.Close();
                }
            }
            catch
            {
                //不用处理
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检验是否已经设置自动开机启动
        /// </summary>
        /// <returns></returns>
        public bool CheckAutoStar()
        {
            string autoStarUpDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            // Only the Startup copy counts. A desktop shortcut on its own does not make this
            // return true.
            FileInfo fi = new FileInfo(autoStarUpDir + fileName);

            if (fi.Exists)
            {
                //文件已经存在                
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 设置或者取消开机启动
        /// </summary>
        /// <param name="CheckFlag">true设置开机启动；false取消开机启动</param>
        /// <returns>true处理成功；false处理失败</returns>
        public bool SetAutoStarShortCut(bool CheckFlag)
        {
            if (!CheckFlag)
                return DelAutoStarShortCut();

            string autoStarUpDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            string DeviceDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            FileInfo fi = new FileInfo(autoStarUpDir + fileName);
            FileInfo fi2 = new FileInfo(DeviceDir + fileName);
            // The desktop shortcut is created only when missing, so an existing one is reused
            // whatever its target.
            if (!fi2.Exists)
            {
                //第一步：在桌面创建快捷方式
                IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();

                // Points at YunPosExchange.exe in the startup directory and takes its icon from
                // the running executable.
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + fileName);//创建快捷方式对象
                shortcut.TargetPath = Application.StartupPath + "//YunPosExchange.exe";
                shortcut.WorkingDirectory = System.Environment.CurrentDirectory;
                shortcut.WindowStyle = 1;
                shortcut.Description = "云餐饮控制台";
                shortcut.IconLocation = Application.ExecutablePath;
                shortcut.Save();
            }

            if (!fi.Exists)
            {
                //第二步：把Copy到啟动项目
                string MyDeviceLocalPath = DeviceDir + fileName;
                // The Startup entry is a copy of the desktop shortcut, so that file must exist by
                // this step. This line runs only when the Startup file is absent.
                System.IO.File.Copy(MyDeviceLocalPath, autoStarUpDir + fileName, true);
            }
            return true;
        }

        /// <summary>
        /// 删除开机启动项目
        /// </summary>
        /// <returns></returns>
        public bool DelAutoStarShortCut()
        {
            string autoStarUpDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            FileInfo fi = new FileInfo(autoStarUpDir + fileName);

            if (fi.Exists)
            {
                // The desktop shortcut is left in place. True is returned whether or not a file
                // existed.
                fi.Delete();
            }

            return true;
        }

    }
}
