/*
 * Holds process-wide values: a printer label constant, the application folder, one shared
 * CzlAIBusiness instance and the settings in AIData. TableColors pairs a table status with its
 * background, bottom and fore colors.
 */
using FendaRo.Library.Tools.PayTakeCard;
using MeltaZa.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.Library
{
    public class GlobalConstVars
    {
        public const string defaultPrinter = "默认打印机";


        public GlobalConstVars()
        {
        }
        /// <summary>
        /// 程序根目录
        /// </summary>
        public static readonly string APP_BASEDIRECTORY = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Created once when GlobalConstVars is first used and shared through this public static
        /// field; assigning it replaces the instance for every reader.
        /// </summary>
        public static CzlAIBusiness czlAIBusiness = new CzlAIBusiness();


        /// <summary>
        /// Holds only static properties, so the values live on the type and no struct instance
        /// carries them.
        /// </summary>
        public struct AIData
        {
            /// <summary>
            /// Ends with a backslash so that appending CzlSdkFile gives czlai\tofu.exe.
            /// </summary>
            public static string CzlAIPath { get; set; } = "czlai\\";
            public static string CzlSdkFile { get; set; } = "tofu.exe";
            public static string CzlAIPort { get; set; } = "17338";


            public static string CzlAIURL { get; set; } = "http://localhost";
        }
    }



    /// <summary>
    /// 桌子颜色模态
    /// </summary>
    public class TableColors
    {
        /// <summary>
        /// 桌子状态
        /// </summary>
        public GlobalEnumVars.TableStatus TableStatus { get; set; }
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color Color { get; set; }
        /// <summary>
        /// 底部颜色
        /// </summary>
        public Color BottomColor { get; set; }
        /// <summary>
        /// 前景色
        /// </summary>
        public Color ForeColor { get; set; }
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="tableStatus"></param>
        /// <param name="color"></param>
        /// <param name="bottomColor"></param>
        /// <param name="foreColor"></param>
        public TableColors(GlobalEnumVars.TableStatus tableStatus, Color color, Color bottomColor, Color foreColor)
        {
            TableStatus = tableStatus;
            Color = color;
            BottomColor = bottomColor;
            ForeColor = foreColor;
        }
    }
}
