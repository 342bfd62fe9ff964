// Written for this build from its callers (PrinterBase, PrinterBaseIP, JbPrinter): the hex and
// byte helpers of the printer classes. Printer text is encoded in GBK, the code page of the
// Chinese receipt printers. Hex strings are pairs of hex digits, with or without spaces between
// them: "1B 61 31" and "1D2A 08 08FF" both work.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace FendaRo.PrintService
{
    public static class Processor
    {
        /// <summary>The printers' text encoding (GBK, code page 936).</summary>
        public static readonly Encoding PrinterEncoding = Encoding.GetEncoding("GBK");

        /// <summary>
        /// Hex text to bytes. With separators true, spaces, commas and dashes may stand between the
        /// pairs, and a single digit standing alone is one byte ("a" = 0A). False when the text is
        /// not hex.
        /// </summary>
        public static bool HexStringToBytes(string hex, out byte[] bytes, bool separators)
        {
            bytes = null;
            if (hex == null) return false;
            var list = new List<byte>();
            string[] tokens = separators ? hex.Split(new[] { ' ', ',', '-', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries) : new[] { hex };
            foreach (string t in tokens)
            {
                string token = t.Length % 2 == 1 ? "0" + t : t;
                for (int i = 0; i < token.Length; i += 2)
                {
                    if (!byte.TryParse(token.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte b)) return false;
                    list.Add(b);
                }
            }
            bytes = list.ToArray();
            return true;
        }

        /// <summary>Hex text to bytes; an empty array when the text is not hex.</summary>
        public static byte[] HexStringToBytes(string hex, bool separators)
        {
            return HexStringToBytes(hex, out byte[] bytes, separators) ? bytes : new byte[0];
        }

        /// <summary>Text to printer bytes (GBK).</summary>
        public static byte[] StringToBytes(string str, bool replaceUnknown)
        {
            return StringToBytes(str, PrinterEncoding, replaceUnknown);
        }

        /// <summary>
        /// Text to bytes in the given encoding. Characters the encoding lacks become "?" when
        /// replaceUnknown is true; otherwise they throw.
        /// </summary>
        public static byte[] StringToBytes(string str, Encoding encoding, bool replaceUnknown)
        {
            if (string.IsNullOrEmpty(str)) return new byte[0];
            if (!replaceUnknown)
                encoding = Encoding.GetEncoding(encoding.CodePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            return encoding.GetBytes(str);
        }

        /// <summary>Writes value as two bytes at offset: low byte first when lowFirst (ESC/POS nL nH).</summary>
        public static void Int16ToBytes(int value, ref byte[] data, int offset, bool lowFirst)
        {
            byte low = (byte)(value & 0xFF), high = (byte)((value >> 8) & 0xFF);
            data[offset] = lowFirst ? low : high;
            data[offset + 1] = lowFirst ? high : low;
        }

        public static string ListToString(List<string> list, char separator)
        {
            return list == null ? "" : string.Join(separator.ToString(), list);
        }

        /// <summary>Bytes to hex text, "1B 40" with spaces or "1B40" without.</summary>
        public static string BytesToHexString(byte[] bytes, bool spaces)
        {
            if (bytes == null) return "";
            var sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                if (spaces && sb.Length > 0) sb.Append(' ');
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static string ByteToHexString(byte b)
        {
            return b.ToString("X2");
        }
    }
}
