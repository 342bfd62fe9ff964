using FendaRo.Model;

namespace YunPosExchange
{
    /// <summary>
    /// The console's own shared state (not 003's AppConstVars): the context SysClass.GetSysPara
    /// loads, and the flags of the update download in DownFile.
    /// </summary>
    internal static class AppConstVars
    {
        public static weldetosystemsetup systemsetup;
        public static sysuser sysUser;

        /// <summary>[FilesUpdate] https and name of appconfig.ini: the update server and the folder there.</summary>
        public static string updateUrl = "";
        public static string softName = "";

        /// <summary>True while a DownFile.DownLoad runs; DownLoad clears it when it ends.</summary>
        public static bool DownFileFlag;
        public static int DownFileCount;
        public static int DownFileYes;
    }
}
