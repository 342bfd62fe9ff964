/*
 * Holds program-wide settings in static fields and wraps two kernel32 calls that read and write a
 * key under a section of an INI file. Every caller shares these fields, so a value assigned once
 * is seen by the whole program.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public class API
    {
        /// <summary>
        /// Empty until assigned. The INI helpers below take their file path as a parameter and do
        /// not read this field.
        /// </summary>
        public static string sIniFile = "";
        public static int dTime = 5;

        public static string sLocalCon = "";
        public static string sUrl = "https://dev.shop.example/api/ws/mallService.php?wsdl";
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// 写入INI文件
        /// </summary>
        public static void IniWriteValue(string Section, string Key, string Value, string filepath)
        {
            WritePrivateProfileString(Section, Key, Value, filepath);
        }
        /// <summary>
        /// 读出INI内容
        /// </summary>
        /// <param name="Section">项目名称(如 [TypeName] )</param>
        /// <param name="Key">键</param>
        /// <param name="filepath">路径</param>
        /// <returns></returns>
        public static string IniReadValue(string Section, string Key, string filepath)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            // The buffer holds 255 characters, so a longer value comes back cut short. A missing
            // key or file returns the empty default, and the returned count is not used.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, filepath);
            return temp.ToString();
        }
    }
}
