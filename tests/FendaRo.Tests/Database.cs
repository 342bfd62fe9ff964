using System;
using System.IO;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;

namespace FendaRo.Tests
{
    /// <summary>
    /// Points the program's connection settings (an ini with the encrypted password) at the local
    /// MariaDB, loaded from the schema file. Tests only touch rows of store Store (print tasks:
    /// batches Store and Store + 1), and tables are never dropped or emptied.
    /// </summary>
    public class Database : IDisposable
    {
        public const int Store = 990017;

        private readonly string oldPath = IniFiles.path;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "fendaro-db-" + Guid.NewGuid().ToString("N"));

        public Database()
        {
            Directory.CreateDirectory(dir);
            IniFiles.path = dir + "\\appconfig.ini";
            IniFiles.IniWriteValue("Connect", "server", "127.0.0.1");
            IniFiles.IniWriteValue("Connect", "uid", Environment.GetEnvironmentVariable("FENDARO_DB_USER") ?? "fendaro");
            IniFiles.IniWriteValue("Connect", "password", Security.Encrypt(Environment.GetEnvironmentVariable("FENDARO_DB_PASSWORD") ?? "fendaro"));
            MySqlHelper.mysqlConnect = "";
        }

        /// <summary>Deletes the test store's rows (called before each test and at the end).</summary>
        public void Clear()
        {
            new Repository<weldetofoodcategory>().Delete(c => c.storeId == Store);
            new Repository<weldetofood>().Delete(f => f.storeId == Store);
            new Repository<weldetofoodspec>().Delete(s => s.storeId == Store);
            new Repository<weldetoprinttaskdetail>().Delete(t => t.batchId == Store || t.batchId == Store + 1);
            new Repository<sysuser>().Delete(u => u.storeId == Store);
            new Repository<weldetoprintinfo>().Delete(p => p.storeId == Store);
        }

        public void Dispose()
        {
            Clear();
            IniFiles.path = oldPath;
            MySqlHelper.mysqlConnect = "";
            Directory.Delete(dir, true);
        }
    }
}
