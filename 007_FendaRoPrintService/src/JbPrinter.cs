/*
 * Sends print jobs to a receipt printer through the static LoadPOSDll wrapper instead of opening
 * its own socket. ConnectNetPort opens the device by IP address, and CloseNetPor closes it. Each
 * text or command method then sends one document: POS_StartDoc, the payload bytes, a trailing LF
 * (0x0A), then POS_EndDoc, all on LoadPOSDll.POS_IntPtr. SetFontSize stores width and height
 * multipliers in public fields, and PrintLine reuses them. Alignment, buzzer and line-spacing
 * commands are hex strings or byte arrays that Processor converts before they go through
 * PrintText(byte[]).
 */
using FendaRo.Model;
using FendaRo.Services;
using SunnyUI;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using FendaRo.Library;

namespace FendaRo.PrintService
{
    /// <summary>
    /// JB打印机
    /// </summary>
    public class JbPrinter
    {
        public IntPtr Gp_IntPtr;
        public LoadPOSDll PosPrint = null;
        public const string Const_SetAlign = "1B 61 ";
        public const string Const_Align_Left = "30";
        public const string Const_Align_Middle = "31";
        public const string Const_Align_Right = "32";
        public IntPtr m_Inited;
        public string printerIP
        {
            get; set;
        }

        /// <summary>
        /// Calls the static POS_Close and then reports true whatever that call does.
        /// </summary>
        public bool CloseNetPor()
        {
            LoadPOSDll.POS_Close();
            return true;
        }

        public int Cut()
        {


            // The two flag values go straight to POS_CutPaper, and the method returns the constant
            // 1.
            LoadPOSDll.POS_CutPaper(( uint)1, (uint)0);
            return 1;
        }
        /// <summary>
        /// Width and height multipliers, set only by SetFontSize and read by PrintLine. Until
        /// SetFontSize has run, both are 0.
        /// </summary>
        public uint nWidthTimes = 0;
        public uint nHeightTimes = 0;
        public int textFontSize = 1;
        public int nRowHeight = 0;
        public bool PrintLine()
        {
       
            // Writes a single space with the current multipliers before feeding, so the blank line
            // takes the height of the current font size rather than the default.
            LoadPOSDll.POS_S_TextOut(" ", 0, nWidthTimes, nHeightTimes, 0, 0);
            LoadPOSDll.POS_FeedLine();
            return true;
        }

       
        private static string Const_Buzzing = "1B 42 03 01";
        /// <summary>
        /// Maps 2 to width 1 × height 2 and 3 to width 2 × height 3; every other value, including 1
        /// and 0, gives 1 × 1. textFontSize keeps the requested value unchanged, and an empty
        /// text-out call carries the new multipliers.
        /// </summary>
        public bool SetFontSize(int sSize)
        {
            textFontSize = sSize ;
            switch (sSize)
            {
                case 2:
                    nWidthTimes = 1;
                    nHeightTimes = 2;
                    break;
                case 3:
                    nWidthTimes = 2;
                    nHeightTimes = 3;
                    break;
                default:
                    nWidthTimes = 1;
                    nHeightTimes = 1;
                    break;
            }
            LoadPOSDll.POS_S_TextOut(("" ), 0, nWidthTimes, nHeightTimes, 0, 0);
            return true;
        }
        public string CenterString(string original, int width)
        {
            // Odd padding puts the extra space on the left. "abc" in width 10 gives padding 7,
            // PadLeft(3+3+1=7) adds 4 spaces, then PadRight(10) adds 3. When original is longer
            // than width, both pads return it unchanged.
            int padding = width - original.Length;
            //除得尽的情况
            if (padding % 2 == 0)
            {
                return original.PadLeft(padding / 2 + original.Length).PadRight(width);
            }
            else
            {
                return original.PadLeft(padding / 2 + original.Length + 1).PadRight(width);
            }
        }

