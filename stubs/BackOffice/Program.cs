// Stand-in for the chain's back-office API and head-office hub, which can't be had here: a small working replacement written from PosRemoteServices' calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using FendaRo.Model.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackOffice
{
    /// <summary>One request as the handlers see it.</summary>
    public class Req
    {
        public string Path = "";          // lower case, without the query
        public string Method = "";
        public string Raw = "";           // the body as sent
        public JToken Body;               // the body parsed as JSON, or null
        public NameValueCollection Query = new NameValueCollection();   // query string, or a form body
        public JObject User;              // the staff user behind the bearer token
        public string Token;

        public int StoreId => User == null ? 0 : (int)User["storeId"];
        public int CorpId => User == null ? 0 : (int)User["corpId"];
        public JObject Obj => Body as JObject ?? throw new ApiError("请求数据格式错误");
        public JArray Arr => Body as JArray ?? throw new ApiError("请求数据格式错误");
        public long Long(string name) => (long?)Obj[name] ?? 0;
        public int QInt(string name) => int.TryParse(Query[name], out int v) ? v : 0;
    }

    /// <summary>A refusal: answered as the envelope with a non-zero code and this message.</summary>
    public class ApiError : Exception
    {
        public int Code;
        public ApiError(string msg, int code = 1) : base(msg) { Code = code; }
    }

    public static class Program
    {
        public static int Port;
        public static Db Db;
        /// <summary>Issued tokens and the staff user id each stands for (kept in memory only).</summary>
        static readonly Dictionary<string, int> Tokens = new Dictionary<string, int>();
        /// <summary>Paths (lower case) answered without a token: login, the hub, and the take-away callbacks,
        /// which PosRemoteServices sends without one.</summary>
        static readonly HashSet<string> Open = new HashSet<string> {
            "/api/login/getjwttoken", "/interface/getdatatimestamp", "/api/meituan/confirmorder",
            "/api/eleme/confirmorderlite", "/api/waimai/agreerefundlite", "/api/waimai/disagreerefundlite" };

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out Port) || Port <= 0 || Port > 65535)
            {
                Console.Error.WriteLine("usage: mono BackOffice.exe PORT [dataFolder]");
                return 2;
            }
            string folder = args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOfficeData");
            if (!Directory.Exists(folder))
            {
                Console.Error.WriteLine("data folder not found: " + folder);
                return 2;
            }
            Db = new Db(folder);
            foreach (string warning in Db.Check()) Console.Error.WriteLine("data: " + warning);

            var listener = new HttpListener();
            // Loopback only: the stand-in is never reachable from elsewhere.
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Console.WriteLine("BackOffice listening on http://127.0.0.1:" + Port + "/ with data in " + Path.GetFullPath(folder));
            Console.Out.Flush();
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { break; }
                // One request at a time keeps the data files consistent.
                Serve(ctx);
            }
            return 0;
        }

        static void Serve(HttpListenerContext ctx)
        {
            var req = new Req { Method = ctx.Request.HttpMethod.ToUpperInvariant() };
            AdminUiCallBack reply;
            int status = 200;
            try
            {
                // An adminApiUrl ending in "/" gives "//api/…": repeated slashes count as one.
                req.Path = System.Text.RegularExpressions.Regex.Replace(ctx.Request.Url.AbsolutePath, "/+", "/").TrimEnd('/').ToLowerInvariant();
                req.Query = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    req.Raw = reader.ReadToEnd();
                string type = ctx.Request.ContentType ?? "";
                if (type.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                    req.Query.Add(HttpUtility.ParseQueryString(req.Raw));
                else if (req.Raw.Trim().Length > 0)
                {
                    try { req.Body = JToken.Parse(req.Raw); }
                    catch (JsonException) { throw new ApiError("请求数据不是有效的 JSON"); }
                }
                string auth = ctx.Request.Headers["Authorization"] ?? "";
                if (auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) req.Token = auth.Substring(7).Trim();
                if (!Api.Routes.TryGetValue(req.Path, out var handler))
                {
                    status = 404;
                    throw new ApiError("接口不存在：" + ctx.Request.Url.AbsolutePath, 404);
                }
                if (!Open.Contains(req.Path))
                {
                    req.User = UserOfToken(req.Token);
                    if (req.User == null)
                    {
                        status = 401;
                        throw new ApiError("未登录或登录已失效，请重新登录", 401);
                    }
                }
                reply = handler(req);
            }
            catch (ApiError e)
            {
                reply = new AdminUiCallBack { code = e.Code, msg = e.Message, status = 0 };
            }
            catch (Exception e)
            {
                status = 500;
                reply = new AdminUiCallBack { code = 500, msg = "服务器内部错误：" + e.Message, status = 0 };
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + req.Method + " " + ctx.Request.Url.AbsolutePath + " -> " + reply.code + " " + reply.msg);
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception) { /* the client went away */ }
        }

        public static string IssueToken(JObject user)
        {
            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            Tokens[token] = (int)user["id"];
            return token;
        }

        /// <summary>The staff user a token stands for, as long as that user still exists and is enabled.</summary>
        static JObject UserOfToken(string token)
        {
            if (string.IsNullOrEmpty(token) || !Tokens.TryGetValue(token, out int id)) return null;
            var user = Db.Rows("sysuser").FirstOrDefault(u => (int)u["id"] == id);
            if (user == null || (bool?)user["deleted"] == true || ((int?)user["state"] ?? 0) != 0) return null;
            return user;
        }
    }
}
