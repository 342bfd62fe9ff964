/*
 * Builds the MySQL connection string from the Connect section of an ini file, decrypting the
 * stored password, and caches it in a static field that later calls return directly.
 */
using FendaRo.Library;

namespace FendaRo.Repository
{
    public class MySqlHelper
    {
        public static string mysqlConnect = "";
        public const string baseUrl = "http://localhost:5622/FileVisualPath/";
        public const string postUrl = "http://localhost:5622/api/Upload";
        /// <summary>
        /// 返回 MYSQLCONN 链接
        /// </summary>
        /// <returns></returns>
        public static string GetMysqlString()
        {
            try
            {
                //数据库连接
                if (string.IsNullOrEmpty(mysqlConnect))
                {
                    var server = IniFiles.ReadIniData("Connect", "server");
                    var password = IniFiles.ReadIniData("Connect", "password");
                    var uid = IniFiles.ReadIniData("Connect", "uid");
                    var serverUrl = "server={0};database=fendaro_poscy;uid={1};pwd={2};charset='utf8';SslMode=None;allowPublicKeyRetrieval=true;";
                    // If reading or decrypting throws, nothing is cached and the fixed local
                    // string below is returned, so the next call tries again.
                    mysqlConnect = string.Format(serverUrl, server, uid, Security.Decrypt(password));
                }
                return mysqlConnect;
            }
            catch
            {
            }
            //自建数据库地址
            return "server=127.0.0.1;database=fendaro_poscy;uid=root;pwd=<DB_PASSWORD>;charset='utf8';SslMode=None;allowPublicKeyRetrieval=true;";
        }
    }
}
