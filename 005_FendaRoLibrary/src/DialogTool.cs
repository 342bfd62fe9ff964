using FendaRo.Library.Tools;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Management;
using FendaRo.Library.Tools.PayTakeCard;
using System.Linq;
using System.Security.Policy;

namespace FendaRo.Library
{
    /// <summary>
    /// 模态弹出框设置工具类
    /// </summary>
    public static class DialogTool
    {
        #region DLL引用

        /// <summary>
        /// CreateRoundRectRgn
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="cx"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern int CreateRoundRectRgn(int x, int y, int width, int height, int cx, int cy);
        /// <summary>
        /// SetWindowRgn
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="hRgn"></param>
        /// <param name="bRedraw"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(System.IntPtr hwnd, int hRgn, bool bRedraw);
        /// <summary>
        /// DeleteObject
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern int DeleteObject(int hObject);
        /// <summary>
        /// SendMessage
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam); //拖动窗体使用   
        /// <summary>
        /// ReleaseCapture
        /// </summary>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// 模拟窗口弹出库
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="dwTime"></param>
        /// <param name="dwFlags"></param>
        /// <returns></returns>
        [DllImport("user32")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        /// <summary>
        /// 控制屏幕亮度
        /// </summary>
        /// <param name="hMonitor"></param>
        /// <param name="brightness"></param>
        /// <returns></returns>
        [DllImport("dxva2.dll")]
        public static extern bool SetMonitorBrightness([In] IntPtr hMonitor, [In] short brightness);
        /// <summary>
        /// 获取当前屏幕亮度
        /// </summary>
        /// <param name="hMonitor"></param>
        /// <param name="pdwMinimumBrightness"></param>
        /// <param name="pdwCurrentBrightness"></param>
        /// <param name="pdwMaximumBrightness"></param>
        /// <returns></returns>
        [DllImport("dxva2.dll")]
        public static extern bool GetMonitorBrightness([In] IntPtr hMonitor, ref short pdwMinimumBrightness,
            ref short pdwCurrentBrightness, ref short pdwMaximumBrightness);
        /// <summary>
        /// 获取数量
        /// </summary>
        /// <param name="hMonitor"></param>
        /// <param name="pdwNumberOfPhysicalMonitors"></param>
        /// <returns></returns>
        [DllImport("dxva2.dll")]
        public static extern bool GetNumberOfPhysicalMonitorsFromHMONITOR([In] IntPtr hMonitor,
            ref uint pdwNumberOfPhysicalMonitors);
        /// <summary>
        /// 获取当前显示器句柄
        /// </summary>
        /// <param name="hMonitor"></param>
        /// <param name="dwPhysicalMonitorArraySize"></param>
        /// <param name="pPhysicalMonitorArray"></param>
        /// <returns></returns>
        [DllImport("dxva2.dll")]
        public static extern bool GetPhysicalMonitorsFromHMONITOR([In] IntPtr hMonitor,
            uint dwPhysicalMonitorArraySize, [Out] PhysicalMonitor[] pPhysicalMonitorArray);
        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow([In] IntPtr hwnd, uint dwFlags);
        [DllImport("dxva2.dll", EntryPoint = "GetMonitorBrightness")]
        private static extern bool GetMonitorBrightnessDword([In] IntPtr hMonitor, ref uint pdwMinimumBrightness,
            ref uint pdwCurrentBrightness, ref uint pdwMaximumBrightness);
        [DllImport("dxva2.dll")]
        private static extern bool DestroyPhysicalMonitors(uint dwPhysicalMonitorArraySize, [In] PhysicalMonitor[] pPhysicalMonitorArray);
        #endregion
        #region 静态基础类型    
        /// <summary>
        /// WM_ERASEBKGND
        /// </summary>
        public const int WM_ERASEBKGND = 0x14;
        /// <summary>
        /// WM_LBUTTONDOWN
        /// </summary>
        public const int WM_LBUTTONDOWN = 0x201;
        /// <summary>
        /// WM_LBUTTONUP
        /// </summary>
        public const int WM_LBUTTONUP = 0x202;
        /// <summary>
        /// WM_LBUTTONDBLCLK
        /// </summary>
        public const int WM_LBUTTONDBLCLK = 0x203;
        /// <summary>
        /// WM_WINDOWPOSCHANGING
        /// </summary>
        public const int WM_WINDOWPOSCHANGING = 0x46;
        /// <summary>
        /// 绘图
        /// </summary>
        public const int WM_PAINT = 0xF;
        /// <summary>
        /// WM_CREATE
        /// </summary>
        public const int WM_CREATE = 0x0001;
        /// <summary>
        /// WM_ACTIVATE
        /// </summary>
        public const int WM_ACTIVATE = 0x0006;
        /// <summary>
        /// WM_NCCREATE
        /// </summary>
        public const int WM_NCCREATE = 0x0081;
        /// <summary>
        /// WM_NCCALCSIZE
        /// </summary>
        public const int WM_NCCALCSIZE = 0x0083;
        /// <summary>
        /// WM_NCPAINT
        /// </summary>
        public const int WM_NCPAINT = 0x0085;
        /// <summary>
        /// WM_NCACTIVATE
        /// </summary>
        public const int WM_NCACTIVATE = 0x0086;
        /// <summary>
        /// WM_NCLBUTTONDOWN
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        /// <summary>
        /// WM_NCLBUTTONUP
        /// </summary>
        public const int WM_NCLBUTTONUP = 0x00A2;
        /// <summary>
        /// WM_NCLBUTTONDBLCLK
        /// </summary>
        public const int WM_NCLBUTTONDBLCLK = 0x00A3;
        /// <summary>
        /// WM_NCMOUSEMOVE
        /// </summary>
        public const int WM_NCMOUSEMOVE = 0x00A0;
        /// <summary>
        /// WM_NCHITTEST
        /// </summary>
        public const int WM_NCHITTEST = 0x0084;
        /// <summary>
        /// HTLEFT
        /// </summary>
        public const int HTLEFT = 10;
        /// <summary>
        /// HTRIGHT
        /// </summary>
        public const int HTRIGHT = 11;
        /// <summary>
        /// HTTOP
        /// </summary>
        public const int HTTOP = 12;
        /// <summary>
        /// HTTOPLEFT
        /// </summary>
        public const int HTTOPLEFT = 13;
        /// <summary>
        /// HTTOPRIGHT
        /// </summary>
        public const int HTTOPRIGHT = 14;
        /// <summary>
        /// HTBOTTOM
        /// </summary>
        public const int HTBOTTOM = 15;
        /// <summary>
        /// HTBOTTOMLEFT
        /// </summary>
        public const int HTBOTTOMLEFT = 0x10;
        /// <summary>
        /// HTBOTTOMRIGHT
        /// </summary>
        public const int HTBOTTOMRIGHT = 17;
        /// <summary>
        /// HTCAPTION
        /// </summary>
        public const int HTCAPTION = 0x2;
        /// <summary>
        /// HTCLIENT
        /// </summary>
        public const int HTCLIENT = 0x1;


        /// <summary>
        /// WM_FALSE
        /// </summary>
        public const int WM_FALSE = 0;
        /// <summary>
        /// WM_TRUE
        /// </summary>
        public const int WM_TRUE = 1;



        /// <summary>
        /// AW_HOR_POSITIVE
        /// </summary>
        public const Int32 AW_HOR_POSITIVE = 0x00000001;
        /// <summary>
        /// AW_HOR_NEGATIVE
        /// </summary>
        public const Int32 AW_HOR_NEGATIVE = 0x00000002;
        /// <summary>
        /// AW_VER_POSITIVE
        /// </summary>
        public const Int32 AW_VER_POSITIVE = 0x00000004;
        /// <summary>
        /// AW_VER_NEGATIVE
        /// </summary>
        public const Int32 AW_VER_NEGATIVE = 0x00000008;
        /// <summary>
        /// AW_CENTER
        /// </summary>
        public const Int32 AW_CENTER = 0x000000010;
        /// <summary>
        /// AW_HIDE 
        /// </summary>
        public const Int32 AW_HIDE = 0x00010000;
        /// <summary>
        /// AW_ACTIVATE
        /// </summary>
        public const Int32 AW_ACTIVATE = 0x00020000;
        /// <summary>
        /// AW_SLIDE
        /// </summary>
        public const Int32 AW_SLIDE = 0x00040000;
        /// <summary>
        /// AW_BLEND
        /// </summary>
        public const Int32 AW_BLEND = 0x00080000;

        /// <summary>
        /// 测试的时候用
        /// </summary>
        static bool DEBUG = true;


        /// <summary>
        /// 屏幕中心
        /// </summary>
        public static System.Drawing.Point SCREENCENTER = new Point(Screen.AllScreens[0].Bounds.Width / 2, Screen.AllScreens[0].Bounds.Height / 2);
        /// <summary>
        /// 屏幕顶部中间
        /// </summary>
        public static System.Drawing.Point SCREENTOP = new Point(Screen.AllScreens[0].Bounds.Width / 2, 0);
        /// <summary>
        /// 屏幕底部中间
        /// </summary>
        public static System.Drawing.Point SCREENDOWN = new Point(Screen.AllScreens[0].Bounds.Width / 2, Screen.AllScreens[0].Bounds.Height);
        /// <summary>
        /// The points above are computed once, from the first entry of Screen.AllScreens, when
        /// DialogTool is first used, and later screen changes do not update them. This one stays at
        /// the origin unless assigned.
        /// </summary>
        public static System.Drawing.Point SCREENDOWNRIGHT = new Point(0, 0);
        /// <summary>
        /// 对话框的比例 特点  确认软件启动的时候 调用一下
        /// </summary>
        public const float DIALOGSCALE = 0.9f;

        #endregion
        #region private
        /// <summary>
        /// 窗体圆角
        /// </summary>
        /// <param name="form"></param>
        /// <param name="rgnRadius"></param>
        public static void SetFormRadius(Form form, int rgnRadius)  //设置Form的边框为圆角   
        {
            int hRgn = 0;
            // The region is built from the form's current size, so it has to be set again after a
            // resize. The +1 keeps the right and bottom pixel rows, which the region's lower-right
            // bound excludes. rgnRadius is used as both the corner ellipse width and height.
            hRgn = CreateRoundRectRgn(0, 0, form.Width + 1, form.Height + 1, rgnRadius, rgnRadius);
            if (SetWindowRgn(form.Handle, hRgn, true) == 0)
            {
                DeleteObject(hRgn);
            }
        }
        /// <summary>
        /// 使用杀死
        /// </summary>
        /// <param name="name"></param>
        public static void StartApplicationKill(string name)
        {
            // Subscribers of selfProcessExit run synchronously before anything is killed.
            PublicInvokeTool.SelfProcessExit();
            Process[] tess = Process.GetProcessesByName(name);

            if (tess.Length > 0)
            {
                // Only the first process with this name is killed; any others keep running.
                tess[0].Kill();//由于桌面进程 黑屏
            }
        }
        /// <summary>
        /// 进程杀死
        /// </summary>
        /// <param name="name"></param>
        public static void ApplicationKill(string name)
        {
            // craft_cata_32 processes are killed first, and each one is waited on before the named
            // processes are handled.
            CloseAiExe();
            // The match is case-sensitive and uses a substring, so any name containing FendaRo
            // raises the exit event.
            if (name.Contains("FendaRo"))
            {
                PublicInvokeTool.SelfProcessExit();
            }

            // Process names are given without the .exe extension. An empty result makes this
            // method do nothing beyond the steps above.
            Process[] processes = Process.GetProcessesByName(name);
            foreach (Process item in processes)
            {
                // Only direct children are found; grandchildren are not closed here.
                Process[] childs = GetChildProcesses(item.Id);
                foreach (Process pitem in childs)
                {
                    if (pitem.MainWindowHandle != IntPtr.Zero)
                    {
                        pitem.CloseMainWindow();
                    }
                    // HasExited is checked right after the close request with no wait in between.
                    if (!pitem.HasExited)
                    {
                        pitem.Kill();
                    }
                }
                // The parent is killed after its children. Exceptions from Kill, for example
                // access denied, are not caught and reach the caller.
                item.Kill();
            }


        }


        /// <summary>
        /// 获取子进程
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        static Process[] GetChildProcesses(int parentId)
        {
            // parentId is an int, so the concatenated WQL needs no quoting.
            using (ManagementObjectSearcher searchChilds = new ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ParentProcessId=" + parentId))
            {
                var processList = new System.Collections.Generic.List<Process>();
                foreach (ManagementObject process in searchChilds.Get())
                {
                    int processId = Convert.ToInt32(process["ProcessId"]);
                    // A child that exits between the query and this lookup is skipped.
                    try
                    {
                        Process processToStop = Process.GetProcessById(processId);
                        processList.Add(processToStop);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                return processList.ToArray();
            }
        }


        /// <summary>
        /// 关闭AI程序
        /// </summary>
        static void CloseAiExe()
        {
            Process[] czlAIs = Process.GetProcessesByName("craft_cata_32");
            if (czlAIs.Length > 0)
            {
                foreach (Process item in czlAIs)
                {
                    try
                    {
                        item.Kill();
                        // WaitForExit has no timeout and blocks until the process is gone. Errors
                        // are swallowed so that one failing entry does not stop the loop.
                        item.WaitForExit();// 等待进程彻底退出
                    }
                    catch (Exception)
                    {


                    }
                }
            }
        }

        /// <summary>
        /// 进程启动
        /// </summary>
        /// <param name="name"></param>
        public static void ApplicationStart(string name)
        {
            try
            {
                // Any failure to start is swallowed, and the caller gets no indication of it.
                Process.Start(name);
            }
            catch (Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// 判断是否处于测试图
        /// </summary>
        /// <returns></returns>
        public static bool EditingPatternForDebug()
        {
            // DEBUG is private and is never assigned after its initializer, so this returns true.
            return DEBUG;
        }
        /// <summary>
        /// Splits a length into count equal parts after removing widthPadding per part. Example:
        /// 500, 4, 5 gives (500 - 20) / 4 = 120. Math.Round rounds halves to even. count must be
        /// above zero; with 0 the text is not an integer and int.Parse throws.
        /// </summary>
        public static int GetOneselfWidthOrHeight(float widthOrHeight, int count, int widthPadding = 5)
        {
            widthOrHeight = widthOrHeight - (widthPadding * count);
            return int.Parse(Math.Round(widthOrHeight / count, 0).ToString());
        }
        public static System.Collections.Generic.List<object> DeepCopyItems(System.Collections.Generic.List<object> items)
        {
            System.Collections.Generic.List<object> itemsCopy = new System.Collections.Generic.List<object>();
            // Only the list is new; every element is the same object reference as in items.
            items.ForEach(item2sItem =>
            {
                itemsCopy.Add(item2sItem);
            });
            return itemsCopy;
        }

        public static void SetWindowOpenAnimate(IntPtr hwnd, int dwTime, int dwFlags)
        {
            // dwTime is in milliseconds and dwFlags combines the AW_ values above, for example
            // AW_SLIDE | AW_VER_NEGATIVE. The result is discarded.
            AnimateWindow(hwnd, dwTime, dwFlags);
        }


        /// <summary>
        ///  设置笔记本的屏幕
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="brightness"></param>
        /// <returns></returns>
        public static bool SetBrightness(IntPtr handle, short brightness)
        {
            // A zero handle returns false without any native call.
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            uint num = 0U;
            // Flag 1 is MONITOR_DEFAULTTOPRIMARY, so a window off every screen falls back to the
            // primary monitor.
            IntPtr intPtr = MonitorFromWindow(handle, 1U);
            // The return values are not checked. If num stays 0, the array is empty and the method
            // returns false.
            GetNumberOfPhysicalMonitorsFromHMONITOR(intPtr, ref num);
            PhysicalMonitor[] array = new PhysicalMonitor[num];
            bool gotMonitors = GetPhysicalMonitorsFromHMONITOR(intPtr, num, array);

            try
            {
                if (array.Length > 0)
                {
                    // Only the first physical monitor behind the handle is changed. The value is meant
                    // to lie in the min..max range that GetBrightness reports.
                    return SetMonitorBrightness(array[0].hPhysicalMonitor, brightness);
                }
                return false;
            }
            finally
            {
                if (gotMonitors && num > 0)
                {
                    DestroyPhysicalMonitors(num, array);
                }
            }
        }
        /// <summary>
        /// 获得屏幕的当前亮度
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="minBrightness"></param>
        /// <param name="currentBrightness"></param>
        /// <param name="maxBrightness"></param>
        /// <returns></returns>
        public static bool GetBrightness(IntPtr handle, ref short minBrightness, ref short currentBrightness, ref short maxBrightness)
        {
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            uint num = 0U;
            IntPtr intPtr = MonitorFromWindow(handle, 1U);
            GetNumberOfPhysicalMonitorsFromHMONITOR(intPtr, ref num);
            PhysicalMonitor[] array = new PhysicalMonitor[num];
            bool gotMonitors = GetPhysicalMonitorsFromHMONITOR(intPtr, num, array);
            try
            {
                if (array.Length > 0)
                {
                    // Reads from the same first physical monitor that SetBrightness writes to.
                    uint minValue = 0U, currentValue = 0U, maxValue = 0U;
                    bool ok = GetMonitorBrightnessDword(array[0].hPhysicalMonitor, ref minValue, ref currentValue, ref maxValue);
                    if (ok)
                    {
                        minBrightness = (short)minValue;
                        currentBrightness = (short)currentValue;
                        maxBrightness = (short)maxValue;
                    }
                    return ok;
                }
                return false;
            }
            finally
            {
                if (gotMonitors && num > 0)
                {
                    DestroyPhysicalMonitors(num, array);
                }
            }
        }

    }

    /// <summary>
    /// All events here are static. Raising one with no subscriber does nothing, and handlers run on
    /// the caller's thread. A subscriber stays referenced until it unsubscribes.
    /// </summary>
    public class PublicInvokeTool
    {
        /// <summary>
        /// 更新分类产品
        /// </summary>
        public static event DelegateClick reshClassifyAndProduct;
        /// <summary>
        /// 更新分类产品
        /// </summary>
        public static void ReshClassifyAndProductAction()
        {
            reshClassifyAndProduct?.Invoke();
        }
        /// <summary>
        /// 发送监听
        /// </summary>
        public static event DelegateClick startExercise;
        /// <summary>
        /// 发送监听
        /// </summary>
        public static void StartExerciseAction()
        {
            startExercise?.Invoke();
        }
        /// <summary>
        /// 退出键
        /// </summary>
        public static event DelegateClick selfProcessExit;
        /// <summary>
        /// 退出键
        /// </summary>
        public static void SelfProcessExit()
        {
            // DialogTool raises this before it kills processes.
            selfProcessExit?.Invoke();
        }


        /// <summary>
        /// 屏幕比例调用 在启动的时候调用
        /// </summary>
        public static event DelegateClick initScale;
        /// <summary>
        /// 启动 重排 调用
        /// </summary>
        public static void InitScaleAction()
        {
            initScale?.Invoke();
        }
        /// <summary>
        /// 广告时间
        /// </summary>
        public static event DelegateClickS setAdvertisingTime;
        /// <summary>
        /// 广告时间
        /// </summary>
        public static void SetAdvertisingTime(int time)
        {
            setAdvertisingTime?.Invoke(time);
        }
    }
}
