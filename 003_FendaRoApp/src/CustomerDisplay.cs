using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using FendaRo.Library;

namespace FendaRo.App
{
    /// <summary>
    /// The till's serial devices: the customer pole display (客显, port [Local] LedPort, baud
    /// [Local] LedBaudRate, default 2400) and the cash drawer on the port of [Local] CashBoxType
    /// (AppConstVars.mCashBoxPort: COMn through the receipt printer's kick command, LPTn; "不连接" and
    /// the Windows driver send nothing). A device that is missing is skipped without a message.
    /// </summary>
    public static class CustomerDisplay
    {
        private static readonly object gate = new object();

        /// <summary>
        /// Shows an amount on the pole display with one of its lamps (0 off, 1 单价 price, 2 总计 total,
        /// 3 收款 paid, 4 找零 change): ESC s n, then ESC Q A amount CR.
        /// </summary>
        public static void SetLedShow(string amount, int mode)
        {
            string port = IniFiles.ReadIniData("Local", "LedPort");
            if (string.IsNullOrEmpty(port)) return;
            int baud = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Local", "LedBaudRate"));
            var data = new StringBuilder();
            data.Append("\x1b" + "s" + (char)('0' + Math.Max(0, Math.Min(4, mode))));
            data.Append("\x1b" + "QA" + (amount ?? "").Trim() + "\r");
            SendSerial(port, baud > 0 ? baud : 2400, Encoding.ASCII.GetBytes(data.ToString()));
        }

        /// <summary>Opens the cash drawer: ESC p 0 25 250 to the printer that drives it.</summary>
        public static void OpenCashbox()
        {
            string port = AppConstVars.mCashBoxPort ?? "";
            byte[] kick = { 0x1B, 0x70, 0x00, 0x19, 0xFA };
            if (port.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                SendSerial(port, 9600, kick);
            else if (port.StartsWith("LPT", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    lock (gate)
                        using (var fs = new FileStream(port, FileMode.Open, FileAccess.Write))
                            fs.Write(kick, 0, kick.Length);
                }
                catch (Exception) { }
            }
        }

        private static void SendSerial(string portName, int baudRate, byte[] data)
        {
            try
            {
                lock (gate)
                    using (var port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One) { WriteTimeout = 1000 })
                    {
                        port.Open();
                        port.Write(data, 0, data.Length);
                    }
            }
            catch (Exception) { }
        }
    }
}
