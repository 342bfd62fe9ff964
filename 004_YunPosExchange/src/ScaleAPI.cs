/*
 * Declares the native scale interface and the client-side update and string-encoding routines.
 * ScaleDataFile copies a scale's settings record field by field in sequential layout, so
 * ReadScaleData can fill it through a ref parameter. DllCall exposes the exported scale functions:
 * Connect takes an address and port and returns an int, and every other function takes an int
 * socket handle as its first argument. DownFile fetches the update list, compares it with the
 * local copy, collects changed file names and downloads each one through httpDown, passing
 * progress and log messages to its own event subscribers. Encry turns strings into Base64
 * ciphertext with AES, or with DES and back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Data.OleDb;
using SqlSugar;
using FendaRo.Model;




namespace YunPosExchange
{
    /// <summary>
    /// Sequential layout, with every int marshalled as a 4-byte I4 and each byte array as a fixed
    /// inline block, fixes the field order and sizes seen by the native side, so fields cannot be
    /// reordered, added or removed here alone.
    /// </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct ScaleDataFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public int RecordNo; //记录位置（1.. 1024）
        [MarshalAs(UnmanagedType.I4)]
        public int RecSize; //记录长度（1024bytes）
        [MarshalAs(UnmanagedType.I4)]
        public int Dept; //当前部门编号(1--99)
        [MarshalAs(UnmanagedType.I4)]
        public int Rct_Shop; //打印收据机构名(0：不印 1：印公司名 2：印企业名)
        [MarshalAs(UnmanagedType.I4)]
        public int Lbl_Shop; //打印条形码机构名(0：不印 1：印公司名 2：印企业名)
        [MarshalAs(UnmanagedType.I4)]
        public int Preset_Key; //当前预设键(1--24)
        [MarshalAs(UnmanagedType.I4)]
        public int Scale_Code; //电子秤编码
        [MarshalAs(UnmanagedType.I4)]
        public int I_Lbl_Format; //分重称量格式类型
        [MarshalAs(UnmanagedType.I4)]
        public int T_Lbl_Format; //总重称量格式类型
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_Barcode;// 分量条形码数据格式(BitIndex，0为第一位开始，1表示打印，0不打印)    见定义
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_R_Data;// //分量右侧额外数据  1--正确重量 2--正确价格 3--风险参考重量 4--风险参考价格   5--微量
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_R_Price_Data;// //分量右侧额外小数点0为整数 1为一位 2为两位
        [MarshalAs(UnmanagedType.I4)]
        public int I_Bar_Flag;// //分量欧盟条码标志
        [MarshalAs(UnmanagedType.I4)]
        public int T_Barcode;//总量条形码数据格式(BitIndex，0为第一位开始，1表示打印，0 不打印)  见定义
        [MarshalAs(UnmanagedType.I4)]
        public int T_Bar_L_Data; //总量左侧额外数据  1--打印生产机构+部门号 2--打印操作员号
        /// <summary>
        /// ByValArray with SizeConst 10 embeds exactly 10 bytes inline in the record; Initialize
        /// allocates the managed array at that length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] T_Bar_Fix_L_Data;// //打印生产机构+部门号 2--打印操作员号 0--不打印  总量左侧额外数据保留域


        [MarshalAs(UnmanagedType.I4)]  //不用
        public int T_Bar_Flag;// //总量欧盟条码标志


        [MarshalAs(UnmanagedType.I4)]  //不用
        public int T_Bar_R_Data;// //总量右侧额外数据  1--正确重量 2--正确价格 3--风险参考重量 4--风险参考价格   5--微量


        [MarshalAs(UnmanagedType.I4)]
        public int T_Bar_Prt_Rct; //总量打印收据  0--不打印 1--打印
        [MarshalAs(UnmanagedType.I4)]
        public int Prt_Bar_F1; //强制打印条码（F1 键）： 0--否 1--是
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Last_Act_Date;// //显示最近操作日期
        [MarshalAs(UnmanagedType.I4)]

        public int Plu_Call_Low; //PLU 编码呼出最小位数： 0--4 位 1--5 位
        [MarshalAs(UnmanagedType.I4)]
        public int Plu_Call_Upper;// //PLU 编码呼出上位方式： 0--左侧补 0 1--不补: 显示 F / L      左侧补 0 1--

        [MarshalAs(UnmanagedType.I4)]
        public int Apc_Date; //Apc 日期（Year-Month-Day）
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Ethernet_Addr;      //网络 MAC 地址(A1107.3 版本后，为了升级时不改数据，保存为 12 字节数据，实
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] Ip_Addr;      //网络 IP 地址(A1107.3 版本后，为了升级时不改数据，保存为 12 字节数据，实       际    4 字

        [MarshalAs(UnmanagedType.I4)]   //不用
        public int Thermal_Hd_Usage_Ctr;

        //热敏打印头使用计数器(新古董电子秤不用)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Version_Num_Main;      //软件版本 "A123"
        [MarshalAs(UnmanagedType.I4)]
        public int Number_Plu; //PLU 个数
        [MarshalAs(UnmanagedType.I4)]    //不用      
        public int Ram_Size; //RAM 大小(MB)
        [MarshalAs(UnmanagedType.I4)]
        public int Preset_Group; //当前预设键所在组(1--8)
        [MarshalAs(UnmanagedType.I4)]
        public int Rct_Sp; //打印收据时，显示归零的速度( 慢 0--1)
        [MarshalAs(UnmanagedType.I4)]
        public int Program_Update_Chk; //程序升级校验总值
        [MarshalAs(UnmanagedType.I4)]

        public int Mainboard_Type; //主板标志
        [MarshalAs(UnmanagedType.I4)]
        public int Plu_Remain; //剩余的 PLU 个数
        [MarshalAs(UnmanagedType.I4)]
        public int Data_Update_Date; //数据更新时间
        [MarshalAs(UnmanagedType.I4)]
        public int Data_Update_Time; //数据更新时间


        /// <summary>
        /// A default struct leaves every byte-array field null. This gives each one a buffer of
        /// exactly its declared SizeConst length (10, 16, 12, 12 and 4 bytes) before the struct is
        /// passed by ref to ReadScaleData; the int fields keep their default of zero.
        /// </summary>
        public void Initialize()
        {
            T_Bar_Fix_L_Data = new byte[10];
            Last_Act_Date = new byte[16];

            Ethernet_Addr = new byte[12];
            Ip_Addr = new byte[12];

            Version_Num_Main = new byte[4];
        }
    };
    /// <summary>
    /// Each extern binds one export of the native scale DLL by entry point with stdcall. Several
    /// managed names differ from the export names, such as Connect for ConnectScale and DelAllPlus
    /// for DelPluFile, so match against the EntryPoint value rather than the method name. The
    /// IPAddr string uses the default ANSI marshalling, and every return value is a raw int passed
    /// back unchanged.
    /// </summary>
    public class DllCall
    {
        //设置接口
        [DllImport("SMScaleAPI.dll", EntryPoint = "ConnectScale", CallingConvention = CallingConvention.StdCall)]
        public static extern int Connect(string IPAddr, int Port);

        [DllImport("SMScaleAPI.dll", EntryPoint = "CloseConnect", CallingConvention = CallingConvention.StdCall)]
        public static extern int Disconnect(int sock);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelPluFile", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelAllPlus(int sock);

        [DllImport("SMScaleAPI.dll", EntryPoint = "SendLPlu", CallingConvention = CallingConvention.StdCall)]
        public static extern int SendLabelPLU(int sock, ref PluFIle PLUData);

        [DllImport("SMScaleAPI.dll", EntryPoint = "SendMainGroup", CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMainGroup(int sock, ref MGFile MGData);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelMGFile", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelAllMGs(int sock);

        [DllImport("SMScaleAPI.dll", EntryPoint = "SendDepartment", CallingConvention = CallingConvention.StdCall)]
        public static extern int SendDepartment(int sock, ref DeptFile DeptData);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelDeptFile", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelAllDepts(int sock);

        /// <summary>
        /// The Read functions take a record number and fill the referenced struct in place; the
        /// matching Del functions take the same record number.
        /// </summary>
        [DllImport("SMScaleAPI.dll", EntryPoint = "ReadPLUTTLTrans", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadPLUTTLTrans(int sock, int RecordNo, ref PLUTotalTranFile plutransitem);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelPLUTTLTrans", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelPLUTTLTrans(int sock, int RecordNo);

        [DllImport("SMScaleAPI.dll", EntryPoint = "ReadReceiptTotal", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadReceiptTotal(int sock, int RecordNo, ref ReceiptTotal plutransitem);

        [DllImport("SMScaleAPI.dll", EntryPoint = "ReadReceiptDetail", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadReceiptDetail(int sock, int RecordNo, ref ReceiptDetail plutransitem);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelReceiptDetailRD", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelReceiptDetailRD(int sock, int RecordNo);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelReceiptTotalRD", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelReceiptTotalRD(int sock, int RecordNo);

        [DllImport("SMScaleAPI.dll", EntryPoint = "ReadStock", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadStock(int sock, int RecordNo, ref StockOperation stockdata);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelStockRD", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelStockRD(int sock, int RecordNo);

        [DllImport("SMScaleAPI.dll", EntryPoint = "SyncDateTime", CallingConvention = CallingConvention.StdCall)]
        public static extern int SyncDateTime(int sock);

        [DllImport("SMScaleAPI.dll", EntryPoint = "SendFlexiBarcode", CallingConvention = CallingConvention.StdCall)]
        public static extern int SendFlexiBarcode(int sock, ref FlexiBarcode barcodedata);

        [DllImport("SMScaleAPI.dll", EntryPoint = "SendPresetKey", CallingConvention = CallingConvention.StdCall)]
        public static extern int SendPresetKey(int sock, ref PresetKey pskdata);

        [DllImport("SMScaleAPI.dll", EntryPoint = "DelPSKFile", CallingConvention = CallingConvention.StdCall)]
        public static extern int DelPSKFile(int sock);

        [DllImport("SMScaleAPI.dll", EntryPoint = "ReadScaleData", CallingConvention = CallingConvention.StdCall)]
        public static extern int ReadScaleData(int sock, int RecordNo, ref ScaleDataFile scaleDatafile);
    }
    internal class SysAutoUpdate
    {
    }

    /// <summary>
    /// DownLoad is the entry point: it can first check for a newer list, then CheckDownFileList
    /// fills lvUpdateList and DownUpdateFile downloads its entries. SetLog is raised without a null
    /// check, so a handler must be attached before DownLoad is called; the three progress events
    /// are checked before use and are optional.
    /// </summary>
    public class DownFile
    {
        public delegate void InitalBar(Int64 size);

        /// <summary>
        /// Raised with 1 when nothing is found, and otherwise forwarded from each httpDown download
        /// to set up a progress bar.
        /// </summary>
        public event InitalBar initalProgressbar;

        public delegate void SetBarProgress(Int64 size);

        public event SetBarProgress setBarprogress;

        public delegate void CloseProgress();

        public event CloseProgress closeProgress;
        public delegate void setLog(string msg);

        public event setLog SetLog;


        /// <summary>
        /// When true, DownLoad calls ExistsNewFile first and returns early if nothing is newer;
        /// when false, the list is fetched and compared only once, in CheckDownFileList.
        /// </summary>
        public bool CheckVersion = true;
        /// <summary>
        /// Count returned by the last CheckForUpdate comparison; rows are copied into lvUpdateList
        /// only when it is greater than zero.
        /// </summary>
        private Int32 availableUpdate = 0;

        /// <summary>
        /// Downloads UpdateListEx.xml into the Temp folder and compares it with the local copy. It
        /// uses the one-list CheckForUpdate overload when no local list exists yet and returns true
        /// when the count is positive; the row table is discarded here.
        /// </summary>
        private bool ExistsNewFile()
        {
            using (AppUpdater wc = new AppUpdater { UpdaterUrl = AppConstVars.updateUrl + "/" + AppConstVars.softName + "/UpdateListEx.xml" })
            {
                wc.DownAutoUpdateFile(Application.StartupPath + "//Temp");
                Hashtable table;
                return (File.Exists(oldUpdateListXml) ? wc.CheckForUpdate(newUpdateListXml, oldUpdateListXml, out table) : wc.CheckForUpdate(newUpdateListXml, out table)) > 0;
            }
        }

        /// <summary>
        /// The local list and the freshly downloaded list; both paths are built from the startup
        /// folder when the object is created.
        /// </summary>
        private string oldUpdateListXml = Application.StartupPath + "\\UpdateListEx.xml";
        private string newUpdateListXml = Application.StartupPath + "\\Temp\\UpdateListEx.xml";
        private string BackPath = Application.StartupPath + "\\Temp\\Back\\";
        /// <summary>
        /// Pairs of file name and subfolder. The list is only ever added to, so entries persist
        /// across DownLoad calls on the same instance.
        /// </summary>
        private List<Tuple<string, string>> lvUpdateList = new List<Tuple<string, string>>();
        /// <summary>
        /// Any exception from the check or download steps is logged with code 001 and swallowed.
        /// The finally block always clears AppConstVars.DownFileFlag and logs completion, including
        /// after the early return when nothing is new and after a failure.
        /// </summary>
        public void DownLoad()   //检查并下载升级文件
        {
            try
            {
                SetLog(DateTime.Now.ToString() + "  开始检查可升级文件。\r\n");
                if (CheckVersion)
                {
                    if (!ExistsNewFile())
                    {
                        // The early return skips DownUpdateFile, so on this path the progress
                        // window is closed only here.
                        if (closeProgress != null)
                            closeProgress();
                        //关闭窗体
                        SetLog(DateTime.Now.ToString() + "  当前没有升级文件可下载。\r\n");
                        return;
                    }
                }

                CheckDownFileList();
                DownUpdateFile();
            }
            catch (Exception p)
            {
                SetLog(DateTime.Now.ToString() + string.Format("  升级出错001：{0}\r\n", p.Message));
            }
            finally
            {
                AppConstVars.DownFileFlag = false;
                SetLog(DateTime.Now.ToString() + "  升级包下载完成。\r\n");
            }
        }

        /// <summary>
        /// Downloads the list again and compares it; if the new list file is absent, nothing is
        /// added. Rows are read from the Hashtable by the integer keys 0 to Count-1, and each row
        /// is a string array whose first and third entries become the file name and subfolder.
        /// Errors are logged as 002, and the updater is disposed in every case.
        /// </summary>
        private void CheckDownFileList()
        {
            AppUpdater wc2 = new AppUpdater();
            try
            {
                //下载升级文件列表
                wc2.UpdaterUrl = AppConstVars.updateUrl +"/" + AppConstVars.softName + "/UpdateListEx.xml";
                wc2.DownAutoUpdateFile(Application.StartupPath + "//Temp");
                Hashtable VerTable = new Hashtable();
                //对比软件升级文件列表
                if (File.Exists(newUpdateListXml))
                {
                    if (!File.Exists(oldUpdateListXml))
                    {
                        availableUpdate = wc2.CheckForUpdate(newUpdateListXml, out VerTable);
                    }
                    else
                    {
                        availableUpdate = wc2.CheckForUpdate(newUpdateListXml, oldUpdateListXml, out VerTable);
                    }
                    if (availableUpdate > 0)     //存在有更新的升级文件
                    {
                        for (int i = 0; i < VerTable.Count; i++)
                        {
                            string[] strAy = (string[])VerTable[i];
                            lvUpdateList.Add(new Tuple<string, string>(strAy[0], strAy[2]));
                        }
                    }
                }
            }
            catch (Exception p)
            {
                SetLog(DateTime.Now.ToString() + string.Format("  升级出错002：{0}\r\n", p.Message));
            }
            finally
            {
                wc2.Dispose();
            }
        }

        /// <summary>
        /// 文件夹复制操作
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void CopyFolder(string from, string to)
        {
            // Recreates the folder tree of from under to, recursing depth-first; any exception is
            // logged as 003 and ends the copy at that point.
            try
            {
                if (!Directory.Exists(to))
                    Directory.CreateDirectory(to);
                foreach (string sub in Directory.GetDirectories(from))
                {
                    // Skips any subfolder whose path ends in temp in any letter case, for example
                    // ...\Temp. The target path appends the folder name and a backslash, so to is
                    // expected to end with a backslash.
                    if (sub.ToLower().Substring(sub.Length - 4) != @"temp")
                    {
                        CopyFolder(sub + @"\", to + Path.GetFileName(sub) + @"\");
                    }
                }
                string ext = "";
                foreach (string file in Directory.GetFiles(from))
                {
                    ext = Path.GetExtension(file).ToUpper();
                    // .MDF and .LDF files are left out, and every other file overwrites any file
                    // of the same name in the target.
                    if (ext != ".MDF" && ext != ".LDF")
                    {
                        File.Copy(file, to + Path.GetFileName(file), true);
                    }
                }
            }
            catch (Exception ex)
            {
                SetLog(DateTime.Now.ToString() + string.Format("  升级出错003：{0}\r\n", ex.Message));
            }
        }

        /// <summary>
        /// Routes log lines raised by httpDown to this class's own SetLog subscribers.
        /// </summary>
        private void DownExc_SetLog(string msg)
        {
            SetLog(msg);
        }

        /// <summary>
        /// Publishes the total count to AppConstVars.DownFileCount and resets DownFileYes before
        /// the loop. Each entry is downloaded with a one-based index, and a failure on one file is
        /// logged as 004 before the loop moves to the next file.
        /// </summary>
        private void DownUpdateFile()
        {
            bool flag_success = true;
            if (lvUpdateList.Count == 0)
            {
                SetLog(DateTime.Now.ToString() + "  未检查到有更新的升级包。\r\n");
                // With an empty list, subscribers still receive an initialise event of 1 and a
                // progress event of 1025 before closeProgress.
                Down_initalProgressbar(1);
                Down_setBarprogress(1025);
            }
            else
            {
                SetLog(DateTime.Now.ToString() + string.Format("  共检测到{0}个有更新的升级文件。\r\n", lvUpdateList.Count));
            }
            AppConstVars.DownFileCount = lvUpdateList.Count;
            AppConstVars.DownFileYes = 0;

            for (int i = 0; i < lvUpdateList.Count; i++)
            {
                string filename = lvUpdateList[i].Item1.Trim();
                string frimdate = lvUpdateList[i].Item2.Trim();
                try
                {
                    string ApplicationPath = Application.StartupPath + "\\DownLoad";
                    // The delete always targets the file directly under DownLoad, while an entry
                    // with a subfolder is downloaded to DownLoad\<subfolder>\ instead, so the
                    // delete matches the target path only when there is no subfolder.
                    if (File.Exists(ApplicationPath + "\\" + filename))
                    {
                        File.Delete(ApplicationPath + "\\" + filename);
                    }

                    string DownUrl = AppConstVars.updateUrl + "/" + AppConstVars.softName + "/" + filename;
                    string tempPath = ApplicationPath;
                    // Example: file a.dll with subfolder fw gives the URL
                    // {updateUrl}/{softName}/fw/a.dll and the target folder DownLoad\fw\.
                    if (frimdate != null && frimdate != "")
                    {
                        DownUrl = AppConstVars.updateUrl + "/" + AppConstVars.softName + "/" + frimdate + "/" + filename;
                        tempPath = ApplicationPath + "\\" + frimdate + "\\";
                    }
                    // A new httpDown is created for each file, with its events routed through this
                    // class's wrappers, so callers attach handlers only to DownFile.
                    httpDown http = new httpDown();
                    http.initalProgressbar += Down_initalProgressbar;
                    http.setBarprogress += Down_setBarprogress;

                    http.SetLog += DownExc_SetLog;
                    http.HttpDownload(DownUrl, tempPath, i+ 1);
                }
                catch (Exception p)
                {
                    flag_success = false;
                    SetLog(DateTime.Now.ToString() + string.Format("  下载出错004：{0}\r\n", p.Message));
                    continue;
                }
                finally
                {
                }
            }
            if (closeProgress != null)
                closeProgress();
        }
        /// <summary>
        /// Forwards only when a handler is attached, unlike SetLog, which is raised directly.
        /// </summary>
        private void Down_setBarprogress(Int64 size)
        {
            if (setBarprogress != null)
                setBarprogress(size);
        }
        private void Down_initalProgressbar(Int64 size)
        {
            if (initalProgressbar != null)
                initalProgressbar(size);
        }

        /// <summary>
        /// Extracts every entry of the archive under localPath, creating folders as needed and
        /// overwriting existing files. Returns false when the archive is missing or any exception
        /// occurs; files written before the failure stay on disk.
        /// </summary>
        private bool UnZipFile(string zipFilePath, string localPath)
        {
            bool flag_success = true;
            try
            {
                if (!File.Exists(zipFilePath))
                {
                    return false;
                }
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
                {
                    ZipEntry theEntry;
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        // directoryName holds Path.GetFileName of the entry name, which is empty
                        // for entries that end in a separator.
                        string directoryName = Path.GetFileName(theEntry.Name);
                        if (!Directory.Exists(localPath))
                        {
                            Directory.CreateDirectory(localPath);
                        }
                        // v is the entry's folder part, the name up to the last occurrence of its
                        // file part minus the separator. For example, lib/x86/a.dll gives lib/x86,
                        // and a top-level a.dll gives an empty string.
                        string v = theEntry.Name.LastIndexOf(directoryName) == 0 ? "" : theEntry.Name.Substring(0, theEntry.Name.LastIndexOf(directoryName) - 1);
                        string lp = localPath + "\\" + v;
                        // Entries whose folder or full path resolves outside localPath, such as
                        // names containing .., are skipped rather than extracted.
                        if (!IsInsideFolder(localPath, lp) || !IsInsideFolder(localPath, localPath + "\\" + theEntry.Name))
                        {
                            continue;
                        }
                        if (!Directory.Exists(lp))
                        {
                            Directory.CreateDirectory(lp);
                        }
                        // Folder entries only get their directory created. File entries are copied
                        // from the zip stream in 2048-byte chunks until Read returns 0.
                        if (directoryName != String.Empty)
                        {
                            //覆盖文件
                            using (FileStream streamWriter = File.Create(localPath + "\\" + theEntry.Name))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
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
            catch (Exception p)
            {
                flag_success = false;
            }
            return flag_success;
        }

        /// <summary>
        /// Normalises both paths with GetFullPath and compares them by prefix, ignoring case. The
        /// trailing separator on root keeps a sibling such as C:\out2 from matching C:\out, while
        /// localPath plus a backslash resolves to root itself and passes.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder + "\\");
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks only at the text after the first dot: a.zip gives true, a.b.zip gives false, and a
        /// name with no dot gives false.
        /// </summary>
        private bool isZip(string fileName)
        {
            bool bZip = false;
            if (fileName.Split('.').Length > 1)
            {
                if (fileName.Split('.')[1].ToLower() == "zip")
                {
                    bZip = true;
                }
            }
            return bZip;
        }
    }

    /// <summary>
    /// Encrypt uses AES in CBC mode with PKCS7 padding and a fixed key and IV. Encode and Decode
    /// are a DES pair that share one key and IV constant, so text from Encode round-trips through
    /// Decode, but Encrypt output is in a different cipher and cannot be read by Decode.
    /// </summary>
    public static class Encry
    {
        const string KEY_64 = "DESKEY00";
        const string IV_64 = "DESKEY00";

        /// <summary>
        /// 采用AES方式对提交的数据进行加密
        /// </summary>
        /// <param name="data">要加密的json格式字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string Encrypt(string data)
        {
            // Each string is 16 characters, giving the 16 bytes AES needs for a 128-bit key and a
            // block-sized IV; a different length makes the Key or IV setter throw.
            string str1 = "AESKEY0000000000";
            string str2 = "AESIV00000000000";
            byte[] bytes = Encoding.ASCII.GetBytes(str2);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(str1);
                aes.IV = bytes;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
                byte[] bytes1 = Encoding.UTF8.GetBytes(data);
                // Pads and encrypts the whole UTF-8 input in one call. For example, a 20-byte
                // input pads to 32 bytes, which Base64 renders as 44 characters, and an empty
                // input becomes one 16-byte padding block of 24 characters.
                byte[] inArray = encryptor.TransformFinalBlock(bytes1, 0, bytes1.Length);
                return Convert.ToBase64String(inArray);
            }
        }

        /// <summary>
        /// An empty string is replaced by the marker *Null* before encryption, so decoding that
        /// result gives *Null*, not an empty string. StreamWriter writes UTF-8 without a byte-order
        /// mark, which matches StreamReader's default in Decode.
        /// </summary>
        public static string Encode(string data)
        {
            if (data == "")
            {
                data = "*Null*";
            }
            byte[] bKey = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] bIV = System.Text.Encoding.ASCII.GetBytes(IV_64);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            int i = cryptoProvider.KeySize;
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            sw.Flush();
            // FlushFinalBlock writes the last padded block. GetBuffer can be longer than the data
            // written, so only the first ms.Length bytes are encoded.
            cst.FlushFinalBlock();
            sw.Flush();
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }
        /// <summary>
        /// Returns an empty string for empty input and null when the text is not valid Base64.
        /// Failures during decryption itself are not caught here and reach the caller.
        /// </summary>
        public static string Decode(string data)
        {
            if (data == "")
            {
                return "";
            }
            byte[] bKey = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] bIV = System.Text.Encoding.ASCII.GetBytes(IV_64);
            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(bKey, bIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            return sr.ReadToEnd();
        }
    }
}