        private static byte[] Const_Row0 = { 0x1B, 0x33, 0x10 };
        private static byte[] Const_Row1 = { 0x1B, 0x33, 0x25 };
        /// <summary>
        /// An empty string becomes two spaces so the document is never empty. The result is false
        /// only when POS_StartDoc fails.
        /// </summary>
        public bool PrintText(string content)
        {
            if (content.Length < 1)
                content = "  ";
            byte[] bbstr = Processor.StringToBytes(content, true);

            if (LoadPOSDll.POS_StartDoc())
            {
                LoadPOSDll.POS_WriteFile(LoadPOSDll.POS_IntPtr, bbstr, (uint)bbstr.Length);
                LoadPOSDll.POS_WriteFile(LoadPOSDll.POS_IntPtr, new byte[] { 10 }, 1);
                LoadPOSDll.POS_EndDoc();
                return true;
            }
            else
                return false;
        }

        public bool SetRowHeight(int rowType)
        {
            // rowType 0 selects Const_Row0; any other value selects Const_Row1. Both go out
            // through PrintText(byte[]), which also appends an LF.
            nRowHeight = rowType;
            if (rowType == 0)
                return PrintText(Const_Row0);
            else
            {
                bool result = PrintText(Const_Row1);
                return result;
            }
        }
        /// <summary>
        /// 设置对齐方式
        /// </summary>
        /// <param name="alignmode"></param>
        public bool SetAlignMode(eTextAlignMode alignmode)
        {
            string alignflag = string.Empty;
            switch (alignmode)
            {
                case eTextAlignMode.Left:
                    alignflag = Const_Align_Left;
                    break;
                case eTextAlignMode.Middle:
                    alignflag = Const_Align_Middle;
                    break;
                case eTextAlignMode.Right:
                    alignflag = Const_Align_Right;
                    break;
                default:
                    alignflag = Const_Align_Left;
                    break;
            }

            // For Middle this builds "1B 61 31", which HexStringToBytes turns into three bytes.
            string cmd = Const_SetAlign + alignflag;

            byte[] cmdbytes = null;
            Processor.HexStringToBytes(cmd, out cmdbytes, true);
            bool result = PrintText(cmdbytes);
            return true;
        }
        /// <summary>
        /// 打印byte流数据
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool PrintText(byte[] content)
        {
            // Each call is a separate document, and unlike the string overload it returns the
            // result of POS_EndDoc.
            if (LoadPOSDll.POS_StartDoc())
            {
                LoadPOSDll.POS_WriteFile(LoadPOSDll.POS_IntPtr, content, (uint)content.Length);
                LoadPOSDll.POS_WriteFile(LoadPOSDll.POS_IntPtr, new byte[] { 10 }, 1);
                return LoadPOSDll.POS_EndDoc();
            }
            else
                return false;
        }
        /// <summary>
        /// 蜂鸣器响
        /// </summary>
        /// <returns></returns>
        public bool SetBuzzing()
        {
            byte[] cmdbytes = null;
            Processor.HexStringToBytes(Const_Buzzing, out cmdbytes, true);
            bool result = PrintText(cmdbytes);
            return result;
        }
        /// <summary>
        /// Only the int that POS_NETQueryStatus returns reaches the caller; the status byte it
        /// writes into Sta stays local.
        /// </summary>
        public int GetPrinterStatus(string ipAddress)
        {
            byte Sta;
            return LoadPOSDll.POS_NETQueryStatus(ipAddress,out Sta);
        }
        public IntPtr ConnectNetPort(string ipAddr)
        {
          
            // The handle is kept in m_Inited as well as returned, but the writes in this class use
            // LoadPOSDll.POS_IntPtr instead.
            m_Inited=LoadPOSDll.POS_Open(ipAddr, 0, 0, 0, 0, 21);
            return m_Inited;
        }


        public bool PrintTestPage()
        {
            if (LoadPOSDll.POS_StartDoc())
            {
                byte[] tbarcodeContent = Encoding.Default.GetBytes("Y" + "\r\n");//Set data to be sent or received, you can use Encoding.UTF8.
                LoadPOSDll.POS_WriteFile(LoadPOSDll.POS_IntPtr, tbarcodeContent, (uint)tbarcodeContent.Length);

                LoadPOSDll.POS_WriteFile(LoadPOSDll.POS_IntPtr, new byte[] { 10 }, 1);//打印内容后会回到首行空一行打印
                return LoadPOSDll.POS_EndDoc();

            }
            else
                return false;
        }
    }
}
