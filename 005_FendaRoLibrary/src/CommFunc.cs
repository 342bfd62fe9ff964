/*
 * Conversions from loosely typed values such as database cells and text into strings, numbers,
 * booleans and dates, plus amount rounding, display formatting and id building. Every conversion
 * goes through ConvertToString, which turns null and DBNull into empty text. It then tries a
 * TryParse, and a failed parse yields 0 or DateTime.MinValue. The integer conversions fall back to
 * ConvertToDecimal, so text with a fraction still converts. The two amount methods share
 * RoundAmount.
 */
using System;

namespace FendaRo.Library
{
    /// <summary>
    /// 公共转换与金额函数。转换失败或空值时得 0、空文本或 DateTime.MinValue。
    /// </summary>
    public static class CommFunc
    {
        public static string ConvertToString(this object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int ConvertToInt32(this object value)
        {
            // Text like "3.7" fails int.TryParse, so it goes through ConvertToDecimal and the cast
            // truncates toward zero: "3.7" gives 3 and "-3.7" gives -3. A decimal outside the int
            // range makes the cast throw OverflowException.
            return int.TryParse(ConvertToString(value), out int result) ? result : (int)ConvertToDecimal(value);
        }

        public static long ConvertToInt64(this object value)
        {
            // Same path as ConvertToInt32, with the wider long range before the cast overflows.
            return long.TryParse(ConvertToString(value), out long result) ? result : (long)ConvertToDecimal(value);
        }

        /// <summary>转 bigint（long）</summary>
        public static long ConvertToBigInt(this object value)
        {
            return ConvertToInt64(value);
        }

        /// <summary>时间戳等转 long</summary>
        public static long ConvertToBtInt(this object value)
        {
            return ConvertToInt64(value);
        }

        public static decimal ConvertToDecimal(this object value)
        {
            // Parsing uses the current culture's number format; empty or unparsable text gives 0.
            return decimal.TryParse(ConvertToString(value), out decimal result) ? result : 0;
        }

        public static double ConvertToDouble(this object value)
        {
            return double.TryParse(ConvertToString(value), out double result) ? result : 0;
        }

        /// <summary>转 bool："1" 与 "true" 为真</summary>
        public static bool ConvertToBooten(this object value)
        {
            string text = ConvertToString(value).Trim();
            // Any other text, such as "yes" or "2", is false.
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime ConvertToDateTime(this object value)
        {
            if (value is DateTime time) return time;
            // A DateTime value is returned as it is; anything else is parsed as text in the
            // current culture.
            return DateTime.TryParse(ConvertToString(value), out DateTime result) ? result : DateTime.MinValue;
        }

        /// <summary>Unix 时间戳（秒）转本地时间</summary>
        public static DateTime ToDateTime(string timeStamp)
        {
            // Unparsable text becomes 0, which is the Unix epoch in local time; seconds outside
            // the range DateTimeOffset accepts throw ArgumentOutOfRangeException.
            return DateTimeOffset.FromUnixTimeSeconds(ConvertToInt64(timeStamp)).LocalDateTime;
        }

        /// <summary>当前 Unix 时间戳（秒）</summary>
        public static long GetTimeStamp()
        {
            return DateTimeOffset.Now.ToUnixTimeSeconds();
        }

        /// <summary>单项金额按 GlobalEnumVars.AmountDecimal 抹零（systemsetup.rowAmountDecimal）</summary>
        public static decimal GetRowAmount(decimal amount, int amountDecimal)
        {
            return RoundAmount(amount, amountDecimal);
        }

        /// <summary>小计金额按 GlobalEnumVars.AmountDecimal 抹零（systemsetup.sumAmountDecimal）</summary>
        public static decimal GetSumAmount(decimal amount, int amountDecimal)
        {
            return RoundAmount(amount, amountDecimal);
        }

        /// <summary>1-3 四舍五入到元/角/分，4-6 直接抹零到元/角/分；其他值不处理</summary>
        private static decimal RoundAmount(decimal amount, int amountDecimal)
        {
            // Any int casts to the enum without error, so a value matching no case falls to
            // default and the amount comes back unchanged.
            switch ((GlobalEnumVars.AmountDecimal)amountDecimal)
            {
                case GlobalEnumVars.AmountDecimal.RoundPoint0:
                case GlobalEnumVars.AmountDecimal.RoundPoint1:
                case GlobalEnumVars.AmountDecimal.RoundPoint2:
                    // The number of decimals kept is amountDecimal - 1. If the member's value is
                    // 2, 12.45 becomes 12.5, because midpoints go away from zero, where banker's
                    // rounding would give 12.4.
                    return Math.Round(amount, amountDecimal - 1, MidpointRounding.AwayFromZero);
                case GlobalEnumVars.AmountDecimal.FloorPoint0:
                case GlobalEnumVars.AmountDecimal.FloorPoint1:
                case GlobalEnumVars.AmountDecimal.FloorPoint2:
                    // The number of decimals kept is amountDecimal - 4. For 5 the scale is 10, so
                    // 12.39 becomes Truncate(123.9) / 10 = 12.3, and negative amounts move toward
                    // zero.
                    decimal scale = (decimal)Math.Pow(10, amountDecimal - 4);
                    return Math.Truncate(amount * scale) / scale;
                default:
                    return amount;
            }
        }

        /// <summary>数量显示：去掉多余的小数零，如 3.50 得 "3.5"</summary>
        public static string FormatDecimal(decimal value)
        {
            // Rounds to at most two decimals in the current culture: 3.456 shows as "3.46" and
            // 3.00 as "3".
            return value.ToString("0.##");
        }

        /// <summary>台名加拼台号，如 A1&lt;拼2&gt;；无拼台号时只是台名</summary>
        public static string FormatDeskSpellNumber(string deskName, string number)
        {
            return string.IsNullOrEmpty(number) ? deskName : $"{deskName}<拼{number}>";
        }

        /// <summary>集团内唯一的 Id：门店号在前，雪花 Id 在后（位数超出 long 时只取雪花 Id 的末位）</summary>
        public static long GetCorpNextId(int storeId, long nextId)
        {
            string store = storeId.ToString(), id = nextId.ToString();
            // The result keeps at most 18 digits, so it stays within long. Store 1234 leaves room
            // for 14 digits, and a 19-digit snowflake id keeps only its last 14.
            int room = 18 - store.Length;
            return long.Parse(store + (id.Length > room ? id.Substring(id.Length - room) : id));
        }
    }
}
