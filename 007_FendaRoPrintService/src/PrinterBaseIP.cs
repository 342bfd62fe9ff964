/*
 * Drives a printer over the network by sending ESC and GS command bytes through native functions
 * imported from JsPrinterDll.dll. Public methods either build byte arrays or build space-separated
 * hex strings from the constants; hex strings pass through SendCommand(string), which converts
 * them with Processor.HexStringToBytes and hands them to SendCommand(byte[]), the single path to
 * WriteToNetPort. Every send uses the handle in m_Inited, which must be 0 or more before any print
 * call; a failed write sets it back to -1, after which every send returns false until a new handle
 * is stored. Several methods send a series of commands and return only the result of the last one.
 */
using FendaRo.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace FendaRo.PrintService
{
    /// <summary>
    /// 打印机
    /// </summary>
    public class PrinterBaseIP
    {
        /// <summary>
        /// 设置左对齐
        /// </summary>
        public const string Const_SetLeft = "1D 4C ";
        /// <summary>
        /// 设置粗体
        /// </summary>
        public const string Const_SetBold = "1B 45 ";
        /// <summary>
        /// 是粗体
        /// </summary>
        public const string Const_Bold_YES = "01";
        /// <summary>
        /// 非粗体
        /// </summary>
        public const string Const_Bold_NO = "00";
        /// <summary>
        /// 设置对齐方式
        /// </summary>
        public const string Const_SetAlign = "1B 61 ";
        /// <summary>
        /// 设置居左显示
        /// </summary>
        public const string Const_Align_Left = "30";
        /// <summary>
        /// 设置居中显示
        /// </summary>
        public const string Const_Align_Middle = "31";
        /// <summary>
        /// 设置居右显示
        /// </summary>
        public const string Const_Align_Right = "32";
        /// <summary>
        /// 设置放大倍数
        /// </summary>
        public const string Const_SetFontSize = "1D 21 ";
        /// <summary>
        /// Unlike the public prefixes above, which end with a space so a hex parameter can be
        /// appended, this is a complete three-byte command.
        /// </summary>
        private const string Const_SetCompressFont = "1B 21 01";
        /// <summary>
        /// 蜂鸣
        /// </summary>
        public const string Const_Buzzing = "1B 42 03 01";
        /// <summary>
        /// 走纸
        /// </summary>
        public const string Const_FeedForward = "1B 4A ";
        /// <summary>
        /// 倒纸
        /// </summary>
        public const string Const_FeedBack = "1B 6A ";
        /// <summary>
        /// 设计最大支持的放大倍数
        /// </summary>
        public const int Const_MaxFontSize = 8;
        /// <summary>
        /// 最大走纸长度
        /// </summary>
        public const int Const_MaxFeedLength = 5000;
        /// <summary>
        /// 最大打印宽度
        /// </summary>
        public const int Const_MaxImageLength = 480;

        /// <summary>
        /// 每页打印的行数
        /// </summary>
        public const int Const_OncePrintRowCount = 24;
        /// <summary>
        /// 打印机灰度
        /// </summary>
        public const int Const_BrightnessGate = 100;
        /// <summary>
        /// The four *portwrite imports take the target and the data in one call and use no handle,
        /// unlike the Open/Write/Close groups below.
        /// </summary>
        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 usbportwrite(byte[] VId, byte[] PId, uint iLen, byte[] Data);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 comportwrite(byte[] Com, uint BaudRate, byte Parity, byte ByteSize, byte fDtrControl, byte StopBits, uint iLen, byte[] Data);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 Netportwrite(uint addr, uint port, uint Timeout, uint iLen, byte[] Data);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 Lptportwrite(byte[] Name, uint iLen, byte[] Data);

        [DllImport("JsPrinterDll.dll")]//初始化
        public static extern Boolean InitNetSev();

        /// <summary>
        /// addr is the IPv4 value packed with the first octet in the top byte, as
        /// JsPrinter.IpStringToUint builds it.
        /// </summary>
        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 ConnectNetPort(UInt32 addr, UInt32 port, UInt32 Timeout);//ip地址 端口默认9100；
    
        /// <summary>
        /// Handle and size are both UInt16, so one call carries at most 65535 bytes; SendCommand
        /// treats a negative return as a broken connection.
        /// </summary>
        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 WriteToNetPort(UInt16 fs, Byte[] SendBuf, UInt16 WriteSize);
        
        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 ReadFromNetPort(UInt16 fs, Byte[] RecvBuf, UInt16 RecvBufSize);

        /// <summary>
        /// Closes one handle, whereas CloseNetServ takes none.
        /// </summary>
        [DllImport("JsPrinterDll.dll")]
        public static extern Boolean CloseNetPor(UInt16 fs);

        [DllImport("JsPrinterDll.dll")]
        public static extern Boolean CloseNetServ();// 断开打印机连接
        #region USB
        /// <summary>
        /// The USB, LPT and COM groups follow the network pattern: Open returns an Int32, and Read,
        /// Write and Close take a UInt16 handle; SendCommand writes only through the network
        /// import.
        /// </summary>
        [DllImport("JsPrinterDll.dll")] //USB
        public static extern Int32 OpenUsb(Byte[] vid, Byte[] pid);


        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 WriteUsb(UInt16 fs, Byte[] SendBuf, UInt16 SendBufSize);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 ReadUsb(UInt16 fs, Byte[] ReadBuf, UInt16 ReadBufSize);

        [DllImport("JsPrinterDll.dll")]
        public static extern Boolean CloseUsb(UInt16 fs);
        #endregion
        #region LPT
        [DllImport("JsPrinterDll.dll")] //LPT
        public static extern Int32 OpenLptW(Byte[] Name);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 WriteLpt(UInt16 fs, Byte[] SendBuf, UInt16 SendBufSize);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 ReadLpt(UInt16 fs, Byte[] ReadBuf, UInt16 ReadBufSize);

        [DllImport("JsPrinterDll.dll")]
        public static extern Boolean CloseLpt(UInt16 fs);
        #endregion
        #region COM
        [DllImport("JsPrinterDll.dll")]//COM
        public static extern Int32 OpenComW(Byte[] Com, UInt32 BaudRate, Byte Parity, Byte ByteSize, Byte fDtrControl, Byte StopBits);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 ReadCom(UInt16 fs, Byte[] ReadBuf, UInt16 SendBufSize);

        [DllImport("JsPrinterDll.dll")]
        public static extern Int32 WriteCom(UInt16 fs, Byte[] SendBuf, UInt16 WriteSize);

        [DllImport("JsPrinterDll.dll")]
        public static extern Boolean CloseCom(UInt16 fs);
        #endregion

        /// <summary>
        /// Connection handle shared by every send and narrowed to UInt16 at each native call. The
        /// send paths accept any value of 0 or more, while JsPrinter.OpenNetSev skips
        /// initialisation only when it is above 0. In this class only SendCommand assigns it,
        /// resetting it to -1 after a failed write.
        /// </summary>
        public int m_Inited = -1;  //-1无效的句柄，必须小于0　成功返回大于0 *fs=rt

        private static byte[] Const_Init = {
	    0x1B, 0x40,//初始化打印机
	    0x20, 0x20, 0x20,
	    0x0A,//换行
            0x1B, 0x64, 0x10             //走纸16行
        };
        /// <summary>
        /// 打印指令
        /// </summary>
        public static byte[] Const_Cmd_Print = { 0x1B, 0x4A, 0x18 };        // 24点的行间距
        /// <summary>
        /// 切纸
        /// </summary>
        public static byte[] Const_SetCut = { 0x1D, 0x56, 0x30 };        //GS  V   0
        /// <summary>
        /// 切半刀
        /// </summary>
        public static byte[] Const_SetCutHalf = { 0x1D, 0x56, 0x31 };        //GS  V   1
        /// <summary>
        /// 获取打印机所有连接信息
        /// </summary>
        public static byte[] Const_QueryID = { 0x1D, 0x67, 0x61 };
        /// <summary>
        /// ESC * with mode 0x21 (33), the 24-dot double-density bit-image mode; PrintBitmapBytes
        /// appends the width in the next two bytes and then three bytes per column, width * 24 / 8
        /// in all.
        /// </summary>
        private static byte[] Const_SetImageCommand = { 0x1B, 0x2A, 0x21 };
        private static byte[] Const_Row0 = { 0x1B, 0x33, 0x00 };            //ESC 3 0
        private static byte[] Const_Row1 = { 0x1B, 0x33, 0x70 };            //ESC 3 112
        private static byte[] Const_RowDefault = { 0x1B, 0x32 };           //ESC 2
        /// <summary>
        /// 打印测试页
        /// </summary>
        private static byte[] Const_Print_Test = { 0x12, 0x54 };

        // GS H 打印条码下方显示文字
        private static string Const_Print_BarcodeHRI_Below = "1D 48 02 ";

        //  GS h 打印机高度
        private static string Const_Print_Barcode_Higth = "1D 68 40 ";

        //  GS w 打印机条码宽
        private static string Const_Print_Barcode_Width = "1D 77 ";

        //  GS k 打印条码
        private static string Const_Print_Barcode = "1D 6B 49 ";

        private static byte[] Const_Set_Chinese = { 0x1C, 0x26 };          //FS &

        /// <summary>
        /// FS . leaves the mode that Const_Set_Chinese enters with FS &amp;.
        /// </summary>
        private static byte[] Const_Reset_Ascll = { 0x1C, 0x2E };

        /// <summary>
        /// Both start with ESC @ and FS &amp;, then differ only in the final byte after 1B 39: 01
        /// here, 00 in Const_GBK.
        /// </summary>
        private static byte[] Const_UTF8 = { 0x1B, 0x40, 0x1C, 0x26, 0x1B, 0x39, 0x01 };
        private static byte[] Const_GBK = { 0x1B, 0x40, 0x1C, 0x26, 0x1B, 0x39, 0x00 };

        /// <summary>
        /// ESC t selects a character code table, here number 0x16 (22); PrintArabic sends it before
        /// the bytes taken from Const_Arabic_Page864.
        /// </summary>
        private static byte[] Const_Lan_Arabic = { 0x1B, 0x74, 0x16 };


        /// <summary>
        /// Keys are UTF-16 char codes and values are the single bytes, between 128 and 254, that
        /// PrintArabic sends for them; the entry {176,128} sends char 176 as byte 0x80. A char
        /// above 255 escapes becoming 0x3F only through an entry here.
        /// </summary>
        private static Dictionary<int, int> Const_Arabic_Page864 = new Dictionary<int, int>(){
            {176,128},{183,129},{8729,130},{8730,131},{9618,132},{9472,133},{9474,134},{9532,135},{9508,136},{9516,137},
            {9500,138},{9524,139},{9488,140},{9484,141},{9492,142},{9496,143},{946,144},{8734,145},{966,146},{177,147},
            {189,148},{188,149},{8776,150},{171,151},{187,152},{65271,153},{65272,154},{65275,157},{65276,158},{160,160},
            {173,161},{65154,162},{163,163},{164,164},{65156,165},{8364,167},{65166,168},{65167,169},{65173,170},{65177,171},
            {1548,172},{65181,173},{65185,174},{65189,175},{1632,176},{1633,177},{1634,178},{1635,179},{1636,180},{1637,181},
            {1638,182},{1639,183},{1640,184},{1641,185},{65233,186},{1563,187},{65201,188},{65205,189},{65209,190},{1567,191},
            {162,192},{65152,193},{65153,194},{65155,195},{65157,196},{65226,197},{65163,198},{65165,199},{65169,200},{65171,201},
            {65175,202},{65179,203},{65183,204},{65187,205},{65191,206},{65193,207},{65195,208},{65197,209},{65199,210},{65203,211},
            {65207,212},{65211,213},{65215,214},{65217,215},{65221,216},{65227,217},{65231,218},{166,219},{172,220},{247,221},
            {215,222},{65225,223},{1600,224},{65235,225},{65239,226},{65243,227},{65247,228},{65251,229},{65255,230},{65259,231},
            {65261,232},{65263,233},{65267,234},{65213,235},{65228,236},{65230,237},{65229,238},{65249,239},{65149,240},{1617,241},
            {65253,242},{65257,243},{65260,244},{65264,245},{65266,246},{65232,247},{65237,248},{65269,249},{65270,250},{65245,251},
            {65241,252},{65265,253},{9632,254}
        };

        /// <summary>
        /// 打印字符串（单行）
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool PrintText(string content)
        {
            // Empty input becomes two spaces so the last-char check below is valid and a blank
            // line still prints; a null string throws at content.Length.
            byte[] data = null;
            if (content.Length < 1)
                content = "  ";
            // A line feed is added only if the text does not already end in \r or \n: "Total" is
            // sent as "Total\n", while "Total\r" goes out unchanged.
            if ((content[content.Length - 1] != '\r') && (content[content.Length - 1] != '\n'))
            {
                content = content + "\n";
            }
            // The encoding is left to Processor.StringToBytes; PrintUnicode is the UTF-8 path.
            data = Processor.StringToBytes(content, true);
            return SendCommand(data);
        }

        /// <summary>
        /// 直接输出字节
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool PrintText(byte[] content)
        {
            // One byte longer than the input; 0x0A is always appended, even if the input already
            // ends with one, so {0x41} goes out as {0x41, 0x0A}.
            byte[] data = new byte[content.Length + 1];
            System.Array.Copy(content, 0, data, 0, content.Length);
            data[data.Length - 1] = 0x0A;
            return SendCommand(data);
        }

       

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        protected virtual bool SendCommand(byte[] cmd)
        {
            // Virtual, so a derived class can route every send elsewhere; JsPrinter keeps this
            // network write.
            if (m_Inited < 0)       // 无效的句柄，必须小于0　成功返回大于0
            {
                return false;
            }

            UInt16 fs = (UInt16)m_Inited;
            // PrintBitmapBytes stays far below the UInt16 limit: its largest chunk is 5 + 480 * 3
            // = 1445 bytes.
            int ret = WriteToNetPort(fs, cmd, (UInt16)cmd.Length);
            if (ret < 0)
            {
                // Dropping the handle makes every later send fail at the check above until a
                // caller stores a new handle.
                this.m_Inited = -1;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送十六进制字符串命令
        /// </summary>
        /// <param name="hexstrcmd"></param>
        /// <returns></returns>
        protected bool SendCommand(string hexstrcmd)
        {
            // Checked before parsing so no hex conversion is done while disconnected; a string
            // that fails conversion returns false without sending.
            if (m_Inited < 0)
                return false;
            byte[] data = null;
            bool flag = Processor.HexStringToBytes(hexstrcmd, out data, true);
            if (!flag)
                return false;
            flag = SendCommand(data);
            return flag;
        }

        /// <summary>
        /// 设置对齐方式
        /// </summary>
        /// <param name="alignmode"></param>
        /// <returns></returns>
        public bool SetAlignMode(eTextAlignMode alignmode)
        {
            string mode = string.Empty;
            // Middle, for example, yields "1B 61 31"; any other enum value falls back to left.
            switch (alignmode)
            {
                case eTextAlignMode.Left:
                    mode = Const_Align_Left;
                    break;
                case eTextAlignMode.Middle:
                    mode = Const_Align_Middle;
                    break;
                case eTextAlignMode.Right:
                    mode = Const_Align_Right;
                    break;
                default:
                    mode = Const_Align_Left;
                    break;
            }
            string data = Const_SetAlign + mode;
            bool flag = SendCommand(data);
            return flag;
        }

        /// <summary>
        /// 设置绝对位置了（指距左边）
        /// </summary>
        /// <param name="left"></param>
        /// <returns></returns>
        public bool SetLeft(int left)
        {

            // Sends the value low byte first: 300 gives "012C" and the command "1D 4C 2C 01".
            // Valid for 0 to 65535; outside that, X4 yields more than four digits and the
            // substrings no longer pick the two bytes.
            string h1 = left.ToString("X4");
            string data = Const_SetLeft + h1.Substring(2, 2) + h1.Substring(0, 2);
            bool flag = SendCommand(data);
            return flag;
        }

        /// <summary>
        /// 设置粗体显示
        /// </summary>
        /// <param name="bold"></param>
        /// <returns></returns>
        public bool SetBold(bool bold)
        {
            string data = string.Empty;
            if (bold)
            {
                // Same bytes as Const_SetBold followed by Const_Bold_YES; the else branch matches
                // Const_Bold_NO.
                data = "1B 45 01";
            }
            else
            {
                data = "1B 45 00";
            }
            bool flag = SendCommand(data);
            return flag;
        }


        /// <summary>
        /// 设置行距（针对当前出纸状态）
        /// </summary>
        /// <param name="rowType">0 紧凑出纸；1 高速出纸</param>
        /// <returns></returns>

        public bool SetRowHeight(int rowType)
        {
            // Only 0 selects spacing 0; 1 and every other value send ESC 3 112.
            if (rowType == 0)
                return SendCommand(Const_Row0);
            bool flag = SendCommand(Const_Row1);
            return flag;
        }

        /// <summary>
        /// 切纸
        /// </summary>
        /// <returns></returns>
        public bool Cut()
        {
            bool flag = SendCommand(Const_SetCut);
            return flag;
        }

        /// <summary>
        /// 测试打印位图
        /// </summary>
        /// <returns></returns>
        public bool TestPrintBitmap()
        {
            StringBuilder builder = new StringBuilder();
            // GS * x y with x = y = 8 defines a downloaded image of x * y * 8 = 512 bytes, hence
            // the 512 "FF" pairs: a solid 64 by 64 dot block.
            builder.Append("1D2A 08 08");
            for (int i = 0; i < 512; i++)
            {
                builder.Append("FF");
            }
            string data = builder.ToString();
            bool flag = SendCommand(data);
            // The define result is overwritten; only the print command's result is returned.
            flag = SendCommand("1D 2F 30");     // 打印下载位图
            return flag;
        }
        /// <summary>
        /// 直接打印BITMAP
        /// </summary>
        /// <param name="imgbitarray"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>

        public bool PrintBitmapBytes(byte[] imgbitarray, int width, int height)
        {

            int imagebitbuffer_length = width * height / 8; //(width/8 * height)
            // Width must be 1 to 480 dots and height 1 to 5000; height is only range-checked,
            // since the strip count below comes from the array length.
            if (width > Const_MaxImageLength || height > Const_MaxFeedLength || width < 1 || height < 1 || imgbitarray == null)
            {
                return false;
            }
            // One strip is 24 dot rows, width * 3 bytes: a 384-dot width gives 1152 bytes.
            int onceprintlength = width * Const_OncePrintRowCount / 8;
            if (onceprintlength < 1)
                return false;
            bool flag = false;
            byte[] enterchar = new byte[] { 0X0A };
            // Integer division drops a trailing partial strip: 3500 bytes at 1152 per strip print
            // 3 strips and leave 44 bytes unsent.
            int maxprintcount = imgbitarray.Length / onceprintlength;
            // Layout: three command bytes, two width bytes at offsets 3 and 4, then the strip.
            byte[] data = new byte[5 + onceprintlength];
            System.Array.Copy(Const_SetImageCommand, data, 3);
            Processor.Int16ToBytes(width, ref data, 3, true);

            // With zero spacing the strips sit against each other; Const_Cmd_Print supplies the
            // advance between them instead.
            SendCommand(Const_Row0);       // 设置行间距为0
            for (int i = 0; i < maxprintcount; i++)
            {
                System.Array.Copy(imgbitarray, i * onceprintlength, data, 5, onceprintlength);
                flag = SendCommand(data);
                // An early return leaves line spacing at 0, because the default is restored only
                // after the loop.
                if (flag == false)
                    return false;
                // Adds 20 ms per strip, so a 10-strip image waits at least 200 ms.
                System.Threading.Thread.Sleep(20);
                // ESC J prints the buffered strip and feeds by the 24 dots named in
                // Const_Cmd_Print, one strip height.
                flag = SendCommand(Const_Cmd_Print);
            }
            // Restores default spacing and ends the line; only the final line feed's result is
            // returned.
            flag = SendCommand(Const_RowDefault);
            flag = SendCommand("0A");
            return flag;
        }

        /// <summary>
        /// 走纸多少
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public bool Feed(int length)
        {
            // The length is clamped to the range 1 to Const_MaxFeedLength and is sent as hex after
            // the feed command, in steps of at most 255 because the command takes a single byte.
            if (length < 1)
                length = 1;
            // With 600 the loop below sends "1B 4A FF", "1B 4A FF" and "1B 4A 5A" (255 + 255 +
            // 90).
            if (length > Const_MaxFeedLength)
            {
                length = Const_MaxFeedLength;
            }
            bool flag = false;
            while (length > 0)
            {
                int step = Math.Min(length, 255);
                string strlength = step.ToString("X2");
                string data = Const_FeedForward + strlength;
                flag = SendCommand(data);
                // A failed step stops the loop, so part of the feed may already have gone out.
                if (flag == false)
                    return false;
                length -= step;
            }
            return flag;
        }

        /// <summary>
        /// 蜂鸣
        /// </summary>
        /// <returns></returns>
        public bool SetBuzzing()
        {
            bool flag = SendCommand(Const_Buzzing);
            return flag;
        }

        /// <summary>
        /// 设置字体大小
        /// </summary>
        /// <param name="sizerate">倍数，1为原减缩率</param>
        /// <returns></returns>
        public bool SetFontSize(int sizerate)
        {
            // Clamped to 1..8, then reduced by one and written as the GS ! byte: input 1 gives 00,
            // 2 gives 01, 3 gives 12 and 8 gives 17.
            if (sizerate < 1)
            {
                sizerate = 1;
            }
            if (sizerate > Const_MaxFontSize)
            {
                sizerate = Const_MaxFontSize;
            }
            sizerate -= 1;      // 倍数转为字节值
            string data = "1D 21 00";
            if (sizerate == 1)
                data = "1D 21 0" + sizerate.ToString("X1");
            else if (sizerate > 1)
                data = "1D 21 1" + sizerate.ToString("X1");
            bool flag = SendCommand(data);
            return flag;
        }
        /// <summary>
        /// 打印阿拉伯文，（阿拉伯语从右到左）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool PrintArabic(string data)
        {
            // The table is selected before the input is checked: an empty string returns false
            // after this command went out, and null throws at ToCharArray.
            bool flag = SendCommand(Const_Lan_Arabic);
            char[] ch = data.ToCharArray();
            if (ch == null || ch.Length < 1)
                return false;
            List<string> lstCode = new List<string>();           //存储16进制
            int tmp1;
            foreach (char c in ch)
            {
                tmp1 = 0;
                // Table entries win; other chars above 255 become 0x3F, and chars up to 255 are
                // sent as their own code.
                if (Const_Arabic_Page864.ContainsKey(((int)c)))
                {
                    tmp1 = Const_Arabic_Page864[((int)c)];
                }
                else
                {
                    if (c > 255)
                        tmp1 = 0x3F;
                    else
                        tmp1 = (int)c;
                }
                // Lowercase hex without padding: 200 gives "c8", 10 gives "a".
                lstCode.Add(Convert.ToString(tmp1, 16));
            }
            string stringcode = Processor.ListToString(lstCode, ' ');
            if (stringcode.Length < 1)
            {
                stringcode = "  ";
            }
            // The space-joined hex codes become bytes again, and the line feed appended next ends
            // the printed line.
            byte[] stringBytes = Processor.HexStringToBytes(stringcode, true);
            byte[] enterchar = new byte[] { 0x0A };
            Array.Resize(ref stringBytes, stringBytes.Length + enterchar.Length);
            enterchar.CopyTo(stringBytes, stringBytes.Length - enterchar.Length);

            flag = SendCommand(stringBytes);
            return flag;
        }
        /// <summary>
        /// 打印UTF-8（）字符串（单行）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool PrintUnicode(string str)
        {
            bool flag = false;
            // Sends the UTF-8 bytes and then a separate line feed; only the line feed's result is
            // returned.
            byte[] data = Processor.StringToBytes(str, System.Text.Encoding.UTF8, true);
            flag = SendCommand(data);
            flag = SendCommand("0A");
            return flag;
        }

        /// <summary>
        /// 打印测试页
        /// </summary>
        /// <returns></returns>
        public bool PrintTestPage()
        {
            bool flag = false;
            // DC2 T followed by a line feed; only the line feed's result is returned.
            flag = SendCommand(Const_Print_Test);
            flag = SendCommand("0A");
            return flag;
        }

        /// <summary>
        /// 设置为汉字模式
        /// </summary>
        /// <returns></returns>
        public bool ChineseMode()
        {
            bool flag = false;
            flag = SendCommand(Const_Set_Chinese);
            return flag;
        }

        /// <summary>
        /// 设置为西文模式
        /// </summary>
        /// <returns></returns>
        public bool ASCLLMode()
        {
            bool flag = false;
            flag = SendCommand(Const_Reset_Ascll);
            return flag;
        }

        /// <summary>
        /// 打印条形码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool PrintBarcode(string str)
        {
            bool flag = false;
            byte[] data = Processor.StringToBytes(str, System.Text.Encoding.UTF8, true);
            // The length byte counts chars, so it equals the UTF-8 byte count sent after it only
            // for ASCII text; more than 255 chars wrap.
            byte length = (byte)str.Length;
            string strdata = Processor.BytesToHexString(data, true);
            string strlength = Processor.ByteToHexString(length);

            flag = SendCommand(Const_Print_BarcodeHRI_Below);     // 打印条码下方显示文字
            // GS h 0x40 sets a barcode height of 64 dots.
            flag = SendCommand(Const_Print_Barcode_Higth);        // 打印机高度
            // Strings longer than 12 chars get width 01, the rest 02; Const_Bold_YES is reused
            // only for its "01" value.
            string hb = str.Length > 12 ? Const_Bold_YES : "02";
            flag = SendCommand(Const_Print_Barcode_Width + hb);   // 条码变窄小
            // GS k with m = 0x49 (73) takes the length byte before the data.
            flag = SendCommand(Const_Print_Barcode + strlength + strdata);        // 打印CODE128A条码
            // The setup sends above are not checked; only this line feed's result is returned.
            flag = SendCommand("0A");
            return flag;
        }
        /// <summary>
        /// 测试打印条码
        /// </summary>
        /// <param name="m"></param>
        /// <param name="content"></param>
        /// <returns></returns>

        public bool uniprintBarcodes(int m, byte[] content)
        {
            // Each setup command's result is ignored; only the final GS k send decides the return
            // value.
            byte[] hRIpos = { 0x1D, 0x66, 0x00 }; //字符的打印位置
            SendCommand(hRIpos);

            byte[] zitiFontA = { 0x1D, 0x48, 0x01 }; // 条码上方显示文字
            SendCommand(zitiFontA);

            byte[] setBarowidth = { 0x1D, 0x77, 0x03 };//设置条码窄小(试了试普通喷墨卡纸条码太大，扫描枪扫不出来)
            SendCommand(setBarowidth);

            // GS h 0xA2 sets a height of 162 dots.
            byte[] barHeight = { 0x1D, 0x68, 0xA2 };//设置高度
            SendCommand(barHeight);

            byte[] basicBarcode = { 0x1D, 0x6B, (byte)m };//启动编码
            // One byte longer than command plus content, and that last byte stays 0: the NUL
            // terminator GS k uses for m 0 to 6. For m 65 and above, content must start with its
            // own length byte, since none is added here.
            byte[] resultbasicBarcode = new byte[3 + content.Length + 1];
            Array.Copy(basicBarcode, 0, resultbasicBarcode, 0, 3);
            Array.Copy(content, 0, resultbasicBarcode, 3, content.Length);
            return SendCommand(resultbasicBarcode);
        }

    }
}
