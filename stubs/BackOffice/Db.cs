// Stand-in for the chain's back-office API and head-office hub, which can't be had here: a small working replacement written from PosRemoteServices' calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FendaRo.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    /// <summary>
    /// The chain's data: one JSON array per table in the data folder (TABLE.json), loaded on first
    /// use and written back whole after each change. Every row carries storeId and corpId, and the
    /// rows the POS pulls carry modifyTime in DateTime ticks (weldetoscreen in Unix seconds, see Api).
    /// </summary>
    public class Db
    {
        readonly string folder;
        readonly Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>();
        long lastStamp;

        /// <summary>The 006 model class of each table, used to check the data files' field names.</summary>
        public static readonly Dictionary<string, Type> Models = new Dictionary<string, Type>
        {
            ["weldetostore"] = typeof(weldetostore), ["weldetostoremarket"] = typeof(weldetostoremarket),
            ["sysuser"] = typeof(sysuser), ["weldetofoodcategory"] = typeof(weldetofoodcategory),
            ["weldetofood"] = typeof(weldetofood), ["weldetofoodspec"] = typeof(weldetofoodspec),
            ["weldetofoodgradeprice"] = typeof(weldetofoodgradeprice), ["weldetofoodfeed"] = typeof(weldetofoodfeed),
            ["weldetofoodfeedcategory"] = typeof(weldetofoodfeedcategory), ["weldetofooddetailfeed"] = typeof(weldetofooddetailfeed),
            ["weldetofoodtask"] = typeof(weldetofoodtask), ["weldetofoodtaskcategory"] = typeof(weldetofoodtaskcategory),
            ["weldetofooddetailtask"] = typeof(weldetofooddetailtask), ["weldetofoodtag"] = typeof(weldetofoodtag),
            ["weldetofooddesk"] = typeof(weldetofooddesk), ["weldetofooddeskcategory"] = typeof(weldetofooddeskcategory),
            ["weldetouser"] = typeof(weldetouser), ["weldetousercategory"] = typeof(weldetousercategory),
            ["weldetousergrade"] = typeof(weldetousergrade), ["weldetouserdepositrules"] = typeof(weldetouserdepositrules),
            ["weldetopayments"] = typeof(weldetopayments), ["weldetouserbalance"] = typeof(weldetouserbalance),
            ["weldetouserpoint"] = typeof(weldetouserpoint), ["weldetofoodsoldout"] = typeof(weldetofoodsoldout),
            ["weldetodiscountrules"] = typeof(weldetodiscountrules), ["weldetodepartment"] = typeof(weldetodepartment),
            ["weldetouserintegralrules"] = typeof(weldetouserintegralrules), ["weldetofooddeskfee"] = typeof(weldetofooddeskfee),
            ["weldetostoreorganization"] = typeof(weldetostoreorganization), ["weldetofoodpack"] = typeof(weldetofoodpack),
            ["weldetofoodpackdetail"] = typeof(weldetofoodpackdetail), ["weldetofooddetailgroup"] = typeof(weldetofooddetailgroup),
            ["weldetofoodgroupdetail"] = typeof(weldetofoodgroupdetail), ["weldetofoodcouponuser"] = typeof(weldetofoodcouponuser),
            ["weldetofoodordermaster"] = typeof(weldetofoodordermaster), ["weldetofoodorderdetail"] = typeof(weldetofoodorderdetail),
            ["weldetofoodorderpayment"] = typeof(weldetofoodorderpayment), ["weldetofoodorderclass"] = typeof(weldetofoodorderclass),
            ["weldetoprintbilltemplate"] = typeof(weldetoprintbilltemplate),
            ["weldetoprintbilltemplatetype"] = typeof(FendaRo.Model.FromBody.weldetoprintbilltemplatetype),
            ["weldetodepositary"] = typeof(FendaRo.Model.FromBody.weldetodepositary),
            ["weldetodepositarydetail"] = typeof(FendaRo.Model.Interface.weldetodepositarydetail),
            ["weldetogoodscategory"] = typeof(WeldeToGoodsCategory),
        };

        /// <summary>Fields a data row may carry beyond its model class (scoping and serving aids).</summary>
        static readonly HashSet<string> Extra = new HashSet<string> { "storeId", "corpId", "modifyTime", "isDelete", "gradePriceList", "typeId" };

        public Db(string folder) { this.folder = folder; }

        public List<JObject> Rows(string table)
        {
            if (tables.TryGetValue(table, out var rows)) return rows;
            string file = Path.Combine(folder, table + ".json");
            rows = File.Exists(file)
                ? JArray.Parse(File.ReadAllText(file, Encoding.UTF8)).OfType<JObject>().ToList()
                : new List<JObject>();
            tables[table] = rows;
            foreach (var row in rows)
            {
                long stamp = (long?)row["modifyTime"] ?? 0;
                if (stamp > lastStamp) lastStamp = stamp;
            }
            return rows;
        }

        public void Save(string table)
        {
            string file = Path.Combine(folder, table + ".json");
            string tmp = file + ".tmp";
            File.WriteAllText(tmp, new JArray(Rows(table)).ToString(Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(file)) File.Delete(file);
            File.Move(tmp, file);
        }

        /// <summary>A fresh modifyTime in ticks, later than every stamp in the data.</summary>
        public long Stamp()
        {
            foreach (var t in Models.Keys) Rows(t);
            lastStamp = Math.Max(lastStamp + 1, DateTime.Now.Ticks);
            return lastStamp;
        }

        public long NextId(string table, string key = "id")
            => Rows(table).Select(r => (long?)r[key] ?? 0).DefaultIfEmpty(0).Max() + 1;

        public JObject Find(string table, long id, string key = "id")
            => Rows(table).FirstOrDefault(r => ((long?)r[key] ?? 0) == id);

        /// <summary>Adds or replaces (by key) a row, stamping it, and saves the table.</summary>
        public JObject Put(string table, JObject row, string key = "id", bool stamp = true)
        {
            var rows = Rows(table);
            if (((long?)row[key] ?? 0) == 0) row[key] = NextId(table, key);
            if (stamp) row["modifyTime"] = Stamp();
            long id = (long)row[key];
            int at = rows.FindIndex(r => ((long?)r[key] ?? 0) == id);
            if (at >= 0) rows[at] = row; else rows.Add(row);
            Save(table);
            return row;
        }

        /// <summary>Fields that name a row of another table: table.field -> table referred to.</summary>
        static readonly string[][] References =
        {
            new[] { "sysuser", "storeId", "weldetostore" }, new[] { "weldetofood", "foodTypeId", "weldetofoodcategory" },
            new[] { "weldetofood", "foodSpecId", "weldetofoodspec" }, new[] { "weldetofoodspec", "foodId", "weldetofood" },
            new[] { "weldetofoodgradeprice", "specId", "weldetofoodspec" }, new[] { "weldetofoodgradeprice", "gradeId", "weldetousergrade" },
            new[] { "weldetofoodtask", "taskTypeId", "weldetofoodtaskcategory" }, new[] { "weldetofoodfeed", "feedTypeId", "weldetofoodfeedcategory" },
            new[] { "weldetofooddetailtask", "foodId", "weldetofood" }, new[] { "weldetofooddetailtask", "taskId", "weldetofoodtask" },
            new[] { "weldetofooddetailfeed", "foodId", "weldetofood" }, new[] { "weldetofooddetailfeed", "feedId", "weldetofoodfeed" },
            new[] { "weldetofoodpack", "foodId", "weldetofood" }, new[] { "weldetofoodpackdetail", "packId", "weldetofoodpack" },
            new[] { "weldetofoodpackdetail", "foodSpecId", "weldetofoodspec" }, new[] { "weldetofooddesk", "typeId", "weldetofooddeskcategory" },
            new[] { "weldetouser", "grade", "weldetousergrade" }, new[] { "weldetouser", "userCategoryId", "weldetousercategory" },
            new[] { "weldetouserdepositrules", "userCategoryId", "weldetousercategory" }, new[] { "weldetofoodcouponuser", "userId", "weldetouser" },
            new[] { "weldetodepositary", "userId", "weldetouser" }, new[] { "weldetodepositary", "foodSpecId", "weldetofoodspec" },
            new[] { "weldetofoodsoldout", "foodSpecId", "weldetofoodspec" }, new[] { "weldetofoodorderdetail", "foodSpecId", "weldetofoodspec" },
            new[] { "weldetostoreorganization", "storeId", "weldetostore" },
        };

        /// <summary>Reports data-file fields that are not in the table's model class, and references to missing rows.</summary>
        public IEnumerable<string> Check()
        {
            foreach (var f in References)
            {
                var ids = new HashSet<long>(Rows(f[2]).Select(r => (long?)r["id"] ?? 0));
                foreach (var row in Rows(f[0]))
                    if (((long?)row[f[1]] ?? 0) != 0 && !ids.Contains((long)row[f[1]]))
                        yield return f[0] + " " + row["id"] + ": " + f[1] + " " + row[f[1]] + " is not in " + f[2];
            }
            foreach (var pair in Models)
            {
                var names = new HashSet<string>(pair.Value.GetProperties().Select(p => p.Name));
                foreach (var row in Rows(pair.Key))
                    foreach (var prop in row.Properties())
                        if (!names.Contains(prop.Name) && !Extra.Contains(prop.Name))
                            yield return pair.Key + ": field '" + prop.Name + "' is not in " + pair.Value.Name;
            }
        }
    }
}
