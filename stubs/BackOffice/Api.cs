// Stand-in for the chain's back-office API and head-office hub, which can't be had here: a small working replacement written from PosRemoteServices' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model.FromBody;
using FendaRo.Model.UI;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    /// <summary>
    /// Login, the data pull (weldetoposexchangefood/GetDataList) and the hub's GetDataTimestamp.
    /// The pushes are in Pushes.cs. Every answer is the AdminUiCallBack envelope, code 0 for success.
    /// </summary>
    public static partial class Api
    {
        static Db Db => Program.Db;

        public static readonly Dictionary<string, Func<Req, AdminUiCallBack>> Routes = new Dictionary<string, Func<Req, AdminUiCallBack>>
        {
            ["/api/login/getjwttoken"] = Login,
            ["/api/weldetoposexchangefood/getdatalist"] = DataList,
            ["/interface/getdatatimestamp"] = Timestamps,
        };

        static Api() { AddPushRoutes(); }

        public static AdminUiCallBack Ok(object data, string msg = "操作成功")
            => new AdminUiCallBack { code = 0, msg = msg, status = 1, data = data };

        static JObject Clone(JObject row) => (JObject)row.DeepClone();
        static long L(JToken row, string key) => (long?)row?[key] ?? 0;
        static int I(JToken row, string key) => (int?)row?[key] ?? 0;
        static string S(JToken row, string key) => ((string)row?[key] ?? "").Trim();
        static bool Deleted(JObject row) => (bool?)row["isDelete"] == true;

        /// <summary>A store sees its own rows and the rows its head office (corpId) keeps for all its stores.</summary>
        static bool Visible(JObject row, int storeId, int corpId)
        {
            int sid = I(row, "storeId");
            return sid == storeId || (corpId > 0 && sid == corpId);
        }

        static IEnumerable<JObject> Scoped(string table, Req r) => Db.Rows(table).Where(x => Visible(x, r.StoreId, r.CorpId));

        static int CorpOf(int storeId)
        {
            var store = Db.Find("weldetostore", storeId);
            return store == null ? 0 : I(store, "corpId");
        }

        // ---------------------------------------------------------------- login
        /// <summary>
        /// {userName, password, clientType}: the password comes in plain text and is checked against
        /// the plain one in sysuser.json. data is LoginData; its token must go with every later call.
        /// </summary>
        static AdminUiCallBack Login(Req r)
        {
            string name = S(r.Obj, "userName"), password = (string)r.Obj["password"] ?? "";
            if (name.Length == 0 || password.Length == 0) throw new ApiError("请输入用户名和密码");
            var user = Db.Rows("sysuser").FirstOrDefault(u => (bool?)u["deleted"] != true
                && (S(u, "userName") == name || (S(u, "phone") == name && name.Length > 0)));
            if (user == null || (string)user["passWord"] != password) throw new ApiError("用户名或密码错误");
            if (I(user, "state") != 0) throw new ApiError("该账号已停用，请联系管理员");
            var store = Db.Find("weldetostore", I(user, "storeId"));
            if (store == null || Deleted(store)) throw new ApiError("该账号所属门店不存在或已停用");

            string token = Program.IssueToken(user);
            store = Clone(store);
            // The hub is reached at corehubUrl + ":" + channel, and the POS takes channel from the
            // store: so the store's channel is this server's port, and corehubUrl is http://127.0.0.1.
            store["channel"] = Program.Port;
            var sysUser = Clone(user);
            sysUser.Remove("passWord");
            sysUser["storeName"] = store["storeName"];
            sysUser["channel"] = Program.Port;
            sysUser["corehubUrl"] = "http://127.0.0.1";
            sysUser["ccessToken"] = token;
            sysUser["loginTime"] = DateTime.Now;
            var data = new JObject
            {
                ["code"] = 0,
                ["msg"] = "登录成功",
                ["token"] = new JObject { ["success"] = "true", ["token"] = token },
                ["loginUrl"] = "http://127.0.0.1:" + Program.Port,
                ["store"] = store,
                ["market"] = new JArray(Db.Rows("weldetostoremarket").Where(m => I(m, "storeId") == I(store, "id"))),
                ["sysUser"] = sysUser,
            };
            return Ok(data, "登录成功");
        }

        // ---------------------------------------------------------------- pull
        /// <summary>Tables GetDataList serves as a plain list of rows; the others are special below.</summary>
        static readonly HashSet<string> ListTables = new HashSet<string> {
            "weldetofoodcategory", "weldetofood", "weldetofoodspec", "weldetofoodpack", "weldetofoodpackdetail",
            "weldetofooddetailtask", "weldetofoodtaskcategory", "weldetofoodtask", "weldetofooddetailfeed",
            "weldetofoodfeedcategory", "weldetofoodfeed", "weldetofooddeskcategory", "weldetofooddesk", "weldetouser",
            "weldetousercategory", "weldetouserdepositrules", "weldetousergrade", "weldetofoodtag", "sysrole",
            "weldetofooddeskfee", "weldetodiscountrules", "weldetodepartment", "sysuser", "weldetofooddetailgroup",
            "weldetostoreorganization", "weldetofoodsoldout" };

        /// <summary>
        /// FMExchangePost {tableName, lastId, lastTime, storeId, corpId, splitId, lastCorpFoodTime}.
        /// The POS keeps, per table, the highest id and modifyTime of the rows it last got and sends
        /// them back as lastId/lastTime, so a row is new when its modifyTime is past lastTime (or, before
        /// any time is known, when its id is past lastId). Rows edited or deleted here get a fresh
        /// modifyTime, so they come again; deletions come as rows with isDelete true.
        /// </summary>
        static AdminUiCallBack DataList(Req r)
        {
            var fm = r.Obj;
            string table = S(fm, "tableName").ToLowerInvariant();
            long lastId = L(fm, "lastId"), lastTime = L(fm, "lastTime");
            if (I(fm, "storeId") != r.StoreId) throw new ApiError("无权获取其他门店的数据");
            int storeId = r.StoreId, corpId = r.CorpId;
            Func<JObject, string, bool> isNew = (row, key) => lastTime > 0 ? L(row, "modifyTime") > lastTime : L(row, key) > lastId;
            Func<string, string, List<JObject>> pick = (t, key) => Db.Rows(t)
                .Where(x => Visible(x, storeId, corpId) && isNew(x, key)).OrderBy(x => L(x, key)).Select(Clone).ToList();

            if (ListTables.Contains(table))
            {
                var rows = pick(table, "id");
                foreach (var row in rows)
                {
                    if (table == "weldetofoodspec")   // grade prices travel inside their spec
                        row["gradePriceList"] = new JArray(Db.Rows("weldetofoodgradeprice").Where(g => L(g, "specId") == L(row, "id")));
                    // The POS keeps a staff password as Security.Encrypt gives it (GetJwtToken) and checks
                    // offline logins against that, and this pull overwrites its staff rows: so they carry it so.
                    if (table == "sysuser") row["passWord"] = FendaRo.Library.Security.Encrypt((string)row["passWord"] ?? "");
                    if (table == "sysrole" && row["rolePos"] is JObject pos)   // the POS reads rolePos as JSON text
                        row["rolePos"] = pos.ToString(Newtonsoft.Json.Formatting.None);
                }
                return Ok(new JArray(rows), "获取成功");
            }
            switch (table)
            {
                case "weldetofoodgroup":
                {
                    // Group details, which the POS replaces group by group: every detail of a changed group is sent.
                    var groups = new HashSet<long>(pick("weldetofoodgroupdetail", "groupId").Select(x => L(x, "groupId")));
                    var rows = Db.Rows("weldetofoodgroupdetail").Where(x => Visible(x, storeId, corpId) && groups.Contains(L(x, "groupId")));
                    return Ok(new JArray(rows), "获取成功");
                }
                case "weldetouserintegralrules":
                case "weldetoscreen":
                {
                    // One object per store (the store's own, else the head office's), sent only when newer.
                    var row = Db.Rows(table).Where(x => Visible(x, storeId, corpId))
                        .OrderByDescending(x => I(x, "storeId") == storeId).FirstOrDefault();
                    return Ok(row != null && isNew(row, "id") ? Clone(row) : null, "获取成功");
                }
                case "weldetofoodordermaster":
                {
                    // Orders placed outside the POS (take-away platforms), with their lines and payments.
                    var masters = pick("weldetofoodordermaster", "orderId");
                    if (masters.Count == 0) return Ok(null, "没有新订单");
                    var ids = new HashSet<long>(masters.Select(m => L(m, "orderId")));
                    return Ok(new JObject
                    {
                        ["orderMasterList"] = new JArray(masters),
                        ["orderDetailList"] = new JArray(Db.Rows("weldetofoodorderdetail").Where(d => ids.Contains(L(d, "orderId")))),
                        ["orderPaymentList"] = new JArray(Db.Rows("weldetofoodorderpayment").Where(d => ids.Contains(L(d, "orderId")))),
                        ["orderTaskList"] = new JArray(), ["orderFeedList"] = new JArray(), ["userBalanceList"] = new JArray(),
                    }, "获取成功");
                }
            }
            throw new ApiError("不支持的数据表：" + table);
        }

        // ---------------------------------------------------------------- hub
        /// <summary>
        /// The hub's stamps for a store (or a head office): for each PosExchangeModel field, the latest
        /// modifyTime among the rows that store sees in the tables behind it. The POS skips a table's
        /// pull while its own stamp is not behind these. FMStorePost {storeId, data}; no token.
        /// </summary>
        static AdminUiCallBack Timestamps(Req r)
        {
            int storeId = I(r.Obj, "storeId");
            if (Db.Find("weldetostore", storeId) == null) throw new ApiError("门店不存在：" + storeId);
            int corpId = CorpOf(storeId);
            Func<string[], long> max = tables => tables.SelectMany(t => Db.Rows(t))
                .Where(x => Visible(x, storeId, corpId)).Select(x => L(x, "modifyTime")).DefaultIfEmpty(0).Max();
            var m = new PosExchangeModel
            {
                storeId = storeId,
                discountRules = max(new[] { "weldetodiscountrules" }),
                department = max(new[] { "weldetodepartment" }),
                foodGroup = max(new[] { "weldetofoodgroupdetail" }),
                // The food stamp gates the pulls of foods and of everything hanging on them, and the POS
                // compares it with the latest food modifyTime it got: saving a food here always restamps
                // the food row after its specs and links, so the food rows alone give the stamp.
                food = max(new[] { "weldetofood" }),
                foodTag = max(new[] { "weldetofoodtag" }),
                foodType = max(new[] { "weldetofoodcategory" }),
                userIntegralRules = max(new[] { "weldetouserintegralrules" }),
                desk = max(new[] { "weldetofooddesk" }),
                deskType = max(new[] { "weldetofooddeskcategory" }),
                feed = max(new[] { "weldetofoodfeed" }),
                feedType = max(new[] { "weldetofoodfeedcategory" }),
                task = max(new[] { "weldetofoodtask" }),
                taskType = max(new[] { "weldetofoodtaskcategory" }),
                sysUser = max(new[] { "sysuser" }),
                user = max(new[] { "weldetouser" }),
                userType = max(new[] { "weldetousercategory" }),
                userGrade = max(new[] { "weldetousergrade" }),
                deptRules = max(new[] { "weldetouserdepositrules" }),
                organization = max(new[] { "weldetostoreorganization" }),
                order = max(new[] { "weldetofoodordermaster" }),
                foodSoldout = max(new[] { "weldetofoodsoldout" }),
                role = max(new[] { "sysrole" }),
                fee = max(new[] { "weldetofooddeskfee" }),
                screen = max(new[] { "weldetoscreen" }),
            };
            return Ok(m, "获取成功");
        }
    }
}
