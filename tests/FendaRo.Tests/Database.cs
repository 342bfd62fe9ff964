using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using SqlSugar;

namespace FendaRo.Tests
{
    /// <summary>
    /// Points the program's connection settings (an ini with the encrypted password) at the local
    /// MariaDB and creates the tables the tests use where they are missing (the schema file, when
    /// loaded, has them already). The database is shared, so tests only touch rows of store Store
    /// (print tasks: batches Store and Store + 1), and tables are never dropped or emptied.
    /// </summary>
    public class Database : IDisposable
    {
        public const int Store = 990017;

        private static readonly Dictionary<Type, string> SqlTypes = new Dictionary<Type, string>
        {
            [typeof(long)] = "BIGINT", [typeof(int)] = "INT", [typeof(bool)] = "TINYINT(1)", [typeof(decimal)] = "DECIMAL(18,4)",
            [typeof(DateTime)] = "DATETIME", [typeof(string)] = "VARCHAR(200)",
        };
        private static readonly Type[] Tables = { typeof(weldetofoodcategory), typeof(weldetofood), typeof(weldetofoodspec), typeof(weldetoprinttaskdetail), typeof(sysuser), typeof(weldetoprintinfo) };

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
            foreach (var type in Tables)
            {
                string table = type.GetCustomAttribute<SugarTable>()?.TableName ?? type.Name;
                new Repository<sysuser>().Context.Ado.ExecuteCommand($"CREATE TABLE IF NOT EXISTS `{table}` ({string.Join(", ", Columns(type))}) DEFAULT CHARSET=utf8mb4");
            }
        }

        /// <summary>Simple-typed properties not marked IsIgnore; keys and identities from SugarColumn.</summary>
        private static IEnumerable<string> Columns(Type type)
        {
            var keys = new List<string>();
            foreach (var p in type.GetProperties())
            {
                var a = p.GetCustomAttribute<SugarColumn>();
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (a?.IsIgnore == true || !SqlTypes.ContainsKey(t)) continue;
                string name = a?.ColumnName ?? p.Name;
                if (a?.IsPrimaryKey == true) keys.Add($"`{name}`");
                yield return $"`{name}` {SqlTypes[t]} {(a?.IsIdentity == true ? "AUTO_INCREMENT" : "NULL")}";
            }
            yield return $"PRIMARY KEY ({string.Join(", ", keys)})";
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
