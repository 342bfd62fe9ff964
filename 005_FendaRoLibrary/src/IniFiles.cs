/*
 * Reads and writes key-value settings in an INI file through the Windows profile-string functions.
 * Every method uses the static path, which defaults to appconfig.ini in the executable's folder;
 * reassigning it redirects all of them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace FendaRo.Library
{
    /// <summary>
    /// 操作INI文件类
    /// </summary>
    public class IniFiles
    {

        public static string path = Application.StartupPath + "\\appconfig.ini";


        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key,
            string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
            string def, StringBuilder retVal, int size, string filePath);


        public IniFiles()
        {

        }


        /// <summary>
        /// 写入INI配置文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="value"></param>
        public static void IniWriteValue(string Section, string Key, string value)
        {
            // The Windows call creates the file, section or key when they are missing; its result
            // is not checked here.
            WritePrivateProfileString(Section, Key, value, path);
        }
        /// <summary>
        /// 读取INI配置文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string IniReadvalue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // Values longer than the 255-character buffer come back truncated, and a missing key
            // or file yields the empty default.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }


        public static string ReadIniData(string Section, string Key)
        {
            // A missing file returns an empty string without calling Windows; otherwise this
            // behaves like IniReadvalue with a 1024-character buffer.
            if (File.Exists(path))
            {
                StringBuilder temp = new StringBuilder(1024);
                //读指定的KEYVALUE 
                long i = GetPrivateProfileString(Section, Key, "", temp, 1024, path);
                return temp.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

    }
}
