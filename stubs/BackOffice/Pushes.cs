// Stand-in for the chain's back-office API and head-office hub, which can't be had here: a small working replacement written from PosRemoteServices' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using FendaRo.Model.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    /// <summary>
    /// The Do*/Set* pushes. Each checks the request against the stored data, changes the data files
    /// and answers with what PosRemoteServices reads back (mostly the saved row in data). Changed rows
    /// get a fresh modifyTime, so the next pull brings them to the POS.
    /// </summary>
    public static partial class Api
    {
        /// <summary>Simple tables edited from the POS, and the table (and field) whose live rows stop a delete.</summary>
        static readonly Dictionary<string, string[]> Plain = new Dictionary<string, string[]>
        {
            ["weldetofoodcategory"] = new[] { "weldetofood", "foodTypeId", "该分类下还有菜品，不能删除" },
            ["weldetofoodtaskcategory"] = new[] { "weldetofoodtask", "taskTypeId", "该分类下还有口味做法，不能删除" },
            ["weldetofoodfeedcategory"] = new[] { "weldetofoodfeed", "feedTypeId", "该分类下还有加料，不能删除" },
            ["weldetousercategory"] = new[] { "weldetouser", "userCategoryId", "该分类下还有会员，不能删除" },
            ["weldetofoodtask"] = new[] { "weldetofooddetailtask", "taskId", "该口味已被菜品使用，不能删除" },
            ["weldetofoodfeed"] = new[] { "weldetofooddetailfeed", "feedId", "该加料已被菜品使用，不能删除" },
            ["weldetousergrade"] = new[] { "weldetouser", "grade", "该等级下还有会员，不能删除" },
            ["weldetopayments"] = null,
        };

        static void AddPushRoutes()
        {
            foreach (var t in Plain.Keys)
            {
                string table = t;
                Routes["/api/" + table + "/docreate"] = r => Ok(Create(table, r.Obj, r), "新增成功");
                Routes["/api/" + table + "/doedit"] = r => Ok(Edit(table, r.Obj, r), "修改成功");
                Routes["/api/" + table + "/dodelete"] = r => Ok(Delete(table, r), "删除成功");
            }
            Routes["/api/weldetofood/docreate"] = r => Ok(SaveFood(r, false), "新增成功");
            Routes["/api/weldetofood/doedit"] = r => Ok(SaveFood(r, true), "修改成功");
            Routes["/api/weldetofood/getedit"] = r => Ok(FoodPost(OwnRow("weldetofood", r.Long("id"), r, false)), "获取成功");
            Routes["/api/weldetofood/dodelete"] = r => Ok(Delete("weldetofood", r), "删除成功");
            Routes["/api/weldetofood/doimportcreate"] = ImportFoods;
            Routes["/api/weldetouser/docreate"] = r => Ok(Create("weldetouser", r.Obj, r), "新增成功");
            Routes["/api/weldetouser/doedit"] = EditMember;
            Routes["/api/weldetouser/doimportcreate"] = ImportMembers;
            Routes["/api/weldetouser/querysharememberlist"] = ShareMembers;
            Routes["/api/weldetouserbalance/dodeposit"] = r => Balance(r, 1, "充值成功");
            Routes["/api/weldetouserbalance/doconsume"] = r => Balance(r, -1, "消费成功");
            Routes["/api/weldetouserbalance/dorefund"] = r => Balance(r, 1, "退款成功", refund: true);
            Routes["/api/weldetouserbalance/docredit"] = Credit;
            Routes["/api/weldetouserpoint/docreate"] = Points;
            Routes["/api/weldetofoodcouponuser/getcouponbyorder"] = Coupons;
            Routes["/api/weldetofoodcouponuser/doedit"] = r => Ok(Edit("weldetofoodcouponuser", r.Obj, r), "修改成功");
            Routes["/api/weldetofoodcouponuser/douse"] = UseCoupons;
            Routes["/api/weldetopayments/getlist"] = r => Ok(new JArray(Page(Scoped("weldetopayments", r).Where(p => !Deleted(p)).OrderBy(p => I(p, "sort")), r)), "获取成功");
            Routes["/api/weldetoprintbilltemplate/docreatebatch"] = SaveTemplates;
            Routes["/api/weldetoprintbilltemplate/getpagelist"] = Templates;
            Routes["/api/weldetoprintbilltemplatetype/getpagelist"] = r => PageList(Db.Rows("weldetoprintbilltemplatetype"), r);
            Routes["/api/weldetodepositary/getpagelist"] = r => PageList(Db.Rows("weldetodepositary").Where(d => I(d, "storeId") == r.StoreId
                && (r.QInt("userId") == 0 || L(d, "userId") == r.QInt("userId")) && (r.QInt("foodId") == 0 || L(d, "foodId") == r.QInt("foodId"))
                && (decimal?)d["quantity"] > 0), r);
            Routes["/api/weldetodepositarydetail/docreatedepositary"] = Depositary;
            Routes["/api/weldetogoodscategory/getpagelist"] = GoodsCategories;
            Routes["/api/meituan/confirmorder"] = r => TakeAway(r, "confirm", 2);
            Routes["/api/eleme/confirmorderlite"] = r => TakeAway(r, "confirm", 3);
            Routes["/api/waimai/agreerefundlite"] = r => TakeAway(r, "agree", 0);
            Routes["/api/waimai/disagreerefundlite"] = r => TakeAway(r, "disagree", 0);
            Routes["/api/weldetofoodsoldout/setfoodsoldout"] = SetSoldOut;
            Routes["/api/weldetofoodsoldout/foodsoldoutclean"] = r => Recover(r, null);
            Routes["/api/weldetofoodsoldout/soldoutrecovery"] = r => Recover(r, I(r.Obj, "soldOutType"));
            Routes["/api/weldetofoodsalemaster/receivedatalist"] = ReceiveSales;
            Routes["/api/weldetofoodsalemaster/getwrittenofforders"] = WrittenOffOrders;
            Routes["/api/weldetofoodsalemaster/writtenofforder"] = WriteOff;
        }

        // ---------------------------------------------------------------- generic rows
        /// <summary>A row of this store (rows of the head office are seen but not changed from a store).</summary>
        static JObject OwnRow(string table, long id, Req r, bool forChange = true, string key = "id")
        {
            var row = Db.Find(table, id, key);
            if (row == null || !Visible(row, r.StoreId, r.CorpId) || (Deleted(row) && forChange)) throw new ApiError("数据不存在或已删除");
            if (forChange && I(row, "storeId") != r.StoreId) throw new ApiError("总部数据，门店不能修改");
            return row;
        }

        static JObject Create(string table, JObject body, Req r)
        {
            var row = Clone(body);
            if (L(row, "id") != 0 && Db.Find(table, L(row, "id")) != null) row["id"] = 0;   // a taken id gets a new one
            row["storeId"] = r.StoreId;
            row["corpId"] = r.CorpId;
            row["isDelete"] = false;
            if (Db.Models[table].GetProperty("createTime") != null) row["createTime"] = DateTime.Now;
            string name = S(row, "name") + S(row, "title");
            if (table == "weldetouser")
            {
                string mobile = S(row, "mobile");
                if (mobile.Length == 0) throw new ApiError("请输入会员手机号");
                if (Scoped(table, r).Any(u => !Deleted(u) && S(u, "mobile") == mobile)) throw new ApiError("会员手机号已存在：" + mobile);
                if (S(row, "number").Length == 0) row["number"] = mobile;
                row["balance"] = 0m; row["giftBalance"] = 0m; row["point"] = 0; row["creditAmount"] = 0m;   // money only moves through the balance calls
                row["status"] = row["status"] ?? 1;
            }
            else if (table == "weldetopayments")
            {
                if (Scoped(table, r).Any(p => S(p, "code") == S(row, "code") && S(row, "code").Length > 0)) throw new ApiError("支付方式编码已存在");
                if (L(row, "id") == 0) row["id"] = Math.Max(Db.NextId(table), 1000);   // past the POS's built-in payments (7-9, 100-106)
            }
            else if (name.Length == 0) throw new ApiError("名称不能为空");
            else if (Scoped(table, r).Any(x => !Deleted(x) && S(x, "name") + S(x, "title") == name)) throw new ApiError("名称已存在：" + name);
            return Db.Put(table, row);
        }

        static JObject Edit(string table, JObject body, Req r, params string[] keep)
        {
            var old = OwnRow(table, L(body, "id"), r);
            var row = Clone(old);
            row.Merge(body, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace, MergeNullValueHandling = MergeNullValueHandling.Ignore });
            foreach (var k in keep.Concat(new[] { "id", "storeId", "corpId", "createTime" })) row[k] = old[k];
            return Db.Put(table, row);
        }

        /// <summary>{"id": n}: marks the row deleted (so the next pull carries the deletion); data is the id.</summary>
        static long Delete(string table, Req r)
        {
            var row = OwnRow(table, r.Long("id"), r);
            if (Plain.TryGetValue(table, out var uses) && uses != null
                && Db.Rows(uses[0]).Any(x => !Deleted(x) && L(x, uses[1]) == L(row, "id")))
                throw new ApiError(uses[2]);
            row = Clone(row);
            row["isDelete"] = true;
            Db.Put(table, row);
            return L(row, "id");
        }

        static IEnumerable<JObject> Page(IEnumerable<JObject> rows, Req r)
        {
            int num = Math.Max(1, r.QInt("pageNum")), size = r.QInt("pageSize") > 0 ? r.QInt("pageSize") : 20;
            return rows.Skip((num - 1) * size).Take(size);
        }

        /// <summary>Paged reply: data {list, count, pageNum, pageSize}.</summary>
        static AdminUiCallBack PageList(IEnumerable<JObject> rows, Req r)
        {
            var all = rows.ToList();
            var reply = Ok(new JObject { ["list"] = new JArray(Page(all, r)), ["count"] = all.Count,
                ["pageNum"] = Math.Max(1, r.QInt("pageNum")), ["pageSize"] = r.QInt("pageSize") }, "获取成功");
            reply.count = all.Count;
            return reply;
        }

        // ---------------------------------------------------------------- foods
        /// <summary>
        /// weldetofoodPost: the food with speclist, tasklist (taskId), feedlist (feedId), packlist and
        /// detail. The food row, its specs and its task/feed links are stored in their own tables; specs
        /// or links left out of an edit are deleted. data is the food as GetEdit gives it.
        /// </summary>
        static JObject SaveFood(Req r, bool edit)
        {
            var body = r.Obj;
            string name = S(body, "name");
            if (name.Length == 0) throw new ApiError("菜品名称不能为空");
            var category = Db.Find("weldetofoodcategory", L(body, "foodTypeId"));
            if (category == null || Deleted(category) || !Visible(category, r.StoreId, r.CorpId)) throw new ApiError("请选择菜品分类");
            var specs = (body["speclist"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            if (specs.Count == 0) throw new ApiError("请至少设置一个规格");
            var others = Scoped("weldetofood", r).Where(f => !Deleted(f) && L(f, "id") != L(body, "id"));
            if (others.Any(f => S(f, "name") == name)) throw new ApiError("菜品名称已存在：" + name);
            if (S(body, "number").Length > 0 && others.Any(f => S(f, "number") == S(body, "number"))) throw new ApiError("菜品编号已存在：" + S(body, "number"));

            var food = edit ? Clone(OwnRow("weldetofood", L(body, "id"), r)) : new JObject { ["isDelete"] = false };
            var names = new HashSet<string>(typeof(FendaRo.Model.weldetofood).GetProperties().Select(p => p.Name));
            foreach (var src in new[] { body["detail"] as JObject, body })
                if (src != null)
                    foreach (var p in src.Properties().Where(p => names.Contains(p.Name) && p.Value.Type != JTokenType.Null && p.Value.Type != JTokenType.Array))
                        food[p.Name] = p.Value.DeepClone();
            food["sellStatus"] = S(body, "sellStatus");
            if (food["byName"] == null || food["byName"].Type == JTokenType.Null) food["byName"] = "";   // a NOT NULL column at the POS
            if (!edit && Db.Find("weldetofood", L(food, "id")) != null) food["id"] = 0;
            food["storeId"] = r.StoreId; food["corpId"] = r.CorpId;
            food["categoryName"] = category["name"];
            Db.Put("weldetofood", food);
            long foodId = L(food, "id");

            var specRows = new List<JObject>();
            foreach (var s in specs)
            {
                var old = Db.Find("weldetofoodspec", L(s, "id"));
                var spec = old != null && L(old, "foodId") == foodId ? Clone(old) : new JObject();
                spec["foodId"] = foodId; spec["storeId"] = r.StoreId; spec["corpId"] = r.CorpId; spec["isDelete"] = false;
                spec["specName"] = S(s, "specName").Length > 0 ? S(s, "specName") : S(s, "name").Length > 0 ? S(s, "name") : "常规";
                foreach (var k in new[] { "code", "posPrice", "vipPrice", "purPrice", "rmoPrice", "onLine", "isShare" })
                    if (s[k] != null) spec[k] = s[k];
                if ((decimal?)spec["posPrice"] < 0) throw new ApiError("规格价格不能小于0");
                specRows.Add(Db.Put("weldetofoodspec", spec));
            }
            Unlink("weldetofoodspec", foodId, specRows.Select(x => L(x, "id")), "id");
            food["foodSpecId"] = L(specRows[0], "id");
            food["specFlag"] = specRows.Count > 1;
            food["posPrice"] = specRows[0]["posPrice"];
            Db.Put("weldetofood", food);
            Link("weldetofooddetailtask", "taskId", "weldetofoodtask", body["tasklist"], foodId, r);
            Link("weldetofooddetailfeed", "feedId", "weldetofoodfeed", body["feedlist"], foodId, r);
            return FoodPost(food);
        }

        /// <summary>Keeps one link row per listed task/feed of the food and deletes the others.</summary>
        static void Link(string table, string key, string target, JToken items, long foodId, Req r)
        {
            var keepIds = new List<long>();
            foreach (var item in (items as JArray ?? new JArray()).OfType<JObject>())
            {
                long targetId = L(item, key);
                var t = Db.Find(target, targetId);
                if (t == null || Deleted(t)) throw new ApiError("所选的口味或加料不存在：" + targetId);
                var row = Db.Rows(table).FirstOrDefault(x => L(x, "foodId") == foodId && L(x, key) == targetId);
                row = row == null ? new JObject() : Clone(row);
                row["foodId"] = foodId; row[key] = targetId; row["storeId"] = r.StoreId; row["corpId"] = r.CorpId; row["isDelete"] = false;
                foreach (var k in new[] { "isDefault", "selectType", "minQuantity", "maxQuantity" }) if (item[k] != null) row[k] = item[k];
                keepIds.Add(targetId);
                Db.Put(table, row);
            }
            Unlink(table, foodId, keepIds, key);
        }

        static void Unlink(string table, long foodId, IEnumerable<long> keep, string key)
        {
            var kept = new HashSet<long>(keep);
            foreach (var row in Db.Rows(table).Where(x => L(x, "foodId") == foodId && !Deleted(x) && !kept.Contains(L(x, key))).ToList())
            {
                var gone = Clone(row);
                gone["isDelete"] = true;
                Db.Put(table, gone);
            }
        }

        /// <summary>A food in the weldetofoodPost shape: the row with its live specs, tasks and feeds.</summary>
        static JObject FoodPost(JObject food)
        {
            long id = L(food, "id");
            var post = Clone(food);
            post["foodCategoryName"] = food["categoryName"];
            post["speclist"] = new JArray(Db.Rows("weldetofoodspec").Where(s => L(s, "foodId") == id && !Deleted(s))
                .Select(s => { var c = Clone(s); c["name"] = s["specName"]; c["price"] = s["posPrice"]; return c; }));
            post["tasklist"] = new JArray(Db.Rows("weldetofooddetailtask").Where(s => L(s, "foodId") == id && !Deleted(s)));
            post["feedlist"] = new JArray(Db.Rows("weldetofooddetailfeed").Where(s => L(s, "foodId") == id && !Deleted(s)));
            post["packlist"] = new JArray(Db.Rows("weldetofoodpack").Where(s => L(s, "foodId") == id && !Deleted(s)));
            post["sellStatus"] = int.TryParse(S(food, "sellStatus"), out int sell) ? sell : 0;
            return post;
        }

        /// <summary>List of weldetofoodimport rows (name, foodTypeName, foodSpecName, posPrice, vipPrice…). data is the count.</summary>
        static AdminUiCallBack ImportFoods(Req r)
        {
            var items = r.Arr.OfType<JObject>().ToList();
            if (items.Count == 0) throw new ApiError("没有要导入的菜品");
            for (int i = 0; i < items.Count; i++)
            {
                if (S(items[i], "name").Length == 0) throw new ApiError("第" + (i + 1) + "行菜品名称为空");
                if (S(items[i], "foodTypeName").Length == 0 && L(items[i], "foodTypeId") == 0) throw new ApiError("第" + (i + 1) + "行菜品分类为空");
            }
            foreach (var item in items)
            {
                var cat = Scoped("weldetofoodcategory", r).FirstOrDefault(c => !Deleted(c) && (L(c, "id") == L(item, "foodTypeId") || S(c, "name") == S(item, "foodTypeName")))
                    ?? Create("weldetofoodcategory", new JObject { ["name"] = S(item, "foodTypeName"), ["parentId"] = 0 }, r);
                var food = Scoped("weldetofood", r).FirstOrDefault(f => !Deleted(f) && S(f, "name") == S(item, "name"));
                var post = food == null ? new JObject() : FoodPost(food);
                foreach (var k in new[] { "name", "number", "byName", "helpCode", "pinYin", "remark", "isPrint", "isDiscount", "isChangePrice", "image" })
                    if (item[k] != null && item[k].Type != JTokenType.Null) post[k] = item[k];
                post["foodTypeId"] = cat["id"];
                if (food == null) post["type"] = 1;   // a new dish comes in as 普通菜 (normal dish)
                post["speclist"] = new JArray(new JObject { ["id"] = food == null ? 0 : L(food, "foodSpecId"),
                    ["specName"] = S(item, "foodSpecName").Length > 0 ? S(item, "foodSpecName") : "常规",
                    ["posPrice"] = item["posPrice"], ["vipPrice"] = item["vipPrice"] });
                SaveFood(new Req { Body = post, User = r.User }, food != null);
            }
            return Ok(items.Count, "成功导入" + items.Count + "个菜品");
        }

        // ---------------------------------------------------------------- members
        /// <summary>Member edits (also the password change): balances, points and credit only move through their own calls.</summary>
        static AdminUiCallBack EditMember(Req r)
        {
            string mobile = S(r.Obj, "mobile");
            if (mobile.Length > 0 && Scoped("weldetouser", r).Any(u => !Deleted(u) && S(u, "mobile") == mobile && L(u, "id") != r.Long("id")))
                throw new ApiError("会员手机号已存在：" + mobile);
            return Ok(Edit("weldetouser", r.Obj, r, "balance", "giftBalance", "point", "creditAmount"), "修改成功");
        }

        /// <summary>List of weldetoUserImport {number, userName, mobile, balance, giftBalance, point, gradeName}. data is the count.</summary>
        static AdminUiCallBack ImportMembers(Req r)
        {
            var items = r.Arr.OfType<JObject>().ToList();
            if (items.Count == 0) throw new ApiError("没有要导入的会员");
            var mobiles = new HashSet<string>(Scoped("weldetouser", r).Where(u => !Deleted(u)).Select(u => S(u, "mobile")));
            for (int i = 0; i < items.Count; i++)
            {
                string m = S(items[i], "mobile");
                if (m.Length == 0) throw new ApiError("第" + (i + 1) + "行手机号为空");
                if (!mobiles.Add(m)) throw new ApiError("第" + (i + 1) + "行手机号已存在：" + m);
            }
            foreach (var item in items)
            {
                var grade = Scoped("weldetousergrade", r).FirstOrDefault(g => S(g, "title") == S(item, "gradeName"))
                    ?? Scoped("weldetousergrade", r).FirstOrDefault(g => (bool?)g["isDefault"] == true);
                var member = Create("weldetouser", new JObject { ["userName"] = item["userName"], ["nickName"] = item["userName"],
                    ["mobile"] = item["mobile"], ["number"] = item["number"], ["grade"] = grade?["id"], ["source"] = 2 }, r);
                member["balance"] = (decimal?)item["balance"] ?? 0; member["giftBalance"] = (decimal?)item["giftBalance"] ?? 0;
                member["point"] = (int?)item["point"] ?? 0;
                Db.Put("weldetouser", member);
            }
            return Ok(items.Count, "成功导入" + items.Count + "个会员");
        }

        /// <summary>{number, organizationIds:"[3,7]"}: members of the stores in those shared organizations whose id, number or mobile is number.</summary>
        static AdminUiCallBack ShareMembers(Req r)
        {
            string number = S(r.Obj, "number");
            var orgs = JsonConvert.DeserializeObject<List<int>>(S(r.Obj, "organizationIds").Length > 0 ? S(r.Obj, "organizationIds") : "[]");
            var stores = new HashSet<int>(Db.Rows("weldetostoreorganization")
                .Where(o => I(o, "orgType") == 1 && !Deleted(o) && orgs.Contains(I(o, "organizationId"))).Select(o => I(o, "storeId")));
            stores.Add(r.StoreId);
            var list = Db.Rows("weldetouser").Where(u => !Deleted(u) && stores.Contains(I(u, "storeId")) && number.Length > 0
                && (L(u, "id").ToString() == number || S(u, "number") == number || S(u, "mobile") == number));
            return Ok(new JArray(list), "获取成功");
        }

        static JObject Member(Req r, long id)
        {
            var m = Db.Find("weldetouser", id);
            if (m == null || Deleted(m) || !Visible(m, r.StoreId, r.CorpId)) throw new ApiError("会员不存在：" + id);
            return Clone(m);
        }

        /// <summary>
        /// weldetouserbalance {userId, money, giftAmount, …}. Deposit and refund add money to the
        /// balance and giftAmount to the gift balance; consume takes money from the balance first and
        /// the rest from the gift balance. A refund record carries the negative of the consumed money
        /// (frmBusinessData). data is the record with the member's new balance/giftBalance.
        /// </summary>
        static AdminUiCallBack Balance(Req r, int sign, string okMsg, bool refund = false)
        {
            var rec = Clone(r.Obj);
            decimal money = (decimal?)rec["money"] ?? 0, gift = (decimal?)rec["giftAmount"] ?? 0;
            if (refund) money = -money;
            if (money <= 0 || gift < 0) throw new ApiError("金额必须大于0");
            var member = Member(r, L(rec, "userId"));
            decimal balance = (decimal?)member["balance"] ?? 0, giftBalance = (decimal?)member["giftBalance"] ?? 0;
            if (sign > 0) { balance += money; giftBalance += gift; }
            else
            {
                if (money > balance + giftBalance) throw new ApiError("会员余额不足，当前余额" + (balance + giftBalance).ToString("0.00"));
                decimal fromBalance = Math.Min(money, balance);
                balance -= fromBalance; giftBalance -= money - fromBalance;
                rec["giftAmount"] = money - fromBalance;
            }
            member["balance"] = balance; member["giftBalance"] = giftBalance;
            Db.Put("weldetouser", member);
            if (L(rec, "id") == 0 || Db.Find("weldetouserbalance", L(rec, "id")) != null) rec["id"] = 0;
            rec["balance"] = balance; rec["giftBalance"] = giftBalance;
            rec["storeId"] = r.StoreId; rec["corpId"] = r.CorpId; rec["payStatus"] = 1; rec["status"] = 1;
            rec["paymentTime"] = DateTime.Now;
            if (rec["createTime"] == null || (DateTime?)rec["createTime"] < new DateTime(2000, 1, 1)) rec["createTime"] = DateTime.Now;
            return Ok(Db.Put("weldetouserbalance", rec, stamp: false), okMsg);
        }

        /// <summary>weldetouser {id, creditMoney}: puts creditMoney on the member's credit, within creditLimit. data is the member.</summary>
        static AdminUiCallBack Credit(Req r)
        {
            var member = Member(r, r.Long("id"));
            decimal amount = (decimal?)r.Obj["creditMoney"] ?? 0;
            if (amount <= 0) throw new ApiError("赊账金额必须大于0");
            if ((bool?)member["enableCredit"] != true) throw new ApiError("该会员未开通赊账");
            decimal used = ((decimal?)member["creditAmount"] ?? 0) + amount, limit = (decimal?)member["creditLimit"] ?? 0;
            if (used > limit) throw new ApiError("超出赊账额度，可用额度" + (limit - used + amount).ToString("0.00"));
            member["creditAmount"] = used;
            return Ok(Db.Put("weldetouser", member), "赊账成功");
        }

        /// <summary>weldetouserpoint {userId, num (negative to spend), type, remarks}. data is the record, balance the new point total.</summary>
        static AdminUiCallBack Points(Req r)
        {
            var rec = Clone(r.Obj);
            int num = I(rec, "num");
            if (num == 0) throw new ApiError("积分数量不能为0");
            var member = Member(r, L(rec, "userId"));
            int point = I(member, "point") + num;
            if (point < 0) throw new ApiError("会员积分不足，当前积分" + I(member, "point"));
            member["point"] = point;
            Db.Put("weldetouser", member);
            if (L(rec, "id") == 0 || Db.Find("weldetouserpoint", L(rec, "id")) != null) rec["id"] = 0;
            rec["balance"] = point; rec["storeId"] = r.StoreId; rec["corpId"] = r.CorpId;
            return Ok(Db.Put("weldetouserpoint", rec, stamp: false), "积分成功");
        }

        // ---------------------------------------------------------------- coupons
        static bool Usable(JObject c) => I(c, "status") == 0
            && ((DateTime?)c["startDate"] ?? DateTime.MinValue) <= DateTime.Now && ((DateTime?)c["endDate"] ?? DateTime.MaxValue) >= DateTime.Now;

        /// <summary>OrderCouponPost {storeId, userId, couponCode, …}: the member's (or the code's) unused, valid coupons.</summary>
        static AdminUiCallBack Coupons(Req r)
        {
            long userId = r.Long("userId");
            string code = S(r.Obj, "couponCode");
            if (userId == 0 && code.Length == 0) throw new ApiError("请选择会员或输入券码");
            var list = Scoped("weldetofoodcouponuser", r).Where(c => Usable(c)
                && (userId == 0 || L(c, "userId") == userId) && (code.Length == 0 || S(c, "couponCode") == code)).ToList();
            return Ok(new JArray(list), list.Count > 0 ? "获取成功" : "没有可用的优惠券");
        }

        /// <summary>List of weldetofoodcouponuser: all must be unused and valid, then all are marked used.</summary>
        static AdminUiCallBack UseCoupons(Req r)
        {
            var rows = r.Arr.OfType<JObject>().Select(c => OwnRow("weldetofoodcouponuser", L(c, "id"), r, false)).ToList();
            if (rows.Count == 0) throw new ApiError("没有要核销的优惠券");
            foreach (var c in rows) if (!Usable(c)) throw new ApiError("优惠券已使用或已过期：" + S(c, "couponCode"));
            foreach (var c in rows) { var u = Clone(c); u["status"] = 1; u["useTime"] = DateTime.Now; Db.Put("weldetofoodcouponuser", u); }
            return Ok(rows.Count, "核销成功");
        }

        // ---------------------------------------------------------------- print templates, deposits, goods categories
        /// <summary>FMTemplate {data: [templates], typeName}: adds or replaces the store's templates. data is the count.</summary>
        static AdminUiCallBack SaveTemplates(Req r)
        {
            var items = (r.Obj["data"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            if (items.Count == 0) throw new ApiError("没有要上传的模板");
            foreach (var t in items)
            {
                if (S(t, "name").Length == 0) throw new ApiError("模板名称不能为空");
                var row = Clone(t);
                var old = Db.Find("weldetoprintbilltemplate", L(t, "id"));
                if (old != null && I(old, "storeId") != r.StoreId) row["id"] = 0;
                row["storeId"] = r.StoreId;
                Db.Put("weldetoprintbilltemplate", row);
            }
            return Ok(items.Count, "上传成功");
        }

        /// <summary>GET pageNum, pageSize, typeId, paperType, billtypeId (0 = any): data {list, count}.</summary>
        static AdminUiCallBack Templates(Req r)
        {
            int typeId = r.QInt("typeId"), paper = r.QInt("paperType"), bill = r.QInt("billtypeId");
            return PageList(Db.Rows("weldetoprintbilltemplate").Where(t => (I(t, "storeId") == r.StoreId || I(t, "storeId") == 0)
                && (typeId == 0 || I(t, "typeId") == typeId) && (paper == 0 || I(t, "paperType") == paper)
                && (bill == 0 || I(t, "billtypeId") == bill)), r);
        }

        /// <summary>
        /// List of weldetodepositarydetail {userId, foodId, foodSpecId, quantity (+ leave, − take back)}:
        /// moves each member's stored quantity of that dish, never below zero.
        /// </summary>
        static AdminUiCallBack Depositary(Req r)
        {
            var items = r.Arr.OfType<JObject>().ToList();
            if (items.Count == 0) throw new ApiError("没有寄存明细");
            var plan = new Dictionary<string, JObject>();
            foreach (var d in items)
            {
                var member = Member(r, L(d, "userId"));
                var spec = Db.Find("weldetofoodspec", L(d, "foodSpecId"));
                if (spec == null) throw new ApiError("菜品规格不存在：" + L(d, "foodSpecId"));
                string key = L(d, "userId") + "/" + L(spec, "id");
                if (!plan.TryGetValue(key, out var row))
                {
                    var old = Db.Rows("weldetodepositary").FirstOrDefault(x => I(x, "storeId") == r.StoreId && L(x, "userId") == L(d, "userId") && L(x, "foodSpecId") == L(spec, "id"));
                    row = old != null ? Clone(old) : new JObject { ["userId"] = member["id"], ["storeId"] = r.StoreId, ["foodId"] = spec["foodId"],
                        ["foodSpecId"] = spec["id"], ["quantity"] = 0m, ["createTime"] = DateTime.Now,
                        ["name"] = Db.Find("weldetofood", L(spec, "foodId"))?["name"], ["specName"] = spec["specName"],
                        ["memberName"] = member["userName"], ["memberPhone"] = member["mobile"] };
                    plan[key] = row;
                }
                row["quantity"] = (decimal)row["quantity"] + ((decimal?)d["quantity"] ?? 0);
                if ((decimal)row["quantity"] < 0) throw new ApiError("寄存数量不足：" + row["name"]);
            }
            foreach (var row in plan.Values) Db.Put("weldetodepositary", row, stamp: false);
            foreach (var d in items)
            {
                var rec = Clone(d);
                if (L(rec, "id") == 0 || Db.Find("weldetodepositarydetail", L(rec, "id")) != null) rec["id"] = 0;
                rec["storeId"] = r.StoreId;
                Db.Put("weldetodepositarydetail", rec, stamp: false);
            }
            return Ok(items.Count, "寄存成功");
        }

        /// <summary>Form post name=…: the goods categories as a tree (children), filtered by name when given.</summary>
        static AdminUiCallBack GoodsCategories(Req r)
        {
            string name = (r.Query["name"] ?? "").Trim();
            var rows = Db.Rows("weldetogoodscategory").Where(c => Visible(c, r.StoreId, r.CorpId)).ToList();
            Func<long, JArray> tree = null;
            tree = parent => new JArray(rows.Where(c => L(c, "parentId") == parent).Select(c =>
            {
                var n = new JObject { ["id"] = c["id"], ["name"] = c["name"], ["parentId"] = c["parentId"] };
                n["children"] = tree(L(c, "id"));
                return n;
            }));
            var roots = name.Length == 0 ? tree(0)
                : new JArray(rows.Where(c => S(c, "name").Contains(name)).Select(c => { var n = Clone(c); n["children"] = tree(L(c, "id")); return n; }));
            return Ok(roots, "获取成功");
        }

        // ---------------------------------------------------------------- take-away orders
        /// <summary>
        /// {storeId, orderId, splitId[, type, reason]} (no token). takeOutStatus: 0 new, 1 accepted,
        /// 3 refund asked, 4 refund agreed, 5 refund refused. sourceType 2 Meituan, 3 Eleme.
        /// </summary>
        static AdminUiCallBack TakeAway(Req r, string action, int platform)
        {
            var order = Db.Find("weldetofoodordermaster", r.Long("orderId"), "orderId");
            if (order == null || I(order, "storeId") != I(r.Obj, "storeId")) throw new ApiError("订单不存在：" + r.Long("orderId"));
            order = Clone(order);
            int status = I(order, "takeOutStatus");
            if (action == "confirm")
            {
                if (I(order, "sourceType") != platform) throw new ApiError("该订单不是" + (platform == 2 ? "美团" : "饿了么") + "订单");
                if (status != 0) throw new ApiError("订单已接单或已处理，不能重复接单");
                order["takeOutStatus"] = 1;
            }
            else
            {
                if (status != 3) throw new ApiError("该订单没有待处理的退款申请");
                if (action == "disagree" && S(r.Obj, "reason").Length == 0) throw new ApiError("请填写拒绝退款的原因");
                order["takeOutStatus"] = action == "agree" ? 4 : 5;
                if (action == "disagree") order["remark"] = (S(order, "remark") + " 拒绝退款：" + S(r.Obj, "reason")).Trim();
            }
            Db.Put("weldetofoodordermaster", order, "orderId");
            return Ok(order, action == "confirm" ? "接单成功" : action == "agree" ? "已同意退款" : "已拒绝退款");
        }

        // ---------------------------------------------------------------- sold out
        /// <summary>List of weldetofoodsoldout {foodId, foodSpecId, soldout, soldoutType, autoSoldout, deleted}: one live row per spec, a new one under the POS's id. data is the saved rows.</summary>
        static AdminUiCallBack SetSoldOut(Req r)
        {
            var items = r.Arr.OfType<JObject>().ToList();
            if (items.Count == 0) throw new ApiError("没有要估清的菜品");
            var saved = new JArray();
            foreach (var s in items)
            {
                var spec = Db.Find("weldetofoodspec", L(s, "foodSpecId"));
                if (spec == null || Deleted(spec) || !Visible(spec, r.StoreId, r.CorpId)) throw new ApiError("菜品规格不存在：" + L(s, "foodSpecId"));
                var old = Db.Rows("weldetofoodsoldout").FirstOrDefault(x => I(x, "storeId") == r.StoreId && L(x, "foodSpecId") == L(spec, "id") && I(x, "deleted") == 0);
                var row = old != null ? Clone(old) : new JObject { ["id"] = s["id"], ["soldoutTime"] = DateTime.Now };
                foreach (var k in new[] { "soldout", "soldoutType", "autoSoldout", "recoveryQty", "recoveryTime" }) if (s[k] != null) row[k] = s[k];
                row["foodId"] = spec["foodId"]; row["foodSpecId"] = spec["id"]; row["deleted"] = I(s, "deleted");
                row["storeId"] = r.StoreId; row["corpId"] = r.CorpId;
                saved.Add(Db.Put("weldetofoodsoldout", row));
            }
            return Ok(saved, "估清成功");
        }

        /// <summary>Ends the store's live sold-out rows (all, or those of one soldOutType). data is the count.</summary>
        static AdminUiCallBack Recover(Req r, int? type)
        {
            if (type != null && I(r.Obj, "storeId") != r.StoreId) throw new ApiError("无权操作其他门店的数据");
            var rows = Db.Rows("weldetofoodsoldout").Where(x => I(x, "storeId") == r.StoreId && I(x, "deleted") == 0
                && (type == null || I(x, "soldoutType") == type)).ToList();
            foreach (var row in rows)
            {
                var done = Clone(row);
                done["deleted"] = 1; done["recoveryTime"] = DateTime.Now;
                Db.Put("weldetofoodsoldout", done);
            }
            return Ok(rows.Count, rows.Count > 0 ? "已恢复" + rows.Count + "个菜品" : "没有估清的菜品");
        }

        // ---------------------------------------------------------------- sales upload and write-off
        /// <summary>{DetailList, masterList, ClassList, opList}: the store's finished orders, kept in the weldetofoodsale* files.</summary>
        static AdminUiCallBack ReceiveSales(Req r)
        {
            var masters = (r.Obj["masterList"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            if (masters.Count == 0) throw new ApiError("没有要上传的订单");
            if (masters.Any(m => L(m, "orderId") == 0 || I(m, "storeId") != r.StoreId)) throw new ApiError("订单数据不完整或不属于本门店");
            foreach (var m in masters) Db.Put("weldetofoodsalemaster", Clone(m), "orderId", false);
            foreach (var part in new[] { "DetailList:weldetofoodsaledetail", "opList:weldetofoodsalepayment", "ClassList:weldetofoodsaleclass" })
            {
                string[] p = part.Split(':');
                foreach (var row in (r.Obj[p[0]] as JArray ?? new JArray()).OfType<JObject>())
                    if (L(row, "id") != 0) Db.Put(p[1], Clone(row), "id", false);
            }
            return Ok(masters.Count, "上传成功");
        }

        /// <summary>{mobile, orderNo}: the store's prepaid orders not yet written off that match.</summary>
        static AdminUiCallBack WrittenOffOrders(Req r)
        {
            string mobile = S(r.Obj, "mobile"), no = S(r.Obj, "orderNo");
            if (mobile.Length == 0 && no.Length == 0) throw new ApiError("请输入手机号或订单号");
            var list = Db.Rows("weldetofoodordermaster").Where(o => I(o, "storeId") == r.StoreId && (bool?)o["writtenOff"] == false
                && (mobile.Length == 0 || S(o, "telephone") == mobile) && (no.Length == 0 || S(o, "orderNo") == no)).ToList();
            return Ok(new JArray(list), list.Count > 0 ? "获取成功" : "没有待核销的订单");
        }

        /// <summary>weldetofoodorderpayment with writtenOffPCode = the order number (or id) to write off. data is the order.</summary>
        static AdminUiCallBack WriteOff(Req r)
        {
            string code = S(r.Obj, "writtenOffPCode");
            var order = Db.Rows("weldetofoodordermaster").FirstOrDefault(o => I(o, "storeId") == r.StoreId && code.Length > 0
                && (S(o, "orderNo") == code || L(o, "orderId").ToString() == code));
            if (order == null || order["writtenOff"] == null) throw new ApiError("核销订单不存在：" + code);
            if ((bool?)order["writtenOff"] == true) throw new ApiError("该订单已核销");
            order = Clone(order);
            order["writtenOff"] = true; order["writtenOffTime"] = DateTime.Now;
            return Ok(Db.Put("weldetofoodordermaster", order, "orderId"), "核销成功");
        }
    }
}
