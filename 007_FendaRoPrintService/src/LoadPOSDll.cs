// Managed stand-in, written for this build from its callers (JbPrinter, PrintServices), for the
// brand-2 printer SDK wrapper (the vendor's POSDLL, not served by any package registry). Like the
// SDK it holds one printer connection at a time: POS_Open opens a TCP connection to the printer's
// IP on port 9100, and POS_S_TextOut, POS_FeedLine, POS_CutPaper and POS_WriteFile send ESC/POS
// bytes over it (text in GBK).
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace FendaRo.PrintService
{
    public class LoadPOSDll
    {
        /// <summary>The SDK's "open a network port" mode (nParam of POS_Open).</summary>
        public const int POS_OPEN_NETPORT = 0x15;
        public const int PrinterPort = 9100;
        private const int ConnectTimeout = 3000;

        /// <summary>Handle of the open connection: 1 while open, -1 (invalid) when not.</summary>
        public static IntPtr POS_IntPtr = new IntPtr(-1);

        private static readonly object sync = new object();
        private static TcpClient client;
        private static NetworkStream stream;

        /// <summary>Opens the connection to the printer at ip (port 9100); the handle, or -1.</summary>
        public static IntPtr POS_Open(string ip, int nComBaudrate, int nComDataBits, int nComStopBits, int nComParity, int nParam)
        {
            lock (sync)
            {
                POS_Close();
                var tcp = new TcpClient { NoDelay = true };
                try
                {
                    if (!tcp.ConnectAsync(ip, PrinterPort).Wait(ConnectTimeout)) throw new TimeoutException();
                    client = tcp;
                    stream = tcp.GetStream();
                    POS_IntPtr = new IntPtr(1);
                }
                catch (Exception)
                {
                    tcp.Close();
                    POS_IntPtr = new IntPtr(-1);
                }
                return POS_IntPtr;
            }
        }

        public static int POS_Close()
        {
            lock (sync)
            {
                stream?.Dispose();
                client?.Close();
                stream = null;
                client = null;
                POS_IntPtr = new IntPtr(-1);
                return 1;
            }
        }

        /// <summary>A document can start while the connection is open.</summary>
        public static bool POS_StartDoc()
        {
            return stream != null;
        }

        /// <summary>Ends the document: true when everything written reached the connection.</summary>
        public static bool POS_EndDoc()
        {
            lock (sync)
            {
                if (stream == null) return false;
                try { stream.Flush(); return true; }
                catch (Exception) { Fail(); return false; }
            }
        }

        /// <summary>Sends the first length bytes of data as they are; the count sent, or -1.</summary>
        public static int POS_WriteFile(IntPtr handle, byte[] data, uint length)
        {
            lock (sync)
            {
                if (stream == null || data == null) return -1;
                try
                {
                    int n = (int)Math.Min(length, (uint)data.Length);
                    stream.Write(data, 0, n);
                    return n;
                }
                catch (Exception) { Fail(); return -1; }
            }
        }

        /// <summary>
        /// Text at horizontal position nOrgx (dots, ESC $) in nWidthTimes x nHeightTimes size (GS !),
        /// GBK-encoded, without a line feed. Font type and style are not used.
        /// </summary>
        public static int POS_S_TextOut(string text, int nOrgx, uint nWidthTimes, uint nHeightTimes, int nFontType, int nFontStyle)
        {
            uint w = Math.Min(Math.Max(nWidthTimes, 1u), 8u) - 1, h = Math.Min(Math.Max(nHeightTimes, 1u), 8u) - 1;
            byte[] body = Processor.StringToBytes(text ?? "", true);
            byte[] cmd = new byte[7 + body.Length];
            cmd[0] = 0x1B; cmd[1] = 0x24; cmd[2] = (byte)(nOrgx & 0xFF); cmd[3] = (byte)((nOrgx >> 8) & 0xFF);
            cmd[4] = 0x1D; cmd[5] = 0x21; cmd[6] = (byte)((w << 4) | h);
            Array.Copy(body, 0, cmd, 7, body.Length);
            return POS_WriteFile(POS_IntPtr, cmd, (uint)cmd.Length);
        }

        /// <summary>Prints the line buffer and feeds one line (LF).</summary>
        public static int POS_FeedLine()
        {
            return POS_WriteFile(POS_IntPtr, new byte[] { 0x0A }, 1);
        }

        /// <summary>Feeds nDistance and cuts: nMode 0 full cut, 1 partial cut (GS V 65/66 n).</summary>
        public static int POS_CutPaper(uint nMode, uint nDistance)
        {
            byte[] cmd = { 0x1D, 0x56, (byte)(nMode == 0 ? 0x41 : 0x42), (byte)Math.Min(nDistance, 255u) };
            return POS_WriteFile(POS_IntPtr, cmd, (uint)cmd.Length);
        }

        /// <summary>
        /// Asks the printer at ip for its status (DLE EOT 1) on a connection of its own; 1 with the
        /// status byte when it answers within a second, otherwise -1.
        /// </summary>
        public static int POS_NETQueryStatus(string ip, out byte status)
        {
            status = 0;
            try
            {
                using (var tcp = new TcpClient())
                {
                    if (!tcp.ConnectAsync(ip, PrinterPort).Wait(1000)) return -1;
                    var s = tcp.GetStream();
                    s.ReadTimeout = 1000;
                    s.Write(new byte[] { 0x10, 0x04, 0x01 }, 0, 3);
                    int b = s.ReadByte();
                    if (b < 0) return -1;
                    status = (byte)b;
                    return 1;
                }
            }
            catch (Exception) { return -1; }
        }

        private static void Fail()
        {
            stream?.Dispose();
            client?.Close();
            stream = null;
            client = null;
            POS_IntPtr = new IntPtr(-1);
        }

        /// <summary>Opens the network port of the printer at ip; true when the handle is valid.</summary>
        public bool OpenNetPort(string ip)
        {
            return (int)POS_Open(ip, 0, 0, 0, 0, POS_OPEN_NETPORT) > 0;
        }

        public Task<bool> OpenNetPortAsync(string ip)
        {
            return Task.Run(() => OpenNetPort(ip));
        }
    }
}
