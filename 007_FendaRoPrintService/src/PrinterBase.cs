/*
 * Defines the text-alignment enum and a base printer class that builds command bytes from hex
 * strings or literal arrays. Every command goes through the virtual SendCommand(byte[]). The
 * hex-string overload converts its input with Processor and then calls the byte overload; both
 * refuse to send while m_Inited is false. The higher-level methods clamp their inputs (font size
 * 1–8, feed 1–5000, image width up to 480). Large jobs are split into several commands: feeds in
 * 255-step chunks, images in bands of 24 rows. Many outputs end with an LF byte. Arabic text is
 * re-encoded one byte per character through a lookup table.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace FendaRo.PrintService
{
    //文本打印对齐方式
    public enum eTextAlignMode
    {
        /// <summary>
        /// Middle and Right take the implicit values 1 and 2. SetAlignMode in both printer classes
        /// maps any value outside these three to left alignment.
        /// </summary>
        Left = 0,
        Middle,
        Right,
    }
    /// <summary>
    /// 打印机基类,提供最基本的需要的功能
    /// </summary>
    public class PrinterBase
    {
        private static byte[] Const_Init = { 0x1b, 0x40, 0x20, 0x20, 0x20, 0x0A, 0x1b, 0x64, 0x10 }; //初始化打印机, 增加1个空格长度减小字符行间距
        private static byte[] Const_Cmd_Print = { 0x1b, 0x4A, 0x18 }; //打印语句


        private static byte[] Const_SetCut = { 0x1d, 0x56, 0x30 };
        private static byte[] Const_SetCutHalf = { 0x1d, 0x56, 0x31 };
        /// <summary>
        /// 查询打印机状态
        /// </summary>
        private static byte[] Const_QueryID = { 0x1d, 0x67, 0x61 };

        /// <summary>
        /// 设置左侧留白
        /// </summary>
        private const string Const_SetLeft = "1D 4C ";

        /// <summary>
        /// 设置并开启粗体
        /// </summary>
        private const string Const_SetBold = "1B 45 ";
        private const string Const_Bold_YES = "01";
        private const string Const_Bold_NO = "00";

        /// <summary>
        /// 设置文本对齐方式
        /// </summary>
        private const string Const_SetAlign = "1B 61 ";
        private const string Const_Align_Left = "30";
        private const string Const_Align_Middle = "31";
        private const string Const_Align_Right = "32";

        /// <summary>
        /// 图像打印控制码
        /// </summary>
        private static byte[] Const_SetImageCommand = { 0x1b, 0x2A, 0x21 };

        private static byte[] Const_Row0 = { 0x1B, 0x33, 0 };
        private static byte[] Const_RowDefault = { 0x1B, 0x32 };

        /// <summary>
        /// 设置字符放大倍数
        /// </summary>
        private const string Const_SetFontSize = "1D 21 ";

        /// <summary>
        /// 设置进纸
        /// </summary>
        private const string Const_FeedForward = "1B 4A ";

        /// <summary>
        /// 设置退纸
        /// </summary>
        private const string Const_FeedBack = "1B 6A ";



        /// <summary>
        ///  测试打印
        /// </summary>
        private static byte[] Const_Print_Test = { 0x12, 0x54 };



        /// <summary>
        /// 设置HIR的印刷位置
        /// </summary>
        private static string Const_Print_BarcodeHRI_Below = "1D 48 02 ";


        private static string Const_Print_Barcode_Higth = "1D 68 40 ";


        /// <summary>
        /// 设置barcode的压缩度
        /// </summary>
        private static string Const_Print_Barcode_Width = "1D 77 ";

        /// <summary>
        /// 打印BarCode
        /// </summary>
        private static string Const_Print_Barcode = "1D 6B 49 ";




        /// <summary>
        /// 设置汉字模式
        /// </summary>
        private static byte[] Const_Set_Chinese = { 0x1c, 0x26 };
        /// <summary>
        /// 设置ASCLL模式
        /// </summary>
        private static byte[] Const_Reset_Ascll = { 0x1c, 0x2E };

        private static byte[] Const_UTF8 = { 0x1b, 0x40, 0x1c, 0x26, 0x1b, 0x39, 0x01 };
        private static byte[] Const_GBK = { 0x1b, 0x40, 0x1c, 0x26, 0x1b, 0x39, 0x00 };

        /// <summary>
        /// 切换为阿拉伯语(CP864编码)打印
        /// </summary>
        private static byte[] Const_Lan_Arabic = { 0x1b, 0x74, (byte)0x16 };           //27, 116, 22

        /// <summary>
        /// Maps character codes (as ints) to single output bytes for PrintArabic. Characters not
        /// listed here fall back to their own code if it is 0xFF or below, otherwise to 0x3F.
        /// </summary>
        private static Dictionary<int, int> Const_Arabic_Page864 = new Dictionary<int, int>()
        {
            { 176 , 128 },
            { 183 , 129 },
            { 8729 , 130 },
            { 8730 , 131 },
            { 9618 , 132 },
            { 9472 , 133 },
            { 9474 , 134 },
            { 9532 , 135 },
            { 9508 , 136 },
            { 9516 , 137 },
            { 9500 , 138 },
            { 9524 , 139 },
            { 9488 , 140 },
            { 9484 , 141 },
            { 9492 , 142 },
            { 9496 , 143 },
            { 946 , 144 },
            { 8734 , 145 },
            { 966 , 146 },
            { 177 , 147 },
            { 189 , 148 },
            { 188 , 149 },
            { 8776 , 150 },
            { 171 , 151 },
            { 187 , 152 },
            { 65271 , 153 },
            { 65272 , 154 },
            { 65275 , 157 },
            { 65276 , 158 },
            { 160 , 160 },
            { 173 , 161 },
            { 65154 , 162 },
            { 163 , 163 },
            { 164 , 164 },
            { 65156 , 165 },
            { 8364 , 167 },
            { 65166 , 168 },
            { 65167 , 169 },
            { 65173 , 170 },
            { 65177 , 171 },
            { 1548 , 172 },
            { 65181 , 173 },
            { 65185 , 174 },
            { 65189 , 175 },
            { 1632 , 176 },
            { 1633 , 177 },
            { 1634 , 178 },
            { 1635 , 179 },
            { 1636 , 180 },
            { 1637 , 181 },
            { 1638 , 182 },
            { 1639 , 183 },
            { 1640 , 184 },
            { 1641 , 185 },
            { 65233 , 186 },
            { 1563 , 187 },
            { 65201 , 188 },
            { 65205 , 189 },
            { 65209 , 190 },
            { 1567 , 191 },
            { 162 , 192 },
            { 65152 , 193 },
            { 65153 , 194 },
            { 65155 , 195 },
            { 65157 , 196 },
            { 65226 , 197 },
            { 65163 , 198 },
            { 65165 , 199 },
            { 65169 , 200 },
            { 65171 , 201 },
            { 65175 , 202 },
            { 65179 , 203 },
            { 65183 , 204 },
            { 65187 , 205 },
            { 65191 , 206 },
            { 65193 , 207 },
            { 65195 , 208 },
            { 65197 , 209 },
            { 65199 , 210 },
            { 65203 , 211 },
            { 65207 , 212 },
            { 65211 , 213 },
            { 65215 , 214 },
            { 65217 , 215 },
            { 65221 , 216 },
            { 65227 , 217 },
            { 65231 , 218 },
            { 166 , 219 },
            { 172 , 220 },
            { 247 , 221 },
            { 215 , 222 },
            { 65225 , 223 },
            { 1600 , 224 },
            { 65235 , 225 },
            { 65239 , 226 },
            { 65243 , 227 },
            { 65247 , 228 },
            { 65251 , 229 },
            { 65255 , 230 },
            { 65259 , 231 },
            { 65261 , 232 },
            { 65263 , 233 },
            { 65267 , 234 },
            { 65213 , 235 },
            { 65228 , 236 },
            { 65230 , 237 },
            { 65229 , 238 },
            { 65249 , 239 },
            { 65149 , 240 },
            { 1617 , 241 },
            { 65253 , 242 },
            { 65257 , 243 },
            { 65260 , 244 },
            { 65264 , 245 },
            { 65266 , 246 },
            { 65232 , 247 },
            { 65237 , 248 },
            { 65269 , 249 },
            { 65270 , 250 },
            { 65245 , 251 },
            { 65241 , 252 },
            { 65265 , 253 },
            { 9632 , 254 }
        };

        /// <summary>
        /// 最大放大级别
        /// </summary>
        public const int Const_MaxFontSize = 8;

        /// <summary>
        /// 最大走纸长度
        /// </summary>
        public const int Const_MaxFeedLength = 5000;

        /// <summary>
        /// 最大图片长度
        /// </summary>
        public const int Const_MaxImageLength = 480;

        /// <summary>
        /// 一次打印的行数
        /// </summary>
        public const int Const_OncePrintRowCount = 24;

        public const int Const_BrightnessGate = 100;   //亮度多数, 定义为100



        /// <summary>
        /// 打印机是否已经初始化
        /// </summary>
        protected bool m_Inited = false;

        #region ==方法==
        public PrinterBase()
        {
        }
        /// <summary>
        /// 发送指令到打印机
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        protected virtual bool SendCommand(byte[] cmd)
        {
            // The base version only checks m_Inited and then reports success without writing
            // bytes. Every method in this class funnels through it, so an override decides where
            // the bytes actually go.
            if (!m_Inited)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 发送指令到打印机
        /// </summary>
        /// <param name="hexstrcmd"></param>
        protected bool SendCommand(string hexstrcmd)
        {
            // The initialization check comes before hex parsing, so a printer that is not
            // initialized never causes a conversion.
            if (!m_Inited)
            {
                return false;
            }
            else
            {
                byte[] cmd = null;
                // A failed conversion returns false without sending anything.
                bool result = Processor.HexStringToBytes(hexstrcmd, out cmd, true);
                if (!result)
                {
                    return false;
                }
                result = SendCommand(cmd);
                return result;
            }
        }
        /// <summary>
        /// 打印文本内容
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool PrintText(string content)
        {
            byte[] bbstr = null;
            if (content.Length < 1)
            {
                content = "  ";
            }

            //这里加换行符,为了系统配送单一次性打印整块字体
            if (content[content.Length - 1] != '\r' && content[content.Length - 1] != '\n')
            {
                content += "\n";
            }

            // A null content throws at the Length check above. The empty string is replaced by two
            // spaces before the LF check, so content[content.Length - 1] always has an index to
            // read.
            bbstr = Processor.StringToBytes(content, true);
            return SendCommand(bbstr);
        }

        /// <summary>
        /// 字节流打印文本
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool PrintText(byte[] content)
        {
            // Builds a new array one byte longer and leaves the caller's array untouched. For
            // example, {0x41, 0x42, 0x43} is sent as {0x41, 0x42, 0x43, 0x0A}.
            byte[] rncontent = new byte[content.Length + 1];
            Array.Copy(content, 0, rncontent, 0, content.Length);
            rncontent[rncontent.Length - 1] = 10;

            return SendCommand(rncontent);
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

            // Right alignment, for example, produces "1B 61 32".
            string cmd = Const_SetAlign + alignflag;

            bool result = SendCommand(cmd);
            return result;
        }

        /// <summary>
        /// 设置左侧留白
        /// </summary>
        public bool SetLeft(int left)
        {
            // The four hex digits are swapped so the low byte is sent before the high byte. For
            // example, left = 300 gives "012C" and the command "1D 4C " + "2C" + "01". The swap
            // relies on 0–65535, the range that X4 renders as exactly four digits.
            string cmdleftpos = left.ToString("X4");
            string cmd = Const_SetLeft + cmdleftpos.Substring(2, 2) + cmdleftpos.Substring(0, 2);
            bool result = SendCommand(cmd);
            return result;
        }

        /// <summary>
        /// 设置和关闭粗体
        /// </summary>
        /// <param name="bold"></param>
        /// <returns></returns>
        public bool SetBold(bool bold)
        {
            string cmd = string.Empty;
            if (bold)
            {
                cmd = Const_SetBold + Const_Bold_YES;
            }
            else
            {
                cmd = Const_SetBold + Const_Bold_NO;
            }

            bool result = SendCommand(cmd);
            return result;
        }

        /// <summary>
        /// 切纸
        /// </summary>
        /// <returns></returns>
        public bool Cut()
        {
            // Sends Const_SetCut; Const_SetCutHalf is not used here.
            bool result = SendCommand(Const_SetCut);
            return result;
        }
        /// <summary>
        /// 打印测试
        /// </summary>
        /// <returns></returns>
        public bool TestPrintBitmap()
        {
            System.Text.StringBuilder strcmd = new System.Text.StringBuilder();
            // After the header come 512 "FF" pairs, so the image data is 512 bytes that are all
            // 0xFF. Only the result of the second command, "1D 2F 30", is returned.
            strcmd.Append("1D2A 08 08");

            for (int i = 0; i < 512; i++)
            {
                strcmd.Append("FF");
            }

            string cmd = strcmd.ToString();
            bool result = SendCommand(cmd);
            result = SendCommand("1D 2F 30");
            return result;

        }

        /// <summary>
        /// 直接打印已经转换好的图像字节数组
        /// </summary>
        /// <param name="imgbitarray"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public bool PrintBitmapBytes(byte[] imgbitarray, int width, int height)
        {
            int imglength = width * height / 8;
            // The width limit is Const_MaxImageLength (480) and the height limit reuses
            // Const_MaxFeedLength (5000). A null array is rejected here, but only after width *
            // height / 8 has already been evaluated.
            if (width > Const_MaxImageLength || height > Const_MaxFeedLength || width < 1 || height < 1 || imgbitarray == null)
            {
                return false;
            }
            else
            {
                // One band is 24 rows of width bits. For example, width 384 gives 384 * 24 / 8 =
                // 1152 bytes per band.
                int bytesPerRow = (width * Const_OncePrintRowCount) / 8;
                if (bytesPerRow < 1)
                {
                    return false;
                }

                bool result = false;
                byte[] changhang = new byte[] { 0x0a };
                // Integer division, so any trailing bytes that do not fill a whole band are not
                // sent. For example, 2500 bytes at 1152 per band gives 2 bands and leaves 196
                // bytes unsent.
                int everyrowlenth = imgbitarray.Length / (bytesPerRow);
                // Layout: three command bytes from Const_SetImageCommand, two width bytes written
                // at offset 3 by Int16ToBytes, then one band of image data from offset 5. The
                // buffer is reused for every band.
                byte[] imgcmd = new byte[5 + bytesPerRow];
                Array.Copy(Const_SetImageCommand, imgcmd, 3);
                Processor.Int16ToBytes(width, ref imgcmd, 3, true);

                // Line spacing is switched to Const_Row0 so the bands print without gaps, and
                // Const_RowDefault restores it after the loop.
                result = SendCommand(Const_Row0);

                for (int i = 0; i < everyrowlenth; i++)
                {
                    Array.Copy(imgbitarray, i * bytesPerRow, imgcmd, 5, bytesPerRow);
                    // A failed band send aborts the image with false. A failure of the following
                    // Const_Cmd_Print is overwritten by the next band's result.
                    result = SendCommand(imgcmd);
                    if (!result)
                        return false;
                    Thread.Sleep(20);
                    result = SendCommand(Const_Cmd_Print);
                }

                result = SendCommand(Const_RowDefault);
                result = SendCommand("0A");
                return result;
            }
        }

        /// <summary>
        /// 进纸
        /// </summary>
        /// <param name="length">进纸步数(1步=0.125mm)</param>
        /// <returns></returns>
        public bool Feed(int length)
        {
            // The length is clamped to 1–5000 steps before it is split.
            if (length < 1)
                length = 1;

            if (length > Const_MaxFeedLength)
            {
                length = Const_MaxFeedLength;
            }
            // A single command carries at most 255 steps. For example, 600 is sent as FF, FF, then
            // 90 ("5A"); 5000 becomes 19 FF commands and then "9B". Any failed chunk stops the
            // feed with false.
            while (length > 255)
            {
                if (!SendCommand(Const_FeedForward + "FF"))
                {
                    return false;
                }
                length -= 255;
            }
            string cmdlength = length.ToString("X2");
            string cmd = Const_FeedForward + cmdlength;
            bool result = SendCommand(cmd);
            return result;
        }

        /// <summary>
        /// 设置字体大小，最多8行
        /// </summary>
        /// <param name="sizerate"></param>
        /// <returns></returns>
        public bool SetFontSize(int sizerate)
        {
            // The size is clamped to 1–Const_MaxFontSize, then lowered by one because the device
            // value is zero-based.
            if (sizerate < 1)
            {
                sizerate = 1;
            }

            if (sizerate > Const_MaxFontSize)
            {
                sizerate = Const_MaxFontSize;
            }

            sizerate--;
            // The same digit goes in both nibbles, so width and height scale together. For
            // example, sizerate 3 becomes 2 and sends "1D 21 22".
            string cmd = Const_SetFontSize + sizerate.ToString("X1") + sizerate.ToString("X1");

            bool result = SendCommand(cmd);
            return result;
        }

        /// <summary>
        /// 打印阿拉伯文
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool PrintArabic(string data)
        {
            // The code-page switch is sent before the input is checked, so empty data still
            // changes the code page and then returns false.
            bool result = SendCommand(Const_Lan_Arabic);

            char[] cs = data.ToCharArray();
            if (cs == null || cs.Length < 1)
            {
                return false;
            }

            List<string> hexlist = new List<string>();
            int changeno = 0;
            foreach (char c in cs)
            {
                // The char converts implicitly to int for the lookup. For example, 'A' (65) is not
                // in the table and is sent as 65, while any unlisted character above 0xFF becomes
                // 0x3F.
                if (Const_Arabic_Page864.ContainsKey(c))
                {
                    changeno = Const_Arabic_Page864[(int)c];
                }
                else
                {
                    if (c > 0xFF)
                    {
                        changeno = 0x3F;
                    }
                    else
                    {
                        changeno = c;
                    }
                }

                // Convert.ToString with base 16 gives lowercase hex without padding, such as "41"
                // for 65 or "3f" for 0x3F. Processor joins the pieces with spaces.
                hexlist.Add(Convert.ToString(changeno, 16));
            }
            string hexstr = Processor.ListToString(hexlist, ' ');
            if (hexstr.Length < 1)
            {
                hexstr = "  ";
            }
            byte[] bb = Processor.HexStringToBytes(hexstr, true);

            //字符串末尾需要有0x0A
            byte[] rn = new byte[] { 0x0A };
            // The array grows by one and its last slot receives 0x0A.
            Array.Resize(ref bb, bb.Length + rn.Length);
            rn.CopyTo(bb, bb.Length - rn.Length);

            result = SendCommand(bb);
            return result;
        }

        /// <summary>
        /// utf8编码打印
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool PrintUnicode(string str)
        {
            bool result = false;
            // The text is encoded as UTF-8 and sent without an LF. The LF follows as a separate
            // command, and only that second result is returned.
            byte[] bb = Processor.StringToBytes(str, System.Text.Encoding.UTF8, true);

            result = SendCommand(bb);
            ////打印之后桢码  
            result = SendCommand("0A");

            return result;
        }

        /// <summary>
        /// 打印测试页
        /// </summary>
        /// <returns></returns>
        public bool PrintTestPage()
        {
            bool result = false;
            // The result of the test command is overwritten; only the LF send decides the return
            // value.
            result = SendCommand(Const_Print_Test);

            ////打印之后桢码  
            result = SendCommand("0A");

            return result;
        }

        /// <summary>
        /// 切换为汉字模式
        /// </summary>
        public bool ChineseMode()
        {
            bool result = false;
            result = SendCommand(Const_Set_Chinese);
            return result;
        }

        /// <summary>
        /// 切换为ASCLL模式
        /// </summary>
        /// <returns></returns>
        public bool ASCLLMode()
        {
            bool result = false;
            result = SendCommand(Const_Reset_Ascll);
            return result;
        }
        /// <summary>
        /// 打印条码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool PrintBarcode(string str)
        {
            bool result = false;
            byte[] bb = Processor.StringToBytes(str, System.Text.Encoding.UTF8, true);
            // The length byte counts characters, not encoded bytes, and a cast to byte wraps
            // lengths above 255. For plain ASCII input the two counts are equal.
            byte Const_Barcode_Len = (byte)str.Length;
            string barcodeHex = Processor.BytesToHexString(bb, true);

            string b = Processor.ByteToHexString(Const_Barcode_Len);
            result = SendCommand(Const_Print_BarcodeHRI_Below);
            result = SendCommand(Const_Print_Barcode_Higth);
            // Codes longer than 12 characters get width "01" (the same text as Const_Bold_YES),
            // and shorter ones get "02". For example, a 13-character code sends "1D 77 01".
            string value = str.Length > 12 ? Const_Bold_YES : "02";
            result = SendCommand(Const_Print_Barcode_Width + value);
            // The final command is the barcode prefix, then the length byte, then the data bytes
            // as hex. The results of the three setup commands are overwritten, so only the LF send
            // decides the return value.
            result = SendCommand(Const_Print_Barcode + b + barcodeHex);
            ////打印之后桢码  
            result = SendCommand("0A");

            return result;
        }

        public bool uniprintBarcodes(int m, byte[] content)
        {

            // Four setup commands are sent first and their results are ignored; only the final
            // barcode send is returned.
            byte[] tes1 = new byte[]{ 0x1D ,0x66 ,0x00};
            SendCommand(tes1);
            byte[] tes2 = new byte[] { 0x1D, 0x48, 0x01 };
            SendCommand(tes2);

            //模块宽度
            byte[] tes3 = new byte[] { 0x1D, 0x77,0x03 };
            SendCommand(tes3);

            byte[] tes4 = new byte[] { 0x1D, 0x68, 0xA2 };
            SendCommand(tes4);

            byte[] tes = new byte[] { 0x1D, 0x6B, (byte)m };

            // Holds three header bytes (with m as the third), then content, then one more slot
            // that is never written and stays 0. For example, 8 content bytes give a 12-byte
            // array.
            byte[] tes5 = new byte[3 + content.Length + 1];
            Array.Copy(tes, 0, tes5, 0, 3);
            Array.Copy(content, 0, tes5, 3, content.Length);
            return SendCommand(tes5);
        }
        #endregion
    }
}
