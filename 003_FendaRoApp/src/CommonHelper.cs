using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    /// <summary>Small helpers: serial numbers, MD5 of member passwords, mobile number check.</summary>
    public static class CommonHelper
    {
        /// <summary>
        /// A unique number of a kind (GlobalEnumVars.SerialNumberType, e.g. 12 会员充值消费编号): the
        /// type in front of a new snowflake id, as ProcessUtil.GetNumberBill makes them.
        /// </summary>
        public static string GetSerialNumberType(int type)
        {
            return type.ToString() + YitIdHelper.NextId();
        }

        /// <summary>32 lower-case hex digits of the MD5 of the UTF-8 text ("" gives the MD5 of "").</summary>
        public static string Md5For32(string text)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                var sb = new StringBuilder(32);
                foreach (byte b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>A mainland mobile number: 11 digits starting with 1 and 3-9.</summary>
        public static bool IsMobile(string mobile)
        {
            return !string.IsNullOrEmpty(mobile) && Regex.IsMatch(mobile.Trim(), @"^1[3-9]\d{9}$");
        }
    }
}
