/*
 * Holds two static data-exchange entry points with fixed results: SetDataExchange ignores its two
 * tables and type code and returns false, and A_UpPosClass returns true.
 */
using System.Data;
using System.Data.OleDb;
using SqlSugar.Extensions;
using FendaRo.Services;
using FendaRo.Model;
using System.Runtime.CompilerServices;
using SqlSugar;
using System.Net.Sockets;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

namespace YunPosExchange
{
    class SysDataService
    {

        public static bool SetDataExchange(DataTable dt2, DataTable dt0, int hDataType)
        {
            bool flag = false;
            return flag;
        }

        public static bool A_UpPosClass()
        {
            return true;
        }
    }
}
