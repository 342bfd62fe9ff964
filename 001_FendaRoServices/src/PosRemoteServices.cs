/*
 * Talks to a remote back office over JSON HTTP on behalf of a point-of-sale client. It logs in,
 * creates, edits and deletes records, pays from member balances and points, confirms delivery
 * orders and answers refunds, and pulls incremental table changes into the local database. Each
 * call serializes a request with Newtonsoft.Json and sends it through HttpHelper to a path under
 * sUrl. The reply is read as an AdminUiCallBack, where code 0 means success and data carries the
 * payload. The Get* sync methods share one weldetoexchange object per store: each compares local
 * and remote timestamps, posts a table name with its last id and time to foodUrl, upserts what
 * comes back, and moves its cursor both in that object and in the stored exchange row.
 * GetRemoteDataAll runs most of them in a fixed order; the DoCreate* methods and several DoEdit*
 * methods rethrow exceptions, while most other calls report failure through a ref msg string.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.Interface;
using FendaRo.Model.UI;
using FendaRo.Repository;

using Newtonsoft.Json;
using SqlSugar;
using Yitter.IdGenerator;
using SqlSugar.Extensions;

using System;

using System.Collections;

using System.Collections.Generic;

using System.Linq;
using System.Linq.Expressions;


using System.Net.Http;

using System.Runtime;

using System.Runtime.CompilerServices;

using System.Threading.Tasks;

namespace FendaRo.Services
{
    /// <summary>
    /// A client for the remote service that also writes synced rows locally. It derives from
    /// Repository&lt;FromBodyModel&gt;, whose Change&lt;T&gt;() is used below for tables that have
    /// no dedicated service class here. It implements IPosRemoteServices, so callers can hold it
    /// through that interface.
    /// </summary>
    public class PosRemoteServices : Repository<FromBodyModel>, IPosRemoteServices
    {
        /// <summary>
        /// Base address of the remote service. Every endpoint in this class is built by appending a
        /// path to it, so it must not end with a slash that would double up with the paths below.
        /// </summary>
        public string sUrl = "";
        /// <summary>
        /// The single exchange endpoint shared by every Get* table sync. The tableName in the
        /// posted FMExchangePost selects which table's changes come back. It is derived once in the
        /// constructor, so assigning sUrl later does not move it.
        /// </summary>
        public string foodUrl = "";

        /// <summary>
        /// No database client is handed to the base repository here. Change&lt;T&gt;() calls and
        /// the per-table service objects created below do the local writes.
        /// </summary>
        public PosRemoteServices(string _url) : base((ISqlSugarClient)null)
        {
            sUrl = _url;
            // For example, an sUrl of X gives foodUrl X/Api/weldetoposexchangefood/GetDataList.
            foodUrl = sUrl + "/Api/weldetoposexchangefood/GetDataList";
        }
        /// <summary>
        /// Logs in and returns the local user record to keep, or null. The ref data receives the
        /// full LoginData on success, or one holding the failure code and message, so callers read
        /// data.code and data.msg to explain a null return.
        /// </summary>
        public sysuser GetJwtToken(string userName, string password, ref LoginData data)
        {
            try
            {
                // Reset first, so every exit path hands back a fresh LoginData rather than the
                // instance the caller passed in.
                data = new LoginData();
                string sWebUrl = sUrl + "/api/Login/GetJwtToken";
                Hashtable htHeaders = new Hashtable();

                // The Hashtable serializes as a flat JSON object with these three keys. clientType
                // is always 5 for logins made through this method.
                htHeaders["userName"] = userName; htHeaders["password"] = password; htHeaders["clientType"] = 5;
                string retdata = JsonConvert.SerializeObject(htHeaders);
                // No bearer token is sent, because this call is what issues one.
                string retStr = HttpHelper.httpPost(sWebUrl, retdata);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // An empty or null body deserializes to null. That case is reported as code 1 with
                // the fixed unreachable-service text, so the caller can tell it apart from a
                // server refusal.
                if (res == null)
                {
                    data.msg = "远程服务无法访问"; data.code = 1; return null;
                }
                // Any non-zero code is a refusal from the server, such as bad credentials. Its
                // code and message reach the caller unchanged.
                if (res.code != 0)
                {
                    data.msg = res.msg;
                    data.code = res.code;
                    return null;
                }
                // data holds the login payload. Its text is parsed into LoginData, whose sysUser
                // becomes the returned record and whose token supplies the access token.
                data = JsonConvert.DeserializeObject<LoginData>(res.data.ToString());
                sysuser ser = data.sysUser;
                // The plain password is kept only in encrypted form. The login time and the issued
                // token are written into the same record, and later calls pass it on as
                // ccessToken.
                ser.passWord = FendaRo.Library.Security.Encrypt(password);
                ser.loginTime = DateTime.Now;
                ser.ccessToken = data.token.token;
                return ser;
            }
            catch
            {
                // Any exception returns null, including a reply without data or token, and
                // data is a fresh LoginData (code 1, no message), as for an unreachable server.
                data = new LoginData();
                return null;
            }
        }

        /// <summary>
        /// Runs one incremental pull for a store: 27 table syncs in a fixed order, all sharing the
        /// same exchange object for cursors and skip checks. status is set true up front. Steps
        /// that catch an error and flag it set status false, so after the run it shows whether any
        /// of those steps failed. Steps whose catch does not flag leave it alone.
        /// </summary>
        public void GetRemoteDataAll(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                // sp receives GetFoodList's exception text. GetFoodList is the only step here that
                // takes a message parameter.
                string sp = "";
                exchange.status = true;
                GetFoodCategory(store, user, exchange);
                // GetFoodList writes the new exchange.foodTime in memory. The later spec, detail
                // feed, pack, pack detail, detail task and detail group steps compare that value
                // in their skip checks, so moving this call after them changes whether they run.
                GetFoodList(store, user, exchange, ref sp);
                GetDeskCategory(store, user, exchange);
                GetDeskList(store, user, exchange);
                GetFoodSpec(store, user, exchange);
                GetFeedCategory(store, user, exchange);
                GetFoodFeed(store, user, exchange);
                GetFoodDetailFeed(store, user, exchange);
                GetFoodTaskCategory(store, user, exchange);
                GetFoodTask(store, user, exchange);
                GetFoodPack(store, user, exchange);
                GetFoodPackDetail(store, user, exchange);
                GetFoodDetailTask(store, user, exchange);
                GetUserCategory(store, user, exchange);
                GetUserList(store, user, exchange);
                GetUserDepositrules(store, user, exchange);
                GetUserGrade(store, user, exchange);
                GetFoodTag(store, user, exchange);
                GetScreen(store, user, exchange);
                GetDeskFee(store, user, exchange);
                GetDiscountrules(store, user, exchange);
                GetDepartment(store, user, exchange);
                GetUserIntegralRules(store, user, exchange);
                GetSysUser(store, user, exchange);
                GetFoodGroup(store, user, exchange);
                GetFoodDetailGroup(store, user, exchange);
                // The surrounding catch swallows anything the steps let escape, for example a null
                // exchange failing on the status assignment, and ends the run at that point.
                GetStoreOrganization(store, user, exchange);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Deletes a member category by id and returns the long carried in the reply's data. When
        /// the code is non-zero it returns 0 and copies the server's message into msg.
        /// </summary>
        public long DelUserCategory(long custId, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetousercategory/DoDelete";
                Hashtable htHeaders = new Hashtable();

                // The body is always {"id":<custId>,"data":null}, with the data key present and
                // explicitly null.
                htHeaders["id"] = custId; htHeaders["data"] = null;
                string retdata = JsonConvert.SerializeObject(htHeaders);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // A null reply makes this dereference throw. Network and parse failures therefore
                // reach the caller as exceptions rather than through msg.
                if (res.code == 0)
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<long>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // throw; rethrows with the original stack trace, so callers of this method must
                // handle exceptions themselves.
                throw;
            }
        }

        /// <summary>
        /// Creates a member remotely. The result is the member parsed from the reply's data, not
        /// the object passed in. A non-zero code gives null with msg set, and exceptions propagate
        /// to the caller.
        /// </summary>
        public weldetouser DoCreateUser(weldetouser member, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetouser/DoCreate";

                string post = JsonConvert.SerializeObject(member);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return Newtonsoft.Json.JsonConvert.DeserializeObject<weldetouser>(res.data.ObjToString());
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Creates a food from a weldetofoodPost and returns the food parsed from the reply's data.
        /// A refusal gives null with the server's message, and transport or parse errors are
        /// rethrown.
        /// </summary>
        public weldetofoodPost DoCreateFood(weldetofoodPost food, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofood/DoCreate";

                string post = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return Newtonsoft.Json.JsonConvert.DeserializeObject<weldetofoodPost>(res.data.ObjToString());
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Sends a batch of print bill templates and reports only whether the server answered code
        /// 0. The reply's data and message are not read, so msg stays as the caller passed it.
        /// </summary>
        public bool DoCreateTemplate(Model.FromBody.FMTemplate model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetoprintbilltemplate/DoCreateBatch";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return true;
                return false;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Posts all depositary detail rows in a single request. It returns true on code 0,
        /// otherwise false with the server's message, and rethrows exceptions.
        /// </summary>
        public bool DoCreateDepositary(List<weldetodepositarydetail> data, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetodepositarydetail/DoCreateDepositary";

                string post = JsonConvert.SerializeObject(data);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return true;
                msg = res.msg;
                return false;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Reads one page of depositary records filtered by member and food, using GET with a query
        /// string. Rows come from data.list via GetListFromCallBack. Failures never throw from
        /// here: they return null, with msg holding either the server's text or the exception text.
        /// </summary>
        public List<Model.FromBody.weldetodepositary> GetDepositaryList(string token, long memberId, long foodId, int pageSize, int pageNum, ref string msg)
        {
            try
            {
                // This default is replaced either by the reply's msg or by the catch's text.
                msg = "获取失败。";
                string sWebUrl = sUrl + "/Api/weldetodepositary/GetPageList";

                string post = "pageNum={0}&pageSize={1}&userId={2}&foodId={3}";
                // With pageNum 1, pageSize 20, memberId 42 and foodId 0 this yields
                // pageNum=1&pageSize=20&userId=42&foodId=0. Note that memberId travels under the
                // key userId.
                post = string.Format(post, pageNum, pageSize, memberId, foodId);

                string retStr = HttpHelper.httpGet(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    // GetListFromCallBack parses retStr a second time and returns only the
                    // data.list array as text, which is then read into the typed list.
                    return JsonConvert.DeserializeObject<List<Model.FromBody.weldetodepositary>>(GetListFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Creates a member category and returns the category parsed from the reply. A refusal
        /// gives null with the server's message, and exceptions propagate.
        /// </summary>
        public weldetousercategory DoCreateUserCategory(weldetousercategory userCategory, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetousercategory/DoCreate";

                string post = JsonConvert.SerializeObject(userCategory);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousercategory>(res.data.ObjToString());
                }
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// This overload takes a member category and posts it to the same member-category create
        /// path as DoCreateUserCategory. The overload taking weldetofoodtaskcategory is the one
        /// that reaches the task-category path.
        /// </summary>
        public weldetousercategory DoCreateTaskCategory(weldetousercategory model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetousercategory/DoCreate";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousercategory>(res.data.ObjToString());
                }
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a feed category and returns the server's copy parsed from data. A non-zero code
        /// yields null and msg, and exceptions are rethrown.
        /// </summary>
        public weldetofoodfeedcategory DoCreateFeedCategory(weldetofoodfeedcategory model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodfeedcategory/DoCreate";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodfeedcategory>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Task-category overload: posts to the food task category create path and returns the
        /// category parsed from the reply, or null with msg.
        /// </summary>
        public weldetofoodtaskcategory DoCreateTaskCategory(weldetofoodtaskcategory model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodtaskcategory/DoCreate";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodtaskcategory>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Sends the whole member to the general member edit path and returns the member parsed
        /// from the reply. DoEditUser uses the same path but returns its input instead, and it
        /// catches exceptions where this one rethrows them.
        /// </summary>
        public weldetouser DoChangUserPassword(weldetouser user, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetouser/DoEdit";

                string post = JsonConvert.SerializeObject(user);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetouser>(res.data.ObjToString());
                }
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Creates a member grade and returns the grade parsed from the reply, or null with the
        /// server's message. Exceptions propagate.
        /// </summary>
        public weldetousergrade DoCreateGrade(weldetousergrade userGrade, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/WeldeToUserGrade/DoCreate";

                string post = JsonConvert.SerializeObject(userGrade);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousergrade>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }


        /// <summary>
        /// Creates a food category and returns the category from the reply's data. A refusal gives
        /// null and msg.
        /// </summary>
        public weldetofoodcategory DoCreateFoodCategory(weldetofoodcategory foodcategory, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/WeldeToFoodCategory/DoCreate";

                string post = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodcategory>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Creates a food task and returns the parsed reply, or null with msg. The parameter name
        /// does not change what is sent: the whole object is serialized as given.
        /// </summary>
        public weldetofoodtask DoCreateFoodTask(weldetofoodtask foodcategory, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodtask/DoCreate";

                string post = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodtask>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Creates a feed item and returns the server's copy, or null with msg on a non-zero code.
        /// </summary>
        public weldetofoodfeed DoCreateFoodFeed(weldetofoodfeed model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodfeed/DoCreate";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodfeed>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Creates a payment method and returns the payment parsed from the reply's data. Transport
        /// and parse failures are rethrown.
        /// </summary>
        public weldetopayments DoCreatePayment(weldetopayments payment, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/WeldeToPayments/DoCreate";

                string post = JsonConvert.SerializeObject(payment);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetopayments>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Returns the data.list member of a reply as JSON text, or null when the reply is null or
        /// carries a non-zero code. For example, {"code":0,"data":{"list":[{"id":1}],"total":1}}
        /// gives the text of [{"id":1}]. Callers use this for paged endpoints whose rows sit under
        /// list.
        /// </summary>
        public string GetListFromCallBack(string retStr)
        {
            AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
            if (res == null || res.code != 0)
            {
                return null;
            }
            // Deserializing to object yields a JSON.NET token, and the dynamic access walks it by
            // property name.
            dynamic o = JsonConvert.DeserializeObject<object>(retStr);
            return (Convert.ToString(o.data.list));
        }
        /// <summary>
        /// Works like GetListFromCallBack but returns the whole data member as text. It is meant
        /// for endpoints whose data is the array or object itself.
        /// </summary>
        public string GetDataFromCallBack(string retStr)
        {
            AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
            if (res == null || res.code != 0)
            {
                return null;
            }
            dynamic o = JsonConvert.DeserializeObject<object>(retStr);
            return (Convert.ToString(o.data));
        }
        /// <summary>
        /// Fetches payment methods as one page of at most 200. Here data is the array itself, so
        /// GetDataFromCallBack is used instead of the list extractor. Any entries beyond the first
        /// 200 are not requested.
        /// </summary>
        public List<weldetopayments> GetPaymentList(string token, ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string sWebUrl = sUrl + "/Api/WeldeToPayments/getList";

                string post = "pageNum={0}&pageSize={1}";
                // The query always reads pageNum=1&pageSize=200.
                post = string.Format(post, 1, 200);

                string retStr = HttpHelper.httpGet(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<List<weldetopayments>>(GetDataFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;

            }
            return null;
        }

        /// <summary>
        /// Fetches bill template types from a paged endpoint, first page only with up to 200 rows
        /// taken from data.list. Failures return null with msg set.
        /// </summary>
        public List<Model.FromBody.weldetoprintbilltemplatetype> GetBillTemplateTypeList(string token, ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string sWebUrl = sUrl + "/Api/weldetoprintbilltemplatetype/GetPageList";

                string post = "pageNum={0}&pageSize={1}";
                post = string.Format(post, 1, 200);

                string retStr = HttpHelper.httpGet(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<List<Model.FromBody.weldetoprintbilltemplatetype>>(GetListFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;

            }
            return null;
        }

        /// <summary>
        /// Fetches print bill templates filtered by type, paper type and the bill type of an
        /// optional template. Rows come from data.list, and failures return null with msg
        /// describing them.
        /// </summary>
        public List<weldetoprintbilltemplate> GetBillTemplateList(string token, int typeId, int paperType, weldetoprintbilltemplate printbilltemplate, ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string sWebUrl = sUrl + "/Api/weldetoprintbilltemplate/GetPageList";

                string post = "pageNum={0}&pageSize={1}&typeId={2}&paperType={3}&billtypeId={4}";

                // A typeId of 0 halves the page to 100 rows; any other typeId asks for 200.
                int pageSize = 200; if (typeId == 0) pageSize = 100;

                int billtypeId = 0;
                // Without a template the bill type filter is sent as 0. For example, typeId 0 with
                // paperType 2 and no template gives
                // pageNum=1&pageSize=100&typeId=0&paperType=2&billtypeId=0.
                if (printbilltemplate != null)
                    billtypeId = printbilltemplate.billtypeId;

                post = string.Format(post, 1, pageSize, typeId, paperType, billtypeId);

                string retStr = HttpHelper.httpGet(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<List<weldetoprintbilltemplate>>(GetListFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;

            }
            return null;
        }
        /// <summary>
        /// Edits a member remotely and, on code 0, returns the same member object that was passed
        /// in rather than one parsed from the reply. A refusal or an exception gives null with msg
        /// explaining it.
        /// </summary>
        public weldetouser DoEditUser(weldetouser member, string token, ref string msg)
        {
            try
            {

                string sWebUrl = sUrl + "/Api/WeldeToUser/DoEdit";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(member);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return member;
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }
        /// <summary>
        /// Edits a food and returns the food parsed from the reply's data on code 0. rsstring
        /// receives the raw reply text rather than a message. Exceptions are swallowed and give
        /// null.
        /// </summary>
        public weldetofoodPost DoEditFood(weldetofoodPost food, string token, ref string rsstring)
        {
            try
            {
                string sWebUrl = sUrl + "/Api/weldetofood/DoEdit";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // Set before the code check, so the caller gets the raw JSON for both success and
                // refusal and can read the server's message from it. If the request itself throws,
                // rsstring keeps its old value.
                rsstring = retStr;
                if (res.code == 0)
                {
                    // On success the passed food is replaced by the reply's version before being
                    // returned.
                    retdata = res.data.ToString();
                    food = JsonConvert.DeserializeObject<weldetofoodPost>(retdata);
                    return food;
                }

            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Loads a food in editable form by posting its id wrapped in FMLongId to the GetEdit path.
        /// msg takes the server's message. An exception is swallowed silently, leaving msg
        /// unchanged and returning null.
        /// </summary>
        public weldetofoodPost GetEditFood(long foodId, string token, ref string msg)
        {
            try
            {
                Model.FromBody.FPostData.FMLongId foodTemp = new Model.FromBody.FPostData.FMLongId();
                foodTemp.id = foodId;
                string sWebUrl = sUrl + "/Api/weldetofood/GetEdit";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(foodTemp);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                // GetDataFromCallBack is used because this reply's data is the food object itself,
                // not a page with a list.
                if (res.code == 0) return JsonConvert.DeserializeObject<weldetofoodPost>(GetDataFromCallBack(retStr));
            }
            catch (Exception ex)
            {

            }
            return null;
        }
        /// <summary>
        /// Tops up a member balance. On success the ref balance is replaced by the record the
        /// server returns and true is returned. Otherwise false comes back, with msg holding the
        /// server's text or the exception text.
        /// </summary>
        public bool DoDeposit(ref weldetouserbalance balance, ref string msg, string token)
        {
            try
            {
                msg = "充值失败。";
                string sWebUrl = sUrl + "/Api/WeldeToUserBalance/DoDeposit";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(balance);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    // res.data is serialized and parsed again to turn whatever form the
                    // deserializer gave it into a weldetouserbalance.
                    retdata = JsonConvert.SerializeObject(res.data);
                    balance = JsonConvert.DeserializeObject<weldetouserbalance>(retdata);
                    msg = res.msg;
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Imports a list of foods in one request using the user's token. On success it re-pulls
        /// the food table for the store so the imported rows reach the local database. The server's
        /// reply is returned either way, and exceptions propagate.
        /// </summary>
        public AdminUiCallBack DoImportCreateFood(List<weldetofoodimport> food, weldetostore store, sysuser user, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofood/DoImportCreate";

                string post = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(sWebUrl, post, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    weldetoexchangeServices services = new weldetoexchangeServices();
                    // The stored exchange row for the store supplies the cursors (foodId,
                    // foodTime, corpFoodTime) that the re-pull continues from. A missing row makes
                    // the next lines throw, and the exception is rethrown.
                    weldetoexchange exchange = services.GetById(store.id);
                    // Fresh timestamp models replace the ones on this row, so GetFoodList's skip
                    // test is judged on them. When timeStampPos.food starts at 0 the test cannot
                    // pass, and the request is sent.
                    exchange.timeStampPos = new Model.FromBody.PosExchangeModel();
                    exchange.timeStampRmo = new Model.FromBody.PosExchangeModel();
                    // The sync result is not checked. If it fails, its exception text lands in the
                    // caller's msg while the method still returns the successful reply.
                    GetFoodList(store, user, exchange, ref msg);
                }
                else
                {
                    msg = res.msg;
                }
                return res;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Imports members in one request. On success it re-pulls the member table for the store
        /// the same way DoImportCreateFood re-pulls foods. The reply is returned whatever the sync
        /// does, and exceptions propagate.
        /// </summary>
        public AdminUiCallBack DoImportCreateUser(List<weldetoUserImport> food, weldetostore store, sysuser user, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetouser/DoImportCreate";
                string post = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(sWebUrl, post, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    weldetoexchangeServices services = new weldetoexchangeServices();
                    weldetoexchange exchange = services.GetById(store.id);
                    exchange.timeStampPos = new Model.FromBody.PosExchangeModel();
                    exchange.timeStampRmo = new Model.FromBody.PosExchangeModel();
                    // GetUserList's skip test reads only the member timestamps, which were just
                    // replaced with fresh models, so the pull runs whenever timeStampPos.user is
                    // 0.
                    GetUserList(store, user, exchange);
                }
                else
                {
                    msg = res.msg;
                }
                return res;

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Edits a payment method and returns the payment parsed from the reply's data, or null
        /// with msg. Exceptions are rethrown.
        /// </summary>
        public weldetopayments DoEditPayment(weldetopayments payment, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/WeldeToPayments/doEdit";

                string post = JsonConvert.SerializeObject(payment);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetopayments>(res.data.ObjToString());
                }
                msg = res.msg;
                return null;
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Edits a member grade and returns the server's version from data, or null with msg on a
        /// non-zero code.
        /// </summary>
        public weldetousergrade DoEditGrade(weldetousergrade userGrade, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/WeldeToUserGrade/DoEdit";

                string post = JsonConvert.SerializeObject(userGrade);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousergrade>(res.data.ObjToString());
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Edits a task category. On success it returns the object passed in, since the reply's
        /// data is not read; a refusal gives null with msg.
        /// </summary>
        public weldetofoodtaskcategory DoEditTaskCategory(weldetofoodtaskcategory foodcategory, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodtaskcategory/DoEdit";

                string post = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return foodcategory;
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Edits a feed category and returns the input model on code 0, or null with the server's
        /// message. Exceptions propagate.
        /// </summary>
        public weldetofoodfeedcategory DoEditFeedCategory(weldetofoodfeedcategory model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodfeedcategory/DoEdit";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return model;
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Edits a food category and returns the passed object on success, without reading any data
        /// from the reply.
        /// </summary>
        public weldetofoodcategory DoEditFoodCategory(weldetofoodcategory foodcategory, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/WeldeToFoodCategory/DoEdit";

                string post = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return foodcategory;
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Edits a food task and returns the input on code 0. A refusal yields null and msg, and
        /// exceptions are rethrown.
        /// </summary>
        public weldetofoodtask DoEditFoodTask(weldetofoodtask foodcategory, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodtask/DoEdit";

                string post = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return foodcategory;
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        /// <summary>
        /// Deletes a food by id. It returns true on code 0 and false otherwise. A server refusal
        /// puts the server's message in msg, while any exception, including a null reply, puts the
        /// fixed request-error text there instead.
        /// </summary>
        public bool DoDeleteFood(long id, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofood/dodelete";

                // The anonymous object serializes to {"id":<id>}, the body shape shared by all the
                // delete calls below.
                var formdata = new { id = id };
                string post = JsonConvert.SerializeObject(formdata);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = res.msg;
                }

            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a food category. Outcomes match DoDeleteFood: a server message on refusal, a
        /// fixed text on exception, and false in both cases.
        /// </summary>
        public bool DoDeleteFoodcategory(long id, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodcategory/dodelete";

                var formdata = new { id = id };
                string post = JsonConvert.SerializeObject(formdata);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = res.msg;
                }

            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }
        /// <summary>
        /// Deletes a food task by id with the same true, false and msg rules as the other delete
        /// calls.
        /// </summary>
        public bool DoDeleteFoodTask(long id, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodtask/dodelete";

                var formdata = new { id = id };
                string post = JsonConvert.SerializeObject(formdata);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = res.msg;
                }

            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }
        /// <summary>
        /// Deletes a task category by id. A refusal and an exception are told apart only by the msg
        /// text.
        /// </summary>
        public bool DoDeleteFoodTaskCategory(long id, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodtaskcategory/dodelete";

                var formdata = new { id = id };
                string post = JsonConvert.SerializeObject(formdata);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = res.msg;
                }

            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }
        /// <summary>
        /// Deletes a feed item by id. It returns true only when the server answers code 0.
        /// </summary>
        public bool DoDeleteFoodFeed(long id, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodfeed/dodelete";

                var formdata = new { id = id };
                string post = JsonConvert.SerializeObject(formdata);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = res.msg;
                }

            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a feed category by id. Exceptions are caught here and reported through msg,
        /// unlike in the create and edit calls.
        /// </summary>
        public bool DoDeleteFoodFeedCategory(long id, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodfeedcategory/dodelete";

                var formdata = new { id = id };
                string post = JsonConvert.SerializeObject(formdata);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = res.msg;
                }

            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }
        /// <summary>
        /// Edits a feed item and returns the model passed in when the server answers code 0,
        /// otherwise null with msg. Exceptions propagate.
        /// </summary>
        public weldetofoodfeed DoEditFoodFeed(weldetofoodfeed model, string token, ref string msg)
        {
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodfeed/DoEdit";

                string post = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(sWebUrl, post, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    return model;
                }
                else
                {
                    msg = res.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Creates a member point record. On success the ref userpoint becomes the record the
        /// server returns. msg takes the server's message, or the exception text when the call
        /// fails.
        /// </summary>
        public bool DoUserPoint(ref weldetouserpoint userpoint, ref string msg, string token)
        {
            try
            {
                msg = "积分失败。";
                string sWebUrl = sUrl + "/Api/weldetouserpoint/DoCreate";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(userpoint);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    // The server's version, including any balance it computed, replaces the
                    // caller's object through the ref parameter.
                    retdata = JsonConvert.SerializeObject(res.data);
                    userpoint = JsonConvert.DeserializeObject<weldetouserpoint>(retdata);
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Returns the first coupon the server offers for an order, wrapped in a CouponModel. It
        /// returns null when the list is null or empty, or on error. msg is whatever
        /// GetCouponListByOrder left there.
        /// </summary>
        public CouponModel GetCouponByOrder(Model.FromBody.OrderCouponPost couponPost, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                List<weldetofoodcouponuser> coupons = GetCouponListByOrder(couponPost, ref msg, token);
                if (coupons != null && coupons.Count > 0)
                {
                    CouponModel coupon = new CouponModel();
                    // Only the first entry is used; the server's order decides which coupon that
                    // is.
                    coupon.couponUser = coupons[0];

                    return coupon;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Asks the server which member coupons apply to an order and returns them as a list. msg
        /// holds the server's reply message, and any failure yields null.
        /// </summary>
        public List<weldetofoodcouponuser> GetCouponListByOrder(Model.FromBody.OrderCouponPost couponPost, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                string sWebUrl = sUrl + "/Api/WeldeToFoodCouponUser/GetCouponByOrder";

                string retdata = JsonConvert.SerializeObject(couponPost);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    // data is the array itself, read straight from its text form.
                    List<weldetofoodcouponuser> coupons = JsonConvert.DeserializeObject<List<weldetofoodcouponuser>>(res.data.ToString());
                    return coupons;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Updates a single member coupon remotely. It returns true on code 0. The server's message
        /// is not copied, so msg keeps the default failure text unless an exception replaces it.
        /// </summary>
        public bool SetCouponUser(weldetofoodcouponuser foodcouponuser, ref string msg, string token)
        {
            try
            {
                msg = "优惠券消费失败。";
                string sWebUrl = sUrl + "/Api/WeldeToFoodCouponUser/DoEdit";

                string retdata = JsonConvert.SerializeObject(foodcouponuser);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return true;
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Marks a list of member coupons as used through the DoUse path in one request. Results
        /// and msg follow the same rules as SetCouponUser.
        /// </summary>
        public bool SetCouponUsers(List<weldetofoodcouponuser> foodcouponuser, ref string msg, string token)
        {
            try
            {
                msg = "优惠券消费失败。";
                string sWebUrl = sUrl + "/Api/WeldeToFoodCouponUser/DoUse";

                string retdata = JsonConvert.SerializeObject(foodcouponuser);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0) return true;
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Charges a member balance remotely. On success the ref balance is replaced by the
        /// server's record, whose balance and giftBalance SetPaymentMember then copies to the
        /// member. Failures give false with msg.
        /// </summary>
        public bool DoConsume(ref weldetouserbalance balance, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                string sWebUrl = sUrl + "/Api/WeldeToUserBalance/DoConsume";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(balance);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    retdata = JsonConvert.SerializeObject(res.data);
                    balance = JsonConvert.DeserializeObject<weldetouserbalance>(retdata);
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Refunds to a member balance. It follows the same flow as DoConsume against the DoRefund
        /// path, replacing the ref balance with the server's record on success.
        /// </summary>
        public bool DoRefund(ref weldetouserbalance balance, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                string sWebUrl = sUrl + "/Api/WeldeToUserBalance/DoRefund";
                Hashtable htHeaders = new Hashtable();

                string retdata = JsonConvert.SerializeObject(balance);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = res.msg;
                if (res.code == 0)
                {
                    retdata = JsonConvert.SerializeObject(res.data);
                    balance = JsonConvert.DeserializeObject<weldetouserbalance>(retdata);
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Syncs food categories: it sends its last id and time, upserts what comes back and
        /// advances the cursor. It returns the number of rows received, 0 when skipped or nothing
        /// is new, and -1 on any error, in which case status is set false.
        /// </summary>
        public int GetFoodCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {

                //判断时间戳
                if (exchange.timeStampPos.foodType >= exchange.timeStampRmo.foodType && exchange.foodCategoryTime >= exchange.corpTimeStampRmo.foodType && exchange.timeStampPos.foodType != 0)
                {
                    // Skipped only when the POS stamp is non-zero, not behind the remote stamp,
                    // and the local category time is not behind the corp stamp. For example, POS
                    // 300, remote 300, local time 500 and corp 450 skip. A remote stamp of 310, or
                    // a POS stamp of 0, sends the request.
                    return 0;
                }
                // lastId and lastTime tell the server where the previous pull stopped, and
                // storeId, corpId and splitId pick the data set. lastCorpFoodTime carries the
                // corp-level food cursor as well.
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodcategory";
                fm.lastId = exchange.foodCategoryId;
                fm.lastTime = exchange.foodCategoryTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // This is the only sync step that records the reply's code on the exchange object.
                exchange.code = res.code;
                List<weldetofoodcategory> clist = JsonConvert.DeserializeObject<List<weldetofoodcategory>>(res.data.ObjToString());
                // A null list makes Count throw, which lands in the catch and returns -1.
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodcategoryServices().InsertOrUpdate(clist);
                    // The largest id and latest modifyTime become the next cursors. For example,
                    // rows with ids 10, 12 and 11 make the next request send lastId 12.
                    long id = clist.Select(p => p.id).Max();
                    // This step converts with ConvertToBigInt, whereas most other table steps use
                    // ConvertToBtInt.
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBigInt();
                    exchange.foodCategoryId = id;
                    exchange.foodCategoryTime = tipticks;
                    // The cursors are stored on the exchange row for the store as well as in
                    // memory. A later run that loads that row, as the import methods do, continues
                    // from them.
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodCategoryId = id, foodCategoryTime = tipticks });
                }
                return clist.Count;
            }
            catch
            {
                exchange.status = false; return -1;
            }
        }
        /// <summary>
        /// Syncs foods, including rows that belong to the corp the store is part of. It returns the
        /// row count, 0 when skipped, or -1 with the exception text in msg and status set false.
        /// </summary>
        public int GetFoodList(weldetostore store, sysuser user, weldetoexchange exchange, ref string msg)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    // The skip test uses the food stamps plus the local foodTime against the corp
                    // stamp. The later food-derived steps repeat this exact test.
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofood";
                fm.lastId = exchange.foodId;
                fm.lastTime = exchange.foodTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                // The corp food cursor is sent only for stores that belong to a corp (corpId > 0).
                // Other stores leave it at the model's default.
                if (store.corpId > 0)
                    fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofood> clist = JsonConvert.DeserializeObject<List<weldetofood>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    long diff = 0;
                    var rs = new weldetofoodServices().InsertOrUpdate(clist);
                    diff = clist.Select(p => p.id).Max();
                    long tipticks = (clist.Select(p => p.modifyTime).Max()).ConvertToBtInt();
                    exchange.foodId = diff;
                    exchange.foodTime = tipticks;
                    long btickTemp = 0;
                    long bIdList = 0;
                    // Rows whose storeId equals the store's corpId are corp-level foods. Their
                    // latest time becomes the separate corp cursor.
                    if (clist.Exists(p => p.storeId == store.corpId))
                    {
                        btickTemp = clist.Where(p => p.storeId == store.corpId).Select(p => p.modifyTime).Max().ConvertToBtInt();
                        bIdList = clist.Where(p => p.storeId == store.corpId).Select(p => p.id).Max();
                    }
                    // For example, corp rows converting to 900 and store rows to 950 store
                    // foodTime 950 and corpFoodTime 900. With no corp rows btickTemp stays 0, and
                    // the stored corpFoodTime keeps exchange.corpFoodTime. In memory only foodId
                    // and foodTime move.
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodId = diff, foodTime = tipticks, corpFoodTime = btickTemp > 0 ? btickTemp : exchange.corpFoodTime });
                }
                return clist.Count;
            }
            catch (Exception ex)
            { msg = ex.Message; exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs food packs with their own id and time cursor but gated by the food timestamps, so
        /// it runs or skips with GetFoodList. Its catch returns -1 without touching
        /// exchange.status.
        /// </summary>
        public int GetFoodPack(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodpack";
                fm.lastId = exchange.foodPackId;
                fm.lastTime = exchange.foodPackTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodpack> clist = JsonConvert.DeserializeObject<List<weldetofoodpack>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodpackServices().InsertOrUpdate(clist);
                    long diff = clist.Select(p => p.id).Max();
                    long tipticks = (clist.Select(p => p.modifyTime).Max()).ConvertToBtInt();
                    exchange.foodPackId = diff;
                    exchange.foodPackTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodPackId = diff, foodPackTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs pack detail rows using the food skip test and its own cursor. Like GetFoodPack, a
        /// failure returns -1 and leaves status unchanged.
        /// </summary>
        public int GetFoodPackDetail(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodpackdetail";
                fm.lastId = exchange.foodPackDetailId;
                fm.lastTime = exchange.foodPackDetailTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodpackdetail> clist = JsonConvert.DeserializeObject<List<weldetofoodpackdetail>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodpackdetailServices().InsertOrUpdate(clist);
                    long diff = clist.Select(p => p.id).Max();
                    long tipticks = (clist.Select(p => p.modifyTime).Max()).ConvertToBtInt();
                    exchange.foodPackDetailId = diff;
                    exchange.foodPackDetailTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodPackDetailId = diff, foodPackDetailTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }

        /// <summary>
        /// Syncs the per-food task links, gated by the food timestamps. Any failure returns -1
        /// without flagging status.
        /// </summary>
        public int GetFoodDetailTask(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofooddetailtask";
                fm.lastId = exchange.foodDetailTaskId;
                fm.lastTime = exchange.foodDetailTaskTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofooddetailtask> clist = JsonConvert.DeserializeObject<List<weldetofooddetailtask>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofooddetailtaskServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodDetailTaskId = id;
                    exchange.foodDetailTaskTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDetailTaskId = id, foodDetailTaskTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs task categories, gated by the taskType stamps and the local task category time
        /// against the corp stamp. Errors return -1 silently, with status left as it was.
        /// </summary>
        public int GetFoodTaskCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.taskType >= exchange.timeStampRmo.taskType && exchange.foodTaskCategoryTime >= exchange.corpTimeStampRmo.taskType && exchange.timeStampPos.taskType != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodtaskcategory";
                fm.lastId = exchange.foodTaskCategoryId;
                fm.lastTime = exchange.foodTaskCategoryTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodtaskcategory> clist = JsonConvert.DeserializeObject<List<weldetofoodtaskcategory>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodtaskcategoryServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = (clist.Select(p => p.modifyTime).Max()).ConvertToBtInt();
                    exchange.foodTaskCategoryId = id; exchange.foodTaskCategoryTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodTaskCategoryId = id, foodTaskCategoryTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs food tasks against the task stamps, with the local task time checked against the
        /// corp task stamp. It returns the number of rows pulled, or -1 without flagging status.
        /// </summary>
        public int GetFoodTask(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.task >= exchange.timeStampRmo.task && exchange.foodTaskTime >= exchange.corpTimeStampRmo.task && exchange.timeStampPos.task != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodtask";
                fm.lastId = exchange.foodTaskId;
                fm.lastTime = exchange.foodTaskTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodtask> clist = JsonConvert.DeserializeObject<List<weldetofoodtask>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodtaskServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodTaskId = id;
                    exchange.foodTaskTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodTaskId = id, foodTaskTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs the per-food feed links, gated by the same food test as GetFoodList, and advances
        /// its own detail-feed cursor.
        /// </summary>
        public int GetFoodDetailFeed(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofooddetailfeed";
                fm.lastId = exchange.foodDetailFeedId;
                fm.lastTime = exchange.foodDetailFeedTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofooddetailfeed> clist = JsonConvert.DeserializeObject<List<weldetofooddetailfeed>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofooddetailfeedServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodDetailFeedId = id;
                    exchange.foodDetailFeedTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDetailFeedId = id, foodDetailFeedTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs feed categories against the feedType stamps. A failure returns -1 and does not set
        /// status false.
        /// </summary>
        public int GetFeedCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.feedType >= exchange.timeStampRmo.feedType && exchange.foodFeedCategoryTime >= exchange.corpTimeStampRmo.feedType && exchange.timeStampPos.feedType != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodfeedcategory";
                fm.lastId = exchange.foodFeedCategoryId;
                fm.lastTime = exchange.foodFeedCategoryTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodfeedcategory> clist = JsonConvert.DeserializeObject<List<weldetofoodfeedcategory>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodfeedcategoryServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodFeedCategoryId = id; exchange.foodFeedCategoryTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodFeedCategoryId = id, foodFeedCategoryTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs feed items against the feed stamps and the local feed time against the corp stamp,
        /// upserting the rows and moving the cursor.
        /// </summary>
        public int GetFoodFeed(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.feed >= exchange.timeStampRmo.feed && exchange.foodFeedTime >= exchange.corpTimeStampRmo.feed && exchange.timeStampPos.feed != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodfeed";
                fm.lastId = exchange.foodFeedId;
                fm.lastTime = exchange.foodFeedTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodfeed> clist = JsonConvert.DeserializeObject<List<weldetofoodfeed>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodfeedServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodFeedId = id;
                    exchange.foodFeedTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodFeedId = id, foodFeedTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs food specs, gated by the food test, and then stores the grade prices nested in
        /// each spec. It returns the spec count, or -1 without flagging status.
        /// </summary>
        public int GetFoodSpec(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodspec";
                fm.lastId = exchange.foodSpecId;
                fm.lastTime = exchange.foodSpecTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodspec> clist = JsonConvert.DeserializeObject<List<weldetofoodspec>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodspecServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodSpecId = id;
                    exchange.foodSpecTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodSpecId = id, foodSpecTime = tipticks });
                    // Grade prices come nested inside each spec rather than from their own table
                    // request, so they are flattened into one list here.
                    List<weldetofoodgradeprice> gradePriceList = new List<weldetofoodgradeprice>();
                    // A spec with a null gradePriceList makes AddRange throw. The method then
                    // returns -1 even though the specs and their cursor were already saved.
                    clist.ForEach(p => gradePriceList.AddRange(p.gradePriceList));
                    if (gradePriceList.Count > 0)
                        Change<weldetofoodgradeprice>().InsertOrUpdate(gradePriceList);
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Syncs desk categories. The skip test compares only the deskType stamps, with no corp
        /// stamp check, and no corp food cursor is sent. A failure sets status false.
        /// </summary>
        public int GetDeskCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.deskType >= exchange.timeStampRmo.deskType && exchange.timeStampPos.deskType != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofooddeskcategory";
                fm.lastId = exchange.foodDeskCategoryId;
                fm.lastTime = exchange.foodDeskCategoryTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofooddeskcategory> clist = JsonConvert.DeserializeObject<List<weldetofooddeskcategory>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofooddeskcategoryServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodDeskCategoryId = id; exchange.foodDeskCategoryTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDeskCategoryId = id, foodDeskCategoryTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs desks, gated only by the desk stamps. The returned count and the cursor update
        /// follow the common pattern.
        /// </summary>
        public int GetDeskList(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.desk >= exchange.timeStampRmo.desk && exchange.timeStampPos.desk != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofooddesk";
                fm.lastId = exchange.foodDeskId;
                fm.lastTime = exchange.foodDeskTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofooddesk> clist = JsonConvert.DeserializeObject<List<weldetofooddesk>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofooddeskServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodDeskId = id;
                    exchange.foodDeskTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDeskId = id, foodDeskTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs members, gated only by the user stamps. DoImportCreateUser also calls this to pull
        /// freshly imported members.
        /// </summary>
        public int GetUserList(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.user >= exchange.timeStampRmo.user && exchange.timeStampPos.user != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetouser";
                fm.lastId = exchange.userId;
                fm.lastTime = exchange.userTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetouser> clist = JsonConvert.DeserializeObject<List<weldetouser>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetouserServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.userId = id;
                    exchange.userTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userId = id, userTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs member categories against the userType stamps. Errors set status false and return
        /// -1.
        /// </summary>
        public int GetUserCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.userType >= exchange.timeStampRmo.userType && exchange.timeStampPos.userType != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetousercategory";
                fm.lastId = exchange.userCategoryId;
                fm.lastTime = exchange.userCategoryTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetousercategory> clist = JsonConvert.DeserializeObject<List<weldetousercategory>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetousercategoryServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.userCategoryId = id;
                    exchange.userCategoryTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userCategoryId = id, userCategoryTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs deposit rules, gated by the deptRules stamps, and moves the deposit-rule cursor.
        /// </summary>
        public int GetUserDepositrules(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.deptRules >= exchange.timeStampRmo.deptRules && exchange.timeStampPos.deptRules != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetouserdepositrules";
                fm.lastId = exchange.userDepositrulesId;
                fm.lastTime = exchange.userDepositrulesTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetouserdepositrules> clist = JsonConvert.DeserializeObject<List<weldetouserdepositrules>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetouserdepositrulesServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.userDepositrulesId = id;
                    exchange.userDepositrulesTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userDepositrulesId = id, userDepositrulesTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs member grades against the userGrade stamps and returns the number of rows pulled.
        /// </summary>
        public int GetUserGrade(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.userGrade >= exchange.timeStampRmo.userGrade && exchange.timeStampPos.userGrade != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetousergrade";
                fm.lastId = exchange.userGradeId;
                fm.lastTime = exchange.userGradeTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetousergrade> clist = JsonConvert.DeserializeObject<List<weldetousergrade>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetousergradeServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.userGradeId = id;
                    exchange.userGradeTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userGradeId = id, userGradeTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs food tags against the foodTag stamps. An error flags status false.
        /// </summary>
        public int GetFoodTag(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.foodTag >= exchange.timeStampRmo.foodTag && exchange.timeStampPos.foodTag != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodtag";
                fm.lastId = exchange.foodTagId;
                fm.lastTime = exchange.foodTagTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodtag> clist = JsonConvert.DeserializeObject<List<weldetofoodtag>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodtagServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodTagId = id;
                    exchange.foodTagTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodTagId = id, foodTagTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Fetches the remote data timestamps for a store from an explicit URL, without a token. It
        /// stores the raw text in exchange.content and the parsed model in timeStampRmo. It returns
        /// true even when the reply is empty, and false only on an exception.
        /// </summary>
        public bool GetDataTimestamp(string sWebUrl, int storeId, ref weldetoexchange exchange)
        {
            try
            {
                FMStorePost fm = new FMStorePost() { storeId = storeId, data = "" };
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                string sRetData = string.Empty;
                if (res != null)
                {
                    // A null reply leaves sRetData empty, which takes the else branch below.
                    sRetData = res.data.ObjToString();
                }

                if (!string.IsNullOrEmpty(sRetData))
                {
                    exchange.content = sRetData;
                    exchange.timeStampRmo = JsonConvert.DeserializeObject<Model.FromBody.PosExchangeModel>(sRetData);

                }
                else
                {
                    // Without data, timeStampRmo becomes a fresh model. Later skip tests then
                    // compare against that rather than a stale one.
                    exchange.timeStampRmo = new Model.FromBody.PosExchangeModel();
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Pulls order masters and their parts for the store and creates them locally through
        /// CreateFoodOrder. It returns the number of masters, 0 when skipped or when data is null,
        /// and -1 on error with status set false.
        /// </summary>
        public int GetFoodOrder(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.order >= exchange.timeStampRmo.order && exchange.timeStampPos.order != 0)
                {
                    // The skip test uses only the order stamps, with no corp check.
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodordermaster";
                fm.lastId = exchange.foodOrderId;
                fm.lastTime = exchange.foodOrderTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.data != null)
                {
                    OrderReqModel ordre = JsonConvert.DeserializeObject<OrderReqModel>(res.data.ObjToString());
                    new weldetofoodordermasterServices().CreateFoodOrder(ordre);
                    // The cursor is the largest orderId and latest modifyTime among the masters.
                    // An empty orderMasterList makes Max throw, which returns -1 after the orders
                    // were handed to CreateFoodOrder.
                    long orderId = ordre.orderMasterList.Select(p => p.orderId).Max();
                    long tipticks = ordre.orderMasterList.Select(p => p.modifyTime).Max().ConvertToBigInt();
                    exchange.foodOrderId = orderId;
                    exchange.foodOrderTime = tipticks;
                    new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodOrderId = orderId, foodOrderTime = tipticks });
                    return ordre.orderMasterList.Count;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs roles, but only their POS permission part. Each role's rolePos JSON is parsed into
        /// a sysrolepos carrying the role's id. It returns the number of permission rows stored.
        /// </summary>
        public int GetRole(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.role >= exchange.timeStampRmo.role && exchange.timeStampPos.role != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "sysrole";
                fm.lastId = exchange.roleId;
                fm.lastTime = exchange.roleTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<sysrole> clist = JsonConvert.DeserializeObject<List<sysrole>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    List<sysrolepos> posList = new List<sysrolepos>();
                    foreach (var role in clist)
                    {
                        // Roles with an empty rolePos contribute nothing to the local table.
                        if (!string.IsNullOrEmpty(role.rolePos))
                        {
                            sysrolepos rolepos = JsonConvert.DeserializeObject<sysrolepos>(role.rolePos);
                            rolepos.id = role.id;
                            posList.Add(rolepos);
                        }
                    }
                    // When no role carries rolePos, it returns 0 without moving the role cursor,
                    // so the same roles are asked for again on the next run.
                    if (posList == null || posList.Count == 0)
                    { return 0; }
                    var rs = new sysroleposServices().InsertOrUpdate(posList);
                    long id = posList.Select(p => p.id).Max();
                    // The id cursor is taken from the stored permission rows, but the time cursor
                    // from every role received, including roles with no rolePos.
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.roleId = id;
                    exchange.roleTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(
                        new weldetoexchange()
                        {
                            storeId = store.id,
                            roleId = id,
                            roleTime = tipticks
                        });
                    return posList.Count;
                }
                return 0;
            }
            catch
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// 收台费
        /// </summary>
        public int GetDeskFee(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            // Syncs desk fees, gated only by the fee stamps. A null or empty list returns 0 with
            // cursors unchanged, and errors set status false and return -1.
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.fee >= exchange.timeStampRmo.fee && exchange.timeStampPos.fee != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofooddeskfee";
                fm.lastId = exchange.foodDeskFeeId;
                fm.lastTime = exchange.foodDeskFeeTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofooddeskfee> clist = JsonConvert.DeserializeObject<List<weldetofooddeskfee>>(res.data.ObjToString());
                if (clist == null || clist.Count == 0)
                {
                    return 0;
                }
                var rs = new weldetofooddeskfeeServices().InsertOrUpdate(clist);
                long id = clist.Select(p => p.id).Max();
                long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                exchange.foodDeskFeeId = id;
                exchange.foodDeskFeeTime = tipticks;
                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDeskFeeId = id, foodDeskFeeTime = tipticks });
                return clist.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }

        /// <summary>
        /// Syncs the screen setting, which comes back as a single object. Its orderSetType is
        /// copied into the local system setup row. It returns 1 when applied, 0 when skipped or
        /// absent, and -1 on error with status set false.
        /// </summary>
        public int GetScreen(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.screen >= exchange.timeStampRmo.screen && exchange.timeStampPos.screen != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetoscreen";
                fm.lastId = exchange.screenId;
                fm.lastTime = exchange.screenTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                dynamic clist1 = JsonConvert.DeserializeObject<object>(res.data.ObjToString());
                if (clist1 == null)
                {
                    return 0;
                }
                // The first setup row with a positive id receives the value. When no such row
                // exists the next line throws and the method returns -1.
                weldetosystemsetup setup = new weldetosystemsetupService().GetFirst(p => p.id > 0);
                setup.orderSetType = Convert.ToInt32(clist1.orderSetType);
                new weldetosystemsetupService().UpdateAsync(setup);
                int id = Convert.ToInt32(clist1.id);
                // modifyTime is converted to an int before ConvertToBtInt. The screen cursor is
                // stored on the exchange row only, not on the in-memory exchange.
                long tipticks = CommFunc.ConvertToBtInt(Convert.ToInt32(clist1.modifyTime));
                var rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, screenId = id, screenTime = tipticks });
                return 1;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs discount rules. When the store belongs to a corp it first fetches the corp's data
        /// timestamps into a separate exchange object. It returns the row count, 0 when skipped or
        /// empty, and -1 on error with status set false.
        /// </summary>
        public int GetDiscountrules(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                weldetoexchange exchange1 = new weldetoexchange();
                exchange1.timeStampRmo = new Model.FromBody.PosExchangeModel();
                if (store.corpId > 0)
                {
                    // An empty channel leaves only the colon. For example, channel 81 appends
                    // :81/Interface/GetDataTimestamp to corehubUrl, while channel 0 appends
                    // :/Interface/GetDataTimestamp.
                    string timestampPath = string.Format(":{0}/Interface/GetDataTimestamp", user.channel == 0 ? "" : user.channel.ToString());
                    string url = user.corehubUrl + timestampPath;
                    GetDataTimestamp(url, store.corpId, ref exchange1);
                }
                //判断时间戳
                if (exchange.discountRulesTime >= exchange.timeStampRmo.discountRules
                    && exchange.discountRulesTime >= exchange.corpTimeStampRmo.discountRules
                    && exchange.timeStampPos.discountRules != 0)
                {
                    // Unlike the other steps, the skip test compares the local discountRulesTime
                    // with both the remote and corp stamps. The POS stamp only has to be non-zero.
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetodiscountrules";
                fm.lastId = exchange.discountRulesId;
                fm.lastTime = exchange.discountRulesTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetodiscountrules> clist = JsonConvert.DeserializeObject<List<weldetodiscountrules>>(res.data.ObjToString());
                if (clist == null || clist.Count == 0)
                {
                    return 0;
                }
                var rs = new weldetodiscountrulesServices().InsertOrUpdate(clist);
                long id = clist.Select(p => p.id).Max();
                long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                // The new cursors are written to the exchange row only. The in-memory
                // discountRulesId and discountRulesTime keep their old values for the rest of this
                // run.
                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, discountRulesId = id, discountRulesTime = tipticks });
                return clist.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs departments against the department stamps. The cursor is stored on the exchange
        /// row only, and errors set status false.
        /// </summary>
        public int GetDepartment(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.department >= exchange.timeStampRmo.department && exchange.timeStampPos.department != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetodepartment";
                fm.lastId = exchange.departmentId;
                fm.lastTime = exchange.departmentTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetodepartment> clist = JsonConvert.DeserializeObject<List<weldetodepartment>>(res.data.ObjToString());
                if (clist == null || clist.Count == 0)
                {
                    return 0;
                }
                var rs = new weldetodepartmentService().InsertOrUpdate(clist);
                long id = clist.Select(p => p.id).Max();
                long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();

                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, departmentId = id, departmentTime = tipticks });
                return clist.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }

        /// <summary>
        /// Syncs the single integral rules record. No lastId is sent, only the last time. It
        /// returns 1 when a record arrives, 0 when skipped or absent, and -1 on error.
        /// </summary>
        public int GetUserIntegralRules(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.userIntegralRules >= exchange.timeStampRmo.userIntegralRules && exchange.timeStampPos.userIntegralRules != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetouserintegralrules";
                fm.lastTime = exchange.userIntegralRulesTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                weldetouserintegralrules rules = JsonConvert.DeserializeObject<weldetouserintegralrules>(res.data.ObjToString());
                if (rules == null)
                {
                    return 0;
                }
                var rs = new weldetouserintegralrulesServices().InsertOrUpdate(rules);
                // The cursor here is the raw modifyTime without ConvertToBtInt. A null time stores
                // 0, so the next request sends lastTime 0.
                long tipticks = (rules.modifyTime).GetValueOrDefault();
                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userIntegralRulesTime = tipticks });
                return 1;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs back-office users against the sysUser stamps. It returns the number of rows
        /// stored, or -1 with status set false on error.
        /// </summary>
        public int GetSysUser(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.sysUser >= exchange.timeStampRmo.sysUser && exchange.timeStampPos.sysUser != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "sysuser";
                fm.lastId = exchange.sysUserId;
                fm.lastTime = exchange.sysUserTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<sysuser> clist = JsonConvert.DeserializeObject<List<sysuser>>
                (res.data.ObjToString());
                if (clist == null || clist.Count == 0)
                {
                    return 0;
                }
                var rs = new sysuserServices().InsertOrUpdate(clist);
                // User ids are int here, unlike the long ids of the other tables.
                int id = clist.Select(p => p.id).Max();
                long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();

                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, sysUserId = id, sysUserTime = tipticks });
                return clist.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }

        /// <summary>
        /// Syncs the per-food group links, gated by the food test like the other food-derived
        /// steps. It returns the count, or -1 with status set false.
        /// </summary>
        public int GetFoodDetailGroup(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food && exchange.foodTime >= exchange.corpTimeStampRmo.food && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofooddetailgroup";
                fm.lastId = exchange.foodDetailGroupId;
                fm.lastTime = exchange.foodDetailGroupTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofooddetailgroup> groupDetailList = JsonConvert.DeserializeObject<List<weldetofooddetailgroup>>(res.data.ObjToString());
                if (groupDetailList == null || groupDetailList.Count == 0)
                {
                    return 0;
                }
                var rs = new weldetofooddetailgroupServices().InsertOrUpdate(groupDetailList);
                long id = groupDetailList.Select(p => p.id).Max();
                long tipticks = groupDetailList.Select(p => p.modifyTime).Max().ConvertToBtInt();

                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDetailGroupId = id, foodDetailGroupTime = tipticks });
                return groupDetailList.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs group contents against the foodGroup stamps. It replaces the local rows of every
        /// group that appears in the batch, then stores the batch.
        /// </summary>
        public int GetFoodGroup(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.foodGroup >= exchange.timeStampRmo.foodGroup && exchange.timeStampPos.foodGroup != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodgroup";
                fm.lastId = exchange.foodGroupId;
                fm.lastTime = exchange.foodGroupTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                fm.lastCorpFoodTime = exchange.corpFoodTime;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodgroupdetail> groupDetailList = JsonConvert.DeserializeObject<List<weldetofoodgroupdetail>>(res.data.ObjToString());
                if (groupDetailList == null || groupDetailList.Count == 0)
                {
                    return 0;
                }
                // All local detail rows of each group named in the batch are removed first. For
                // example, a batch holding groups 3 and 4 wipes both groups' old rows and keeps
                // only what this batch lists for them.
                Change<weldetofoodgroupdetail>().Delete(p => groupDetailList.Select(g => g.groupId).Contains(p.groupId));
                var rs = Change<weldetofoodgroupdetail>().InsertOrUpdate(groupDetailList);
                // The id cursor is the largest groupId, not a row id.
                long id = groupDetailList.Select(p => p.groupId).Max();
                long tipticks = groupDetailList.Select(p => p.modifyTime).Max().ConvertToBtInt();

                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodGroupId = id, foodGroupTime = tipticks });
                return groupDetailList.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs store organizations against the organization stamps. QueryShareMemberList later
        /// reads these local rows to pick the ids it sends.
        /// </summary>
        public int GetStoreOrganization(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.organization >= exchange.timeStampRmo.organization && exchange.timeStampPos.organization != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetostoreorganization";
                fm.lastId = exchange.organizationId;
                fm.lastTime = exchange.organizationTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetostoreorganization> clist = JsonConvert.DeserializeObject<List<weldetostoreorganization>>(res.data.ObjToString());
                if (clist == null || clist.Count == 0)
                {
                    return 0;
                }
                var rs = Change<weldetostoreorganization>().InsertOrUpdate(clist);
                long id = clist.Select(p => p.id).Max();
                long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, organizationId = id, organizationTime = tipticks });
                return clist.Count;
            }
            catch (Exception)
            { exchange.status = false; return -1; }
        }
        /// <summary>
        /// Syncs sold-out entries against the foodSoldout stamps. A failure returns -1 without
        /// flagging status.
        /// </summary>
        public int GetFoodSoldout(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                //判断时间戳
                if (exchange.timeStampPos.foodSoldout >= exchange.timeStampRmo.foodSoldout && exchange.timeStampPos.foodSoldout != 0)
                {
                    return 0;
                }
                FMExchangePost fm = new FMExchangePost();
                fm.tableName = "weldetofoodsoldout";
                fm.lastId = exchange.foodSoldoutId;
                fm.lastTime = exchange.foodSoldoutTime;
                fm.storeId = user.storeId;
                fm.corpId = user.corpId;
                fm.splitId = store.splitId;
                string retdata = JsonConvert.SerializeObject(fm);
                string retStr = HttpHelper.httpPost(foodUrl, retdata, user.ccessToken);
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                List<weldetofoodsoldout> clist = JsonConvert.DeserializeObject<List<weldetofoodsoldout>>(res.data.ObjToString());
                if (clist.Count > 0)
                {
                    var rs = new weldetofoodsoldoutServices().InsertOrUpdate(clist);
                    long id = clist.Select(p => p.id).Max();
                    long tipticks = clist.Select(p => p.modifyTime).Max().ConvertToBtInt();
                    exchange.foodSoldoutId = id;
                    exchange.foodSoldoutTime = tipticks;
                    rs = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodSoldoutId = id, foodSoldoutTime = tipticks });
                }
                return clist.Count;
            }
            catch
            { return -1; }
        }
        /// <summary>
        /// Pays an order from a member's stored balance. It records a pending balance row locally,
        /// charges the server through DoConsume, and on success copies the new balances to the
        /// member and marks the row paid. It returns false with msg when there is no member, the
        /// local insert fails, or the charge is refused.
        /// </summary>
        public bool SetPaymentMember(weldetofoodorderpayment orderpayment, weldetouser member, sysuser sysUser, ref string msg)
        {
            if (member == null)
            {
                msg = "没有选择会员卡，不能用余额支付。"; return false;
            }
            weldetouserbalance balances = new weldetouserbalance();
            // The id is derived from the store and a fresh Yitter snowflake id. The orderId is a
            // separate snowflake id turned into text.
            balances.id = CommFunc.GetCorpNextId(sysUser.storeId, Yitter.IdGenerator.YitIdHelper.NextId());
            balances.orderId = Yitter.IdGenerator.YitIdHelper.NextId().ToString();
            balances.userId = member.id;
            // type 1 is the balance movement kind this method always writes, with money set to the
            // payment amount.
            balances.type = 1;
            balances.storeId = sysUser.storeId;
            balances.money = orderpayment.payAmount;
            balances.giftAmount = 0;
            balances.balance = 0;
            balances.giftBalance = 0;
            balances.sourceId = 0;
            balances.memo = "";
            balances.createTime = DateTime.Now;
            balances.corpId = sysUser.corpId;
            balances.cardItemId = 0;
            balances.quantity = 0;
            balances.balanceQuantity = 0;
            balances.sysUserId = sysUser.id;
            balances.paymentId = orderpayment.paymentId;
            balances.paymentCode = "";
            balances.payStatus = 0;
            balances.status = 0;
            msg = "消费数据保存失败。";
            // The local row is written before contacting the server, with payStatus and status 0.
            // If the remote charge fails, that row stays as pending.
            var rs = new weldetouserbalanceServices().InsertAsync(balances);
            if (rs)
            {
                // DoConsume replaces balances with the server's record. The fields written
                // afterwards, and the id put into paymentCode, come from that returned object.
                if (DoConsume(ref balances, ref msg, sysUser.ccessToken))
                {
                    // The server's resulting balance and gift balance become the member's local
                    // values.
                    member.balance = balances.balance;
                    member.giftBalance = balances.giftBalance;
                    new weldetouserServices().UpdateAsync(member);
                    balances.payStatus = 1;
                    balances.status = 1;
                    balances.paymentTime = DateTime.Now;
                    new weldetouserbalanceServices().UpdateAsync(balances);
                    // paymentCode links the order payment to the balance record through its id.
                    orderpayment.paymentCode = balances.id + "";
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Reads goods categories with a form-encoded POST whose only field is an empty name. It
        /// returns the list on code 0, or null on a non-zero code or any exception.
        /// </summary>
        public async Task<List<WeldeToGoodsCategory>> GetGoodCategoryList(string token)
        {
            try
            {
                string sWebUrl = sUrl + "/Api/WeldeToGoodsCategory/GetPageList";
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(new[] { new KeyValuePair<string, string>("name", "") });
                string retStr = await HttpHelper.httpPostFormData(sWebUrl, formContent, token);
                List<WeldeToGoodsCategory> clist = new List<WeldeToGoodsCategory>();
                AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (res.code == 0)
                {
                    clist = JsonConvert.DeserializeObject<List<WeldeToGoodsCategory>>(res.data.ToString());
                    return clist;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        #region//对接手机订单WebApi
        /// <summary>
        /// 外卖确认订单
        /// </summary>
        public AdminUiCallBack ConfirmWaimaiOrder(int type, weldetostore store, long orderId, ref string msg)
        {
            // Type 2 goes to ConfirmMtOrder and type 3 to ConfirmElemeOrder. Any other value, such
            // as 1 or 4, also falls through to ConfirmMtOrder.
            switch (type)
            {
                case 2: return ConfirmMtOrder(store, orderId, ref msg);
                case 3: return ConfirmElemeOrder(store, orderId, ref msg);

            }
            return ConfirmMtOrder(store, orderId, ref msg);
        }
        /// <summary>
        /// 美团确认订单
        /// </summary>
        public AdminUiCallBack ConfirmMtOrder(weldetostore store, long orderId, ref string msg)
        {
            // result starts as an empty AdminUiCallBack so an exception still returns an object,
            // with code 1. Here its msg is not set, and the ref msg parameter is never written.
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string sWebUrl = sUrl + "/api/Meituan/ConfirmOrder";
                // No token is sent. The order is named by store id, order id and splitId.
                string retData = JsonConvert.SerializeObject(new { storeId = store.id, orderId = orderId, splitId = store.splitId });
                string retStr = HttpHelper.httpPost(sWebUrl, retData);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;

            }
            return result;
        }
        /// <summary>
        /// Confirms a delivery order through the confirmOrderLite path without a token. On an
        /// exception it returns code 1 with the exception text as msg.
        /// </summary>
        public AdminUiCallBack ConfirmElemeOrder(weldetostore store, long orderId, ref string msg)
        {
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string sWebUrl = sUrl + "/api/eleme/confirmOrderLite";
                string retData = JsonConvert.SerializeObject(new { storeId = store.id, orderId = orderId, splitId = store.splitId });
                string retStr = HttpHelper.httpPost(sWebUrl, retData);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;
                result.msg = ex.Message;

            }
            return result;
        }

        /// <summary>
        /// 查询用户
        /// </summary>
        public List<weldetouser> QueryShareMemberList(string token, string sNumber)
        {
            // The list starts empty, so the method returns an empty list rather than null when
            // nothing is found or an exception occurs.
            List<weldetouser> weldetouserList = new List<weldetouser>();
            try
            {
                // Only local organizations with orgType 1 that are not deleted count. With none,
                // the server is not called at all.
                var v = Change<weldetostoreorganization>().AsQueryable().Where(p => p.orgType == 1 && p.isDelete == false).ToList();
                if (v.Count > 0)
                {
                    string sWebUrl = sUrl + "/Api/weldetouser/QueryShareMemberList";
                    Hashtable htHeaders = new Hashtable();
                    // The organization ids are serialized twice. For example, ids 7 and 9 go out
                    // as the string "[7,9]" inside the outer JSON object, next to the searched
                    // number.
                    string retdata = JsonConvert.SerializeObject(new { number = sNumber, organizationIds = JsonConvert.SerializeObject(v.Select(p => p.organizationId)) });
                    string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                    AdminUiCallBack res = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                    if (res.code == 0)
                        weldetouserList = JsonConvert.DeserializeObject<List<weldetouser>>(res.data.ToString());
                }

            }
            catch (Exception ex)
            {
            }
            return weldetouserList;
        }
        /// <summary>
        /// Rejects a delivery refund with a reason, without a token. sourceType is sent as type.
        /// Exceptions give code 1 with the exception text.
        /// </summary>
        public AdminUiCallBack DisagreeRefundLite(int sourceType, weldetostore store, long orderId, string reason)
        {
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string sWebUrl = sUrl + "/api/waimai/DisagreeRefundLite";
                string retdata = JsonConvert.SerializeObject(new { storeId = store.id, orderId = orderId, splitId = store.splitId, type = sourceType, reason = reason });
                string retStr = HttpHelper.httpPost(sWebUrl, retdata);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;
                result.msg = ex.Message;

            }
            return result;
        }
        /// <summary>
        /// Accepts a delivery refund for an order, without a token and with the same body as
        /// DisagreeRefundLite minus the reason.
        /// </summary>
        public AdminUiCallBack AgreeRefundLite(int sourceType, weldetostore store, long orderId)
        {
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string sWebUrl = sUrl + "/api/waimai/AgreeRefundLite";
                string retdata = JsonConvert.SerializeObject(new { storeId = store.id, orderId = orderId, splitId = store.splitId, type = sourceType });
                string retStr = HttpHelper.httpPost(sWebUrl, retdata);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;
                result.msg = ex.Message;

            }
            return result;
        }
        /// <summary>
        /// Sends a list of sold-out entries in one request with the token. It returns the server's
        /// reply, or code 1 with the exception text.
        /// </summary>
        public AdminUiCallBack SetFoodSoldOut(List<weldetofoodsoldout> entity, string token)
        {
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodsoldout/SetFoodSoldOut";
                string retdata = JsonConvert.SerializeObject(entity);
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;
                result.msg = ex.Message;

            }
            return result;
        }
        /// <summary>
        /// Posts an empty body to the sold-out clean path, so the token alone identifies the
        /// caller.
        /// </summary>
        public AdminUiCallBack FoodSoldOutClean(string token)
        {
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string sWebUrl = sUrl + "/api/weldetofoodsoldout/FoodSoldOutClean";
                string retStr = HttpHelper.httpPost(sWebUrl, "", token);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;
                result.msg = ex.Message;

            }
            return result;
        }

        /// <summary>
        /// Asks the server to recover sold-out items of a given type for the store. The reply is
        /// returned as is, or code 1 on an exception.
        /// </summary>
        public AdminUiCallBack RecoverySoldout(int soldOutType, weldetostore store, string token)
        {
            AdminUiCallBack result = new AdminUiCallBack();
            try
            {
                string retdata = JsonConvert.SerializeObject(new { storeId = store.id, soldOutType = soldOutType, splitId = store.splitId });
                string sWebUrl = sUrl + "/api/weldetofoodsoldout/SoldOutRecovery";
                string retStr = HttpHelper.httpPost(sWebUrl, retdata, token);
                result = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

            }
            catch (Exception ex)
            {
                result.code = 1;
                result.msg = ex.Message;

            }
            return result;

        }
        #endregion
        /// <summary>
        /// Records a credit purchase for a member. On success the ref entity is replaced by the
        /// member the server returns. msg holds the server's text or the exception text.
        /// </summary>
        public bool DoCredit(ref weldetouser entity, ref string msg, string token)
        {
            try
            {
                msg = "会员赊账失败。";
                string url = sUrl + "/Api/WeldeToUserBalance/DoCredit";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(entity);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    var json = JsonConvert.SerializeObject(dynObj.data);
                    entity = JsonConvert.DeserializeObject<weldetouser>(json);
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Creates a point movement for a payment. On success the ref userpoint becomes the
        /// server's record, whose balance SetPaymentPoint copies to the member. Exceptions are
        /// swallowed and leave msg as it was.
        /// </summary>
        public bool DoMemberPoint(ref weldetouserpoint userpoint, ref string msg, string token)
        {
            try
            {
                msg = "积分支付失败。";
                string url = sUrl + "/Api/WeldeToUserPoint/Docreate";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(userpoint);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    var json = JsonConvert.SerializeObject(dynObj.data);
                    userpoint = JsonConvert.DeserializeObject<weldetouserpoint>(json);
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }
        /// <summary>
        /// Pays an order with member points. The number of points is read from
        /// orderpayment.paymentCode, and the deduction is posted through DoMemberPoint. On success
        /// the member's point total is updated, the point record is saved locally, and paymentCode
        /// is replaced by that record's id.
        /// </summary>
        public  bool SetPaymentPoint(weldetofoodorderpayment orderpayment, weldetouser member, sysuser sysUser, ref string msg)
        {
            if (member == null)
            {
                msg = "没有选择会员卡，不能用积分支付。";
                return false;
            }
            weldetouserpoint userpoint = new weldetouserpoint();
            userpoint.userId = member.id;
            userpoint.corpId = sysUser.corpId;
            // The type and remarks both come from the PointTypeDiscount source type, so every
            // record made here carries that label.
            userpoint.type = Convert.ToInt32(GlobalEnumVars.UserPointSourceTypes.PointTypeDiscount);
            userpoint.storeId = sysUser.storeId;
            // paymentCode must hold the point count as an integer string. For example, "150"
            // becomes num -150, a deduction. Text that is not a number throws FormatException,
            // which this method does not catch.
            userpoint.num = -Convert.ToInt32(orderpayment.paymentCode);
            userpoint.balance = 0;
            userpoint.remarks = EnumHelper.GetDescByValue<GlobalEnumVars.UserPointSourceTypes>((int)GlobalEnumVars.UserPointSourceTypes.PointTypeDiscount);
            userpoint.createTime = DateTime.Now;
            userpoint.id = CommFunc.GetCorpNextId(sysUser.storeId, YitIdHelper.NextId());
            msg = "消费数据保存失败。";
            if (DoMemberPoint(ref userpoint, ref msg, sysUser.ccessToken))
            {
                // balance is the member's point total after the deduction, as returned by the
                // server.
                member.point = userpoint.balance;//积分总数
                new weldetouserServices().UpdateAsync(member);
                // Overwrites the point count that was read above, so paymentCode afterwards refers
                // to the point record instead.
                orderpayment.paymentCode = userpoint.id.ToString();
                // Unlike SetPaymentMember, the local record is written only after the server
                // accepts the change.
                new weldetouserpointServices().InsertAsync(userpoint);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uploads one not-yet-uploaded order, with its details, processing classes and payments,
        /// in a single request. When the server answers code 0, the master and the sent classes are
        /// marked uploaded. It returns false when no pending master matches, on a null reply, a
        /// non-zero code, or any exception.
        /// </summary>
        public bool A_UpLoadData(long orderId, sysuser user)
        {
            try
            {
                // The filter spans the five joined types, but it tests only the master: not
                // uploaded, and the given orderId.
                Expression<Func<weldetofoodordermaster,weldetouser,weldetofooddesk,weldetofooddeskcategory,sysuser, bool>> filter =
                    (a, u, d, c,su) => a.isUpload == false && a.orderId==orderId;
                var masterService = new weldetofoodordermasterServices();
                var masterList = masterService.QueryUpdataMaster(user, filter);
                if (masterList == null || masterList.Count == 0) return false;
                List<long> orderIds = masterList.Select(p => p.orderId).ToList();
                //细单
                var DetailList = new weldetofoodorderdetailServices().QueryUpdataDetail( orderIds ,user);
                //加工
                var ClassList = new weldetofoodorderclassServices().QueryUpdataOrderClass();
                //付款方式
                var opList = new weldetofoodorderpaymentServices().QueryOrderpayments(orderIds, user);
                // These ids are remembered so that exactly the classes sent in this request are
                // marked afterwards.
                List<long> classIds = ClassList.Select(p => p.id).ToList();
                var url = sUrl+ "/Api/weldetofoodsalemaster/ReceiveDataList";
                // The anonymous object's property names DetailList, masterList, ClassList and
                // opList become the JSON keys the server receives.
                var fm = new { DetailList, masterList, ClassList, opList };
                string sendParam = JsonConvert.SerializeObject(fm);
                var retStr = HttpHelper.httpPost(url, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj == null) return false;
                if (dynObj.code == 0)
                {
                    // Only masters and classes get isUpload set here; the detail and payment rows
                    // sent are not marked.
                    masterService.UpdateAsync(a => new weldetofoodordermaster { isUpload = true }, a => orderIds.Contains(a.orderId));
                    new weldetofoodorderclassServices().UpdateAsync(a => new weldetofoodorderclass { isUpload = true }, a => classIds.Contains(a.id));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }

        }
        /// <summary>
        /// Queries written-off orders by mobile number and order number with the token. The reply
        /// comes back as is, or code 1 with the exception text.
        /// </summary>
        public AdminUiCallBack GetWrittenOffOrders(string mobile, string orderNo, string token)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                var url = sUrl + "/api/weldetofoodsalemaster/GetWrittenOffOrders";
                // The body's keys are mobile and orderNo, the names of the parameters themselves.
                var sendParam = JsonConvert.SerializeObject(new { mobile, orderNo });

                var retStr = HttpHelper.httpPost(url, sendParam,token);
                rm = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                return rm;
            }
            catch (Exception ex)
            {
                rm.code = 1;
                rm.msg = ex.Message;
                return rm;
            }
        }
        /// <summary>
        /// Sends an order payment entity to the write-off path and returns the server's reply.
        /// Failures return code 1 with the exception message.
        /// </summary>
        public AdminUiCallBack WrittenOffOrder(weldetofoodorderpayment entity, string token)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                var url = sUrl + "/api/weldetofoodsalemaster/WrittenOffOrder";
                var sendParam = JsonConvert.SerializeObject(entity);
                var retStr = HttpHelper.httpPost(url, sendParam,token);
                rm = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                return rm;
            }
            catch (Exception ex)
            {
                rm.code = 1;
                rm.msg = ex.Message;
                return rm;
            }
        }
    }
}
