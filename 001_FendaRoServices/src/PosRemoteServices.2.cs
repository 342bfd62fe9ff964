/*
 * Client for a remote HTTP back end used by the point-of-sale side. It logs in; creates, edits and
 * deletes catalogue, member, payment and print-template records; moves member balance, points and
 * coupons; acts on delivery orders and sold-out flags; and pulls changed rows of many tables into
 * the local database. Most methods serialise a model with Newtonsoft.Json, send it through
 * HttpHelper with the token that GetJwtToken put on the returned sysuser, and read an
 * AdminUiCallBack whose code 0 is treated as success and whose data carries the payload. The pull
 * methods share one weldetoexchange per store: each compares local and remote change counters to
 * decide whether to fetch, posts a table name with its last id and time to foodUrl, upserts the
 * returned rows through that table's service and saves the new watermark. GetRemoteDataAll runs
 * those pulls in a fixed order on one exchange object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Model.Interface;
using FendaRo.Model.UI;
using FendaRo.Repository;
using Newtonsoft.Json;
using SqlSugar;
using Yitter.IdGenerator;

namespace FendaRo.Services
{
    /// <summary>
    /// Built on Repository&lt;FromBodyModel&gt; with a null argument. From the base it only calls
    /// Change&lt;T&gt;(), for grade prices, group details and store organizations, which are
    /// written without a dedicated service here.
    /// </summary>
    public class PosRemoteServices : Repository<FromBodyModel>, IPosRemoteServices
    {
        /// <summary>
        /// Root address of the remote API, set by the constructor. Most endpoint URLs in this class
        /// are built by appending a path such as "/api/weldetofood/DoCreate" to it.
        /// </summary>
        public string sUrl = "";
        /// <summary>
        /// Single sync endpoint shared by every table pull in this class. The table to read is
        /// chosen by the tableName field in the posted FMExchangePost, not by the URL.
        /// </summary>
        public string foodUrl = "";
        /// <summary>
        /// Stores the API root and derives foodUrl from it once. Assigning sUrl later therefore
        /// does not change foodUrl.
        /// </summary>
        public PosRemoteServices(string _url) : base(null)
        {
            sUrl = _url;
            foodUrl = sUrl + "/Api/weldetoposexchangefood/GetDataList";
        }

        /// <summary>
        /// Logs in against the remote API and turns the reply into a local sysuser. It posts
        /// userName, the plain password and a fixed clientType 5 without a token. data is always
        /// replaced with a new LoginData, then filled with the server's message and code on
        /// refusal, or with the full login payload on success. A null return means no user; callers
        /// read data.code and data.msg for the reason.
        /// </summary>
        public sysuser GetJwtToken(string userName, string password, ref LoginData data)
        {
            try
            {
                data = new LoginData();
                string url = sUrl + "/api/Login/GetJwtToken";
                Hashtable ht = new Hashtable();
                ht["userName"] = userName;
                ht["password"] = password;
                ht["clientType"] = 5;
                string sendParam = JsonConvert.SerializeObject(ht);
                // This request carries no token, since the token is what the reply supplies.
                string retStr = HttpHelper.httpPost(url, sendParam);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // A reply that parses to nothing is reported with code 1 and a fixed message, in
                // the same code-and-message shape a caller sees for a server-side refusal.
                if (dynObj == null)
                {
                    data.msg = "远程服务无法访问";
                    data.code = 1;
                    return null;
                }
                else
                {
                    // Any non-zero code is a refusal. The server's code and message are copied
                    // into data unchanged so the caller can show them.
                    if (dynObj.code != 0)
                    {
                        data.msg = dynObj.msg;
                        data.code = dynObj.code;
                        return null;
                    }
                    else
                    {
                        // On success data is rebuilt from the callback's payload, replacing the
                        // empty LoginData made above. The payload must contain sysUser and
                        // token.token, or the following lines throw and the catch returns null.
                        data = JsonConvert.DeserializeObject<LoginData>((dynObj.data).ToString());
                        sysuser user = data.sysUser;
                        // The sysuser keeps the password encrypted by Security.Encrypt, not the
                        // plain text that was sent, along with the local login time.
                        user.passWord = Security.Encrypt(password);
                        user.loginTime = System.DateTime.Now;
                        // The token stored here is what the sync and import methods later send as
                        // user.ccessToken on each request.
                        user.ccessToken = data.token.token;
                        return user;
                    }

                }
            }
            catch(Exception ex)
            {
                // On any failure data is a fresh LoginData (code 1, no message), as for an
                // unreachable server.
                data = new LoginData();
                return null;
            }
            
        }

        /// <summary>
        /// Pulls the synced tables for one store in a fixed sequence, sharing one exchange object
        /// so later steps see values written by earlier ones. Each step catches its own exceptions
        /// and returns -1, so one failing step does not stop the rest. GetFoodOrder, GetRole and
        /// GetFoodSoldout are not part of this sequence.
        /// </summary>
        public void GetRemoteDataAll(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                string msg = "";
                // status starts true and is set false by steps whose catch does so, such as the
                // food category, food, desk, user and rule pulls. The pack, spec, feed and task
                // pulls return -1 on failure without touching it, so status true alone does not
                // show that every step succeeded.
                exchange.status = true;
                GetFoodCategory(store, user, exchange);
                // GetFoodList runs after the category pull and before the spec, feed, task and
                // pack pulls. It advances exchange.foodTime, which those later pulls compare
                // against corpTimeStampRmo.food in their skip test.
                GetFoodList(store, user, exchange,ref msg);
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
                GetStoreOrganization(store, user, exchange);
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Deletes a user category on the server. custId is sent as the id field, with data sent as
        /// JSON null. On success it returns the long the server puts in data; on refusal it returns
        /// 0 with msg set; exceptions propagate.
        /// </summary>
        public long DelUserCategory(long custId, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetousercategory/DoDelete";
                Hashtable ht = new Hashtable();
                ht["id"] = custId;
                ht["data"] = null;
                string sendParam = JsonConvert.SerializeObject(ht);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    // The payload is parsed as a long, so a non-numeric payload throws and reaches
                    // the caller through the rethrow below.
                    return JsonConvert.DeserializeObject<long>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a member remotely and returns the server's copy parsed from data, so values the
        /// server assigned come back to the caller. A refusal returns null with msg set; HTTP and
        /// JSON exceptions propagate.
        /// </summary>
        public weldetouser DoCreateUser(weldetouser member, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetouser/DoCreate";
                string sendParam = JsonConvert.SerializeObject(member);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                    return JsonConvert.DeserializeObject<weldetouser>(dynObj.data.ObjToString());
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The catch only rethrows. Unlike the list and balance methods, the create calls
                // report transport and parse failures as exceptions, not through msg.
                throw;
            }
        }

        /// <summary>
        /// Same create pattern for a food in its weldetofoodPost shape: the server's parsed copy on
        /// code 0, null plus msg on refusal, and exceptions rethrown.
        /// </summary>
        public weldetofoodPost DoCreateFood(weldetofoodPost food, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofood/DoCreate";
                string sendParam = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                    return JsonConvert.DeserializeObject<weldetofoodPost>(dynObj.data.ObjToString());
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        /// <summary>
        /// Creates print bill templates in one batch call and reduces the reply to true or false.
        /// </summary>
        public bool DoCreateTemplate(FMTemplate model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetoprintbilltemplate/DoCreateBatch";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                    return true;
                else
                {
                    // On refusal msg is left as the caller passed it; only the boolean signals the
                    // failure.
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

        }
        /// <summary>
        /// Posts a list of depositary detail rows in one call. It returns true on code 0 and false
        /// with the server's message otherwise; exceptions are rethrown.
        /// </summary>
        public bool DoCreateDepositary(List<weldetodepositarydetail> data, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetodepositarydetail/DoCreateDepositary";
                string sendParam = JsonConvert.SerializeObject(data);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                    return true;
                else
                {
                    msg = dynObj.msg;
                    return false;
                }
                  
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one page of depositary records for a member and food through a GET query. msg is
        /// preset to a failure text, then replaced by the server's message, or by an error prefix
        /// plus the exception message. Null is returned on refusal or error.
        /// </summary>
        public List<weldetodepositary> GetDepositaryList(string token, long memberId, long foodId, int pageSize, int pageNum,ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string url = sUrl + "/Api/weldetodepositary/GetPageList";
                string sendParam = "pageNum={0}&pageSize={1}&userId={2}&foodId={3}";
                // The placeholders take page, size, member and food in that order. pageNum 2,
                // pageSize 20, memberId 5 and foodId 0 give
                // "pageNum=2&pageSize=20&userId=5&foodId=0".
                sendParam = string.Format(sendParam, pageNum, pageSize,memberId,foodId);
                var retStr = HttpHelper.httpGet(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // msg takes the server's message even on success, so callers cannot treat a
                // non-empty msg as a sign of failure.
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    // The records sit under data.list in this reply, so the raw text is reparsed
                    // through GetListFromCallBack instead of being read from data directly.
                    return JsonConvert.DeserializeObject<List<weldetodepositary>>(GetListFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错："+ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Creates a member category and returns the server's parsed copy. A refusal returns null
        /// with msg set; exceptions propagate.
        /// </summary>
        public weldetousercategory DoCreateUserCategory(weldetousercategory userCategory, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetousercategory/DoCreate";
                string sendParam = JsonConvert.SerializeObject(userCategory);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousercategory>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// This overload is chosen when a weldetousercategory is passed. It posts to the same
        /// user-category create endpoint as DoCreateUserCategory and returns the same results. The
        /// overload taking weldetofoodtaskcategory is the one that reaches the task-category
        /// endpoint.
        /// </summary>
        public weldetousercategory DoCreateTaskCategory(weldetousercategory model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetousercategory/DoCreate";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousercategory>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a feed category remotely. Like the other create calls, it returns the server
        /// copy on code 0, null with msg on refusal, and rethrows exceptions.
        /// </summary>
        public weldetofoodfeedcategory DoCreateFeedCategory(weldetofoodfeedcategory model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodfeedcategory/DoCreate";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodfeedcategory>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a food task category through its own endpoint. Overload resolution on the
        /// parameter type picks this method instead of the weldetousercategory one.
        /// </summary>
        public weldetofoodtaskcategory DoCreateTaskCategory(weldetofoodtaskcategory model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodtaskcategory/DoCreate";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodtaskcategory>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the whole member object to the member edit endpoint. Unlike DoEditUser, it returns
        /// the server's parsed copy, not the object passed in. A refusal returns null with msg set;
        /// exceptions are rethrown.
        /// </summary>
        public weldetouser DoChangUserPassword(weldetouser user, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetouser/DoEdit";
                string sendParam = JsonConvert.SerializeObject(user);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetouser>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a member grade: server copy on success, null and msg on refusal, exceptions
        /// rethrown.
        /// </summary>
        public weldetousergrade DoCreateGrade(weldetousergrade userGrade, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/WeldeToUserGrade/DoCreate";
                string sendParam = JsonConvert.SerializeObject(userGrade);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousergrade>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a food category, with the same success, refusal and exception handling as the
        /// other create calls.
        /// </summary>
        public weldetofoodcategory DoCreateFoodCategory(weldetofoodcategory foodcategory, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/WeldeToFoodCategory/DoCreate";
                string sendParam = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodcategory>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a food task; the parameter named foodcategory holds the task being sent. It
        /// returns the server copy on success, null and msg on refusal, and rethrows exceptions.
        /// </summary>
        public weldetofoodtask DoCreateFoodTask(weldetofoodtask foodcategory, string token, ref string msg)
        {
            try
            {
                string url;
                url = sUrl + "/api/weldetofoodtask/DoCreate";
                string sendParam = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodtask>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a food feed: server copy on success, null and msg on refusal, exceptions
        /// rethrown.
        /// </summary>
        public weldetofoodfeed DoCreateFoodFeed(weldetofoodfeed model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodfeed/DoCreate";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetofoodfeed>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a payment method record: server copy on success, null and msg on refusal,
        /// exceptions rethrown.
        /// </summary>
        public weldetopayments DoCreatePayment(weldetopayments payment, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/WeldeToPayments/DoCreate";
                string sendParam = JsonConvert.SerializeObject(payment);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetopayments>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the JSON text of data.list from a raw callback string, or null when it parses to
        /// nothing or the code is non-zero. The reply is parsed twice: first as the typed callback
        /// to test the code, then as a dynamic JSON tree so the nested list member can be reached
        /// by name.
        /// </summary>
        public string GetListFromCallBack(string retStr)
        {
            AdminUiCallBack dy = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
            if (dy != null && dy.code == 0)
            {
                var dynObj = JsonConvert.DeserializeObject<dynamic>(retStr);
                return Convert.ToString(dynObj.data.list);
            }
            // JsonConvert.DeserializeObject throws on a null string, so callers test the code
            // before passing this result on.
            return null;
        }

        /// <summary>
        /// Uses the same double parse as GetListFromCallBack but returns the JSON text of data
        /// itself, for replies whose payload sits directly in data.
        /// </summary>
        public string GetDataFromCallBack(string retStr)
        {
            AdminUiCallBack dy = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
            if (dy != null && dy.code == 0)
            {
                var dynObj = JsonConvert.DeserializeObject<dynamic>(retStr);
                return Convert.ToString(dynObj.data);
            }
            return null;
        }

        /// <summary>
        /// Reads payment methods in a single GET of page 1 with page size 200, so a server that
        /// honours the size returns at most 200. msg follows the same pattern as the other list
        /// reads: preset text, then server message or exception text.
        /// </summary>
        public List<weldetopayments> GetPaymentList(string token, ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string url = sUrl + "/Api/WeldeToPayments/getList";
                string sendParam = "pageNum={0}&pageSize={1}";
                sendParam = string.Format(sendParam, 1, 200);
                var retStr = HttpHelper.httpGet(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    // Payment methods come directly in data, not under data.list, so this uses
                    // GetDataFromCallBack.
                    return JsonConvert.DeserializeObject<List<weldetopayments>>(GetDataFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错："+ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Reads print bill template types (page 1, size 200) from data.list. It returns null on
        /// refusal or error, with msg set.
        /// </summary>
        public List<weldetoprintbilltemplatetype> GetBillTemplateTypeList(string token, ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string url = sUrl + "/Api/weldetoprintbilltemplatetype/GetPageList";
                string sendParam = "pageNum={0}&pageSize={1}";
                sendParam = string.Format(sendParam, 1,200);
                var retStr = HttpHelper.httpGet(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<List<weldetoprintbilltemplatetype>>(GetListFromCallBack(retStr));
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Reads print bill templates filtered by type, paper type and the bill type taken from
        /// printbilltemplate. Only page 1 is ever requested. msg and the null result follow the
        /// other list reads.
        /// </summary>
        public List<weldetoprintbilltemplate> GetBillTemplateList(string token,int typeId,int paperType, weldetoprintbilltemplate printbilltemplate, ref string msg)
        {
            try
            {
                msg = "获取失败。";
                string url = sUrl + "/Api/weldetoprintbilltemplate/GetPageList";
                string sendParam = "pageNum={0}&pageSize={1}&typeId={2}&paperType={3}&billtypeId={4}";
                int pageSize = 200;
                // A typeId of 0 asks for 100 rows; any other value asks for 200.
                if (typeId == 0) pageSize = 100;
                int billTypeId = 0;
                // A null template sends billtypeId 0. With typeId 0, paperType 1 and no template,
                // the query becomes "pageNum=1&pageSize=100&typeId=0&paperType=1&billtypeId=0".
                if (printbilltemplate != null) billTypeId = printbilltemplate.billtypeId;
                sendParam = string.Format(sendParam, 1, pageSize,typeId,paperType,billTypeId);
                var retStr = HttpHelper.httpGet(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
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
        /// On success the member that was sent is returned unchanged, not the server's copy. A
        /// refusal or an exception returns null, with msg set.
        /// </summary>
        public weldetouser DoEditUser(weldetouser member, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/Api/WeldeToUser/DoEdit";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(member);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);

                if (dynObj.code == 0)
                    return member;
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Edits a food remotely and returns the server's parsed copy. rsstring receives the raw
        /// reply text whether or not the edit succeeded. A refusal or any exception returns null,
        /// and an exception before the reply arrives leaves rsstring as it was passed.
        /// </summary>
        public weldetofoodPost DoEditFood(weldetofoodPost food, string token, ref string rsstring)
        {
            try
            {
                string url = sUrl + "/Api/weldetofood/DoEdit";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                rsstring = retStr;
                if (dynObj.code == 0)
                {
                    // The payload text is parsed into a new weldetofoodPost, which replaces the
                    // local reference to the one that was sent.
                    sendParam = (dynObj.data).ToString();
                    food = JsonConvert.DeserializeObject<weldetofoodPost>(sendParam);
                    return food;
                }
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Loads a food in its editable weldetofoodPost shape by posting its id. msg takes the
        /// server's message once the reply parses. A refusal or any exception returns null, and an
        /// exception raised before that point leaves msg unchanged.
        /// </summary>
        public weldetofoodPost GetEditFood(long foodId,string token, ref string msg)
        {
            try
            {
                // FMLongId wraps the id so it serialises as an object with an id field, not as a
                // bare number.
                Model.FromBody.FPostData.FMLongId fd = new Model.FromBody.FPostData.FMLongId();
                fd.id = foodId;
                string url = sUrl + "/Api/weldetofood/GetEdit";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(fd);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                    return JsonConvert.DeserializeObject<weldetofoodPost>(GetDataFromCallBack(retStr));
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Posts a deposit. On code 0 it replaces the caller's balance with the server's version
        /// through the ref parameter, so the caller sees the balances the server computed. msg ends
        /// as the server's message, or as an error prefix plus the exception text; false means
        /// refusal or error.
        /// </summary>
        public bool DoDeposit(ref weldetouserbalance balance,ref string msg, string token)
        {
            try
            {
                msg = "充值失败。";
                string url = sUrl + "/Api/WeldeToUserBalance/DoDeposit";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(balance);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code ==0)
                {
                    // data is serialised back to JSON and parsed as weldetouserbalance. This round
                    // trip turns whatever object the callback holds into the typed model.
                    var json = JsonConvert.SerializeObject(dynObj.data);
                    balance = JsonConvert.DeserializeObject<weldetouserbalance>(json);
                    msg = dynObj.msg;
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
        /// Imports a list of foods remotely with the token stored on user, then immediately pulls
        /// changed foods for this store into the local database. The callback is returned as
        /// received, with msg set to its message on refusal; exceptions are rethrown.
        /// </summary>
        public AdminUiCallBack DoImportCreateFood(List<weldetofoodimport> food, weldetostore store, sysuser user, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofood/DoImportCreate";
                string sendParam = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(url, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    // The store's exchange row is read again by store.id, so the pull starts from
                    // the stored watermarks, not from any exchange object the caller holds.
                    weldetoexchangeServices service = new weldetoexchangeServices();
                    var exchage = service.GetById(store.id);
                    // Both counter models are replaced before the pull so the GetFoodList skip
                    // test no longer sees the earlier counters. The stored foodId and foodTime
                    // watermarks are kept, so the request still starts from them.
                    exchage.timeStampPos = new PosExchangeModel();
                    exchage.timeStampRmo = new PosExchangeModel();
                    // msg is passed through, so a failed local pull overwrites it with the
                    // exception text even though the import itself succeeded.
                    GetFoodList(store, user, exchage, ref msg);
                }
                else
                {
                    msg = dynObj.msg;
                }
                
                // The caller gets the server's import callback, not the result of the local pull.
                // A pull failure shows only in msg and in the status of the freshly read exchange
                // row.
                return dynObj;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Imports members the same way and then pulls changed members through GetUserList; the
        /// parameter named food holds the member rows. Unlike the food import, an exception is
        /// returned as a callback with code 1 and the exception message instead of being thrown.
        /// </summary>
        public AdminUiCallBack DoImportCreateUser(List<weldetoUserImport> food, weldetostore store, sysuser user, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetouser/DoImportCreate";
                string sendParam = JsonConvert.SerializeObject(food);
                string retStr = HttpHelper.httpPost(url, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    weldetoexchangeServices service = new weldetoexchangeServices();
                    var exchage = service.GetById(store.id);
                    exchage.timeStampPos = new PosExchangeModel();
                    exchage.timeStampRmo = new PosExchangeModel();
                    GetUserList(store, user, exchage);
                }
                else
                {
                    msg = dynObj.msg;
                }

                return dynObj;
            }
            catch (Exception ex)
            {
                return new AdminUiCallBack() { code = 1, msg = ex.Message };
            }

        }

        /// <summary>
        /// Edits a payment method and returns the server's parsed copy. A refusal returns null with
        /// msg set; exceptions are rethrown.
        /// </summary>
        public weldetopayments DoEditPayment(weldetopayments payment, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/WeldeToPayments/doEdit";
                string sendParam = JsonConvert.SerializeObject(payment);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetopayments>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Edits a member grade and returns the server's parsed copy on success. A refusal returns
        /// null with msg set; exceptions are rethrown.
        /// </summary>
        public weldetousergrade DoEditGrade(weldetousergrade userGrade, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/WeldeToUserGrade/DoEdit";
                string sendParam = JsonConvert.SerializeObject(userGrade);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return JsonConvert.DeserializeObject<weldetousergrade>(dynObj.data.ObjToString());
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Edits a task category. On success the object passed in is returned unchanged, so nothing
        /// the server altered is reflected in it. A refusal returns null with msg set; exceptions
        /// are rethrown.
        /// </summary>
        public weldetofoodtaskcategory DoEditTaskCategory(weldetofoodtaskcategory foodcategory, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodtaskcategory/DoEdit";
                string sendParam = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return foodcategory;
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Edits a feed category and returns the input object on success. A refusal returns null
        /// with msg set; exceptions are rethrown.
        /// </summary>
        public weldetofoodfeedcategory DoEditFeedCategory(weldetofoodfeedcategory model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodfeedcategory/DoEdit";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return model;
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Edits a food category and returns the input object on success. A refusal returns null
        /// with msg set; exceptions are rethrown.
        /// </summary>
        public weldetofoodcategory DoEditFoodCategory(weldetofoodcategory foodcategory, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/WeldeToFoodCategory/DoEdit";
                string sendParam = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return foodcategory;
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Edits a food task and returns the input object on success. A refusal returns null with
        /// msg set; exceptions are rethrown.
        /// </summary>
        public weldetofoodtask DoEditFoodTask(weldetofoodtask foodcategory, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodtask/DoEdit";
                string sendParam = JsonConvert.SerializeObject(foodcategory);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return foodcategory;
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a food by id. Unlike the create and edit calls, it catches exceptions: a refusal
        /// puts the server's message in msg, an exception puts a fixed message there, and both
        /// return false.
        /// </summary>
        public bool DoDeleteFood(long id, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofood/dodelete";
                // The anonymous object takes its property name from the variable, so the body
                // looks like {"id":42}.
                string sendParam = JsonConvert.SerializeObject(new { id });
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = dynObj.msg;
                }
            }
            catch (Exception ex)
            {
                // The exception's own message is dropped here; callers see only the fixed text.
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a food category by id, with the same true, refusal and exception handling as
        /// DoDeleteFood.
        /// </summary>
        public bool DoDeleteFoodcategory(long id, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodcategory/dodelete";
                string sendParam = JsonConvert.SerializeObject(new { id });
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = dynObj.msg;
                }
            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a food task by id. It returns true on code 0; otherwise false, with the server's
        /// message in msg or, on exception, the fixed message.
        /// </summary>
        public bool DoDeleteFoodTask(long id, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodtask/dodelete";
                string sendParam = JsonConvert.SerializeObject(new { id });
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = dynObj.msg;
                }
            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a food task category by id, with the same contract as the other delete calls.
        /// </summary>
        public bool DoDeleteFoodTaskCategory(long id, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodtaskcategory/dodelete";
                string sendParam = JsonConvert.SerializeObject(new { id });
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = dynObj.msg;
                }
            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a food feed by id, with the same contract as the other delete calls.
        /// </summary>
        public bool DoDeleteFoodFeed(long id, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodfeed/dodelete";
                string sendParam = JsonConvert.SerializeObject(new { id });
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = dynObj.msg;
                }
            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Deletes a feed category by id, with the same contract as the other delete calls.
        /// </summary>
        public bool DoDeleteFoodFeedCategory(long id, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodfeedcategory/dodelete";
                string sendParam = JsonConvert.SerializeObject(new { id });
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return true;
                }
                else
                {
                    msg = dynObj.msg;
                }
            }
            catch (Exception ex)
            {
                msg = "请求服务器异常";
            }
            return false;
        }

        /// <summary>
        /// Edits a food feed and returns the input object on success. A refusal returns null with
        /// msg set; exceptions are rethrown.
        /// </summary>
        public weldetofoodfeed DoEditFoodFeed(weldetofoodfeed model, string token, ref string msg)
        {
            try
            {
                string url = sUrl + "/api/weldetofoodfeed/DoEdit";
                string sendParam = JsonConvert.SerializeObject(model);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    return model;
                }
                else
                {
                    msg = dynObj.msg;
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a points record remotely. On code 0 the caller's userpoint is replaced, through
        /// ref, by the server's version. msg ends as the server's message, or as an error prefix
        /// with the exception text.
        /// </summary>
        public bool DoUserPoint(ref weldetouserpoint userpoint, ref string msg, string token)
        {
            try
            {
                msg = "积分失败。";
                string url = sUrl + "/Api/weldetouserpoint/DoCreate";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(userpoint);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    // Uses the same serialise-and-parse round trip as DoDeposit to turn data into
                    // the typed model.
                    var json = JsonConvert.SerializeObject(dynObj.data);
                    userpoint = JsonConvert.DeserializeObject<weldetouserpoint>(json);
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
        /// Returns the first coupon the server offers for an order, wrapped in a CouponModel with
        /// only couponUser set. It returns null when the list is null or empty, or on error. msg is
        /// whatever GetCouponListByOrder left, or the exception text set here.
        /// </summary>
        public CouponModel GetCouponByOrder(OrderCouponPost couponPost, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                var list = GetCouponListByOrder(couponPost, ref msg, token);
                if (list != null && list.Count > 0)
                {
                    CouponModel coupon = new CouponModel();
                    // Only index 0 is used, so the coupon chosen depends on the order in which the
                    // server lists them.
                    coupon.couponUser = list[0];
                    return coupon;
                }
                else return null;
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }


        /// <summary>
        /// Posts the order's coupon query and parses data directly into a list of coupon-user rows.
        /// msg moves from a preset failure text to the server's message, or to the exception text;
        /// null means refusal or error.
        /// </summary>
        public List<weldetofoodcouponuser> GetCouponListByOrder(OrderCouponPost couponPost, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                string url = sUrl + "/Api/WeldeToFoodCouponUser/GetCouponByOrder";
                string sendParam = JsonConvert.SerializeObject(couponPost);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    var list = JsonConvert.DeserializeObject<List<weldetofoodcouponuser>>(dynObj.data.ToString());
                    return list;
                }
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return null;
        }


        /// <summary>
        /// Saves one coupon-user row through the edit endpoint and returns true only on code 0. On
        /// refusal msg keeps the preset failure text, not the server's message; on exception it
        /// gets the exception text.
        /// </summary>
        public bool SetCouponUser(weldetofoodcouponuser foodcouponuser, ref string msg, string token)
        {
            try
            {
                msg = "优惠券消费失败。";
                string url = sUrl + "/Api/WeldeToFoodCouponUser/DoEdit";
                string sendParam = JsonConvert.SerializeObject(foodcouponuser);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0) return true;
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Marks a list of coupon-user rows as used in one call. It returns true only on code 0,
        /// with the same msg handling as SetCouponUser.
        /// </summary>
        public bool SetCouponUsers(List<weldetofoodcouponuser> foodcouponuser, ref string msg, string token)
        {
            try
            {
                msg = "优惠券消费失败。";
                string url = sUrl + "/Api/WeldeToFoodCouponUser/DoUse";
                string sendParam = JsonConvert.SerializeObject(foodcouponuser);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0) return true;
            }
            catch (Exception ex)
            {
                msg = "系统出错：" + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Posts a consume against a member balance. On code 0 the caller's balance object is
        /// replaced, through ref, by the server's version; SetPaymentMember reads the new balances
        /// from that replacement. msg ends as the server's message or the exception text.
        /// </summary>
        public bool DoConsume(ref weldetouserbalance balance, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                string url = sUrl + "/Api/WeldeToUserBalance/DoConsume";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(balance);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    var json = JsonConvert.SerializeObject(dynObj.data);
                    balance = JsonConvert.DeserializeObject<weldetouserbalance>(json);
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
        /// Posts a refund against a member balance, with the same ref replacement and msg handling
        /// as DoConsume, including its preset failure text.
        /// </summary>
        public bool DoRefund(ref weldetouserbalance balance, ref string msg, string token)
        {
            try
            {
                msg = "会员消费失败。";
                string url = sUrl + "/Api/WeldeToUserBalance/DoRefund";
                Hashtable ht = new Hashtable();
                string sendParam = JsonConvert.SerializeObject(balance);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                msg = dynObj.msg;
                if (dynObj.code == 0)
                {
                    var json = JsonConvert.SerializeObject(dynObj.data);
                    balance = JsonConvert.DeserializeObject<weldetouserbalance>(json);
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
        /// Pulls changed food categories into the local table. It returns 0 when skipped or when
        /// nothing changed, the row count when rows were stored, and -1 on any exception, which
        /// also sets exchange.status false. It also records the reply code in exchange.code, which
        /// no other pull here does.
        /// </summary>
        public int GetFoodCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                // The pull is skipped only when three things hold: the local counter is non-zero,
                // it is not behind the remote counter, and the category watermark time has reached
                // the corporate remote counter. Example: timeStampPos.foodType 7,
                // timeStampRmo.foodType 7, foodCategoryTime 100 and corpTimeStampRmo.foodType 90
                // give 0. A local counter of 0 always fetches.
                if (exchange.timeStampPos.foodType >= exchange.timeStampRmo.foodType 
                    && exchange.foodCategoryTime >= exchange .corpTimeStampRmo.foodType
                    && exchange.timeStampPos.foodType != 0)
                {
                    return 0;
                }
                // The lastId/lastTime watermark is sent so the server can limit the reply to rows
                // beyond it. The store, corp and split ids scope the request, and lastCorpFoodTime
                // carries the separate corporate-food watermark.
                var param = new FMExchangePost();
                param.tableName = "weldetofoodcategory";
                param.lastId = exchange.foodCategoryId;
                param.lastTime = exchange.foodCategoryTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // The code is copied before the payload is parsed, so a refused reply still leaves
                // its code on the exchange.
                exchange.code = dynObj.code;
                // A missing or non-array payload fails either here or at the Count below, and the
                // catch returns -1.
                var list = JsonConvert.DeserializeObject<List<weldetofoodcategory>>(dynObj.data.ObjToString());
                if (list .Count>0)
                {
                    // Rows are written before the watermark moves. If the write throws, the old
                    // watermark stays and the same rows are requested next time.
                    var sc = new weldetofoodcategoryServices().InsertOrUpdate(list);
                    // The new watermark is the highest id and the latest modifyTime in this batch.
                    // For ids 12, 15 and 14 lastId is 15; the id and the time need not come from
                    // the same row.
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBigInt(list.Max(p => p.modifyTime));
                    exchange.foodCategoryId = lastId;
                    exchange.foodCategoryTime = lastTime;
                    // A new weldetoexchange carrying only storeId and the two category fields is
                    // passed to UpdateAsync. The in-memory exchange was updated just above, so
                    // later steps in the same run see the new values.
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodCategoryId = lastId, foodCategoryTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls changed foods for the store, following the category pattern. It adds a
        /// corporate-food watermark taken from rows that belong to the corporation's store. On
        /// exception it writes the exception text into msg, sets exchange.status false and returns
        /// -1.
        /// </summary>
        public int GetFoodList(weldetostore store, sysuser user, weldetoexchange exchange,ref string msg)
        {
            try
            {
                // Same skip rule as the category pull, using the food counters and
                // exchange.foodTime. Because foodTime advances here, the pack, spec, feed, task
                // and detail-group pulls that reuse this test are affected by its result within
                // the same run.
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food 
                    &&exchange.foodTime>=exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofood";
                param.lastId = exchange.foodId;
                param.lastTime = exchange.foodTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                // The corporate-food watermark is sent only when the store has a corporation
                // (corpId above 0); otherwise the field keeps its default.
                if (store.corpId > 0) param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofood>>(dynObj.data.ObjToString());
                if (list.Count >0)
                {
                    var sc = new weldetofoodServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));

                    exchange.foodId = lastId;
                    exchange.foodTime = lastTime;
                    long corpSpecTime = 0;
                    long corpSpecId = 0;
                    // Rows whose storeId equals store.corpId are treated as corporate rows, and
                    // the latest modifyTime among them becomes corpSpecTime. If no row matches,
                    // corpSpecTime stays 0.
                    if (list.Exists(p=>p.storeId== store.corpId))
                    {
                        corpSpecTime = CommFunc.ConvertToBtInt(list.Where(p => p.storeId == store.corpId).Max(p => p.modifyTime));
                        corpSpecId = list.Where(p => p.storeId == store.corpId).Max(p => p.id);

                    }
                    // corpFoodTime is written only to the stored record: the new corporate time
                    // when one was found, otherwise the exchange's current value. In memory,
                    // foodId and foodTime are updated but exchange.corpFoodTime is not.
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store .id, foodId = lastId, foodTime = lastTime,
                    corpFoodTime= corpSpecTime>0?corpSpecTime: exchange.corpFoodTime });
                }
                return list.Count;
            }
            catch (Exception ex)
            {
                // Of the pulls here, only this one reports its exception text through msg.
                msg = ex.Message;
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls changed food packs. It is gated by the food counters and exchange.foodTime, not by
        /// a pack counter, so packs are fetched whenever foods would be. On exception it returns -1
        /// without touching exchange.status.
        /// </summary>
        public int GetFoodPack(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food 
                    && exchange.foodTime >= exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodpack";
                param.lastId = exchange.foodPackId;
                param.lastTime = exchange.foodPackTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodpack>>(dynObj.data.ObjToString());
                if (list != null && list.Count>0)
                {
                    var sc = new weldetofoodpackServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodPackId = lastId;
                    exchange.foodPackTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodPackId = lastId, foodPackTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls food pack details, gated by the food counters like the pack pull, with the same
        /// watermark steps. Failures return -1 and leave exchange.status alone.
        /// </summary>
        public int GetFoodPackDetail(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food 
                    && exchange.foodTime >= exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodpackdetail";
                param.lastId = exchange.foodPackDetailId;
                param.lastTime = exchange.foodPackDetailTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodpackdetail>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofoodpackdetailServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodPackDetailId = lastId;
                    exchange.foodPackDetailTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodPackDetailId = lastId, foodPackDetailTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls rows of weldetofooddetailtask under the food gate. Watermark handling and the
        /// failure result match the pack pull.
        /// </summary>
        public int GetFoodDetailTask(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food
                    && exchange.foodTime >= exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofooddetailtask";
                param.lastId = exchange.foodDetailTaskId;
                param.lastTime = exchange.foodDetailTaskTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofooddetailtask>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofooddetailtaskServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodDetailTaskId = lastId;
                    exchange.foodDetailTaskTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDetailTaskId = lastId, foodDetailTaskTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls task categories. The gate uses the taskType counters, plus foodTaskCategoryTime
        /// against corpTimeStampRmo.taskType. Failures return -1 without changing exchange.status.
        /// </summary>
        public int GetFoodTaskCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.taskType >= exchange.timeStampRmo.taskType 
                    && exchange.foodTaskCategoryTime >= exchange.corpTimeStampRmo.taskType
                    && exchange.timeStampPos.taskType != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodtaskcategory";
                param.lastId = exchange.foodTaskCategoryId;
                param.lastTime = exchange.foodTaskCategoryTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodtaskcategory>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofoodtaskcategoryServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodTaskCategoryId = lastId;
                    exchange.foodTaskCategoryTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodTaskCategoryId = lastId, foodTaskCategoryTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls food tasks. The gate uses the task counters, plus foodTaskTime against the
        /// corporate task counter. Watermark steps and the failure result match the other pulls.
        /// </summary>
        public int GetFoodTask(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.task >= exchange.timeStampRmo.task 
                    && exchange.foodTaskTime >= exchange.corpTimeStampRmo.task
                    && exchange.timeStampPos.task != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodtask";
                param.lastId = exchange.foodTaskId;
                param.lastTime = exchange.foodTaskTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodtask>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofoodtaskServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodTaskId = lastId;
                    exchange.foodTaskTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodTaskId = lastId, foodTaskTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls rows of weldetofooddetailfeed under the food gate, with the usual watermark steps.
        /// Failures return -1 and leave status untouched.
        /// </summary>
        public int GetFoodDetailFeed(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food 
                    && exchange.foodTime >= exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofooddetailfeed";
                param.lastId = exchange.foodDetailFeedId;
                param.lastTime = exchange.foodDetailFeedTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofooddetailfeed>>(dynObj.data.ObjToString());
                if (list!=null && list.Count>0)
                {
                    var sc = new weldetofooddetailfeedServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodDetailFeedId = lastId;
                    exchange.foodDetailFeedTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDetailFeedId = lastId, foodDetailFeedTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls feed categories. The gate uses the feedType counters, plus foodFeedCategoryTime
        /// against the corporate feedType counter.
        /// </summary>
        public int GetFeedCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.feedType >= exchange.timeStampRmo.feedType 
                    && exchange.foodFeedCategoryTime >= exchange.corpTimeStampRmo.feedType
                    && exchange.timeStampPos.feedType != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodfeedcategory";
                param.lastId = exchange.foodFeedCategoryId;
                param.lastTime = exchange.foodFeedCategoryTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodfeedcategory>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofoodfeedcategoryServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodFeedCategoryId = lastId;
                    exchange.foodFeedCategoryTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodFeedCategoryId = lastId, foodFeedCategoryTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls food feeds. The gate uses the feed counters, plus foodFeedTime against the
        /// corporate feed counter.
        /// </summary>
        public int GetFoodFeed(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.feed >= exchange.timeStampRmo.feed 
                    && exchange.foodFeedTime >= exchange.corpTimeStampRmo.feed
                    && exchange.timeStampPos.feed != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodfeed";
                param.lastId = exchange.foodFeedId;
                param.lastTime = exchange.foodFeedTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodfeed>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofoodfeedServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodFeedId = lastId;
                    exchange.foodFeedTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodFeedId = lastId, foodFeedTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pulls food specs under the food gate and, after the spec watermark is saved, also writes
        /// the grade prices nested in each spec. If the grade-price step fails, the method returns
        /// -1 even though the specs and their watermark are already stored.
        /// </summary>
        public int GetFoodSpec(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food 
                    && exchange.foodTime >= exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodspec";
                param.lastId = exchange.foodSpecId;
                param.lastTime = exchange.foodSpecTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodspec>>(dynObj.data.ObjToString());
                if (list != null && list.Count > 0)
                {
                    var sc = new weldetofoodspecServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodSpecId = lastId;
                    exchange.foodSpecTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodSpecId = lastId, foodSpecTime = lastTime });
                    // Grade prices from every spec in the batch are flattened into one list and
                    // written through Change<weldetofoodgradeprice>(). If no spec carries prices,
                    // nothing is written.
                    List<weldetofoodgradeprice> gradePriceList = new List<weldetofoodgradeprice>();
                    list.ForEach(p => gradePriceList.AddRange(p.gradePriceList));
                    if (gradePriceList.Count>0)
                        Change<weldetofoodgradeprice>().InsertOrUpdate(gradePriceList);
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Pulls desk categories. Unlike the food-gated pulls, the skip test has no corporate
        /// condition and no lastCorpFoodTime is sent. For example, timeStampPos.deskType 4 against
        /// timeStampRmo.deskType 6 fetches, while 6 against 6 skips.
        /// </summary>
        public int GetDeskCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.deskType >= exchange.timeStampRmo.deskType 
                    && exchange.timeStampPos.deskType != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofooddeskcategory";
                param.lastId = exchange.foodDeskCategoryId;
                param.lastTime = exchange.foodDeskCategoryTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofooddeskcategory>>(dynObj.data.ObjToString());
                if(list.Count >0 )
                {
                    var sc = new weldetofooddeskcategoryServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodDeskCategoryId = lastId;
                    exchange.foodDeskCategoryTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDeskCategoryId = lastId, foodDeskCategoryTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls desks. It is skipped when the local desk counter is non-zero and not behind the
        /// remote one: 6 against 6 skips, 5 against 6 fetches. Failures set exchange.status false
        /// and return -1.
        /// </summary>
        public int GetDeskList(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.desk>= exchange.timeStampRmo.desk
                    && exchange.timeStampPos.desk != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofooddesk";
                param.lastId = exchange.foodDeskId;
                param.lastTime = exchange.foodDeskTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofooddesk>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetofooddeskServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodDeskId = lastId;
                    exchange.foodDeskTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDeskId = lastId, foodDeskTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls members using the plain counter gate; DoImportCreateUser also calls it right after
        /// an import. Failures set exchange.status false and return -1.
        /// </summary>
        public int GetUserList(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.user >= exchange.timeStampRmo.user 
                    && exchange.timeStampPos.user != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetouser";
                param.lastId = exchange.userId;
                param.lastTime = exchange.userTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetouser>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetouserServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.userId = lastId;
                    exchange.userTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userId = lastId, userTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls member categories, with the same gate, watermark steps and failure handling as the
        /// member pull.
        /// </summary>
        public int GetUserCategory(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.userType >= exchange .timeStampRmo.userType 
                    &&exchange.timeStampPos.userType != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetousercategory";
                param.lastId = exchange.userCategoryId;
                param.lastTime = exchange.userCategoryTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetousercategory>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetousercategoryServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt( list.Max(p => p.modifyTime));
                    exchange.userCategoryId = lastId;
                    exchange.userCategoryTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userCategoryId = lastId, userCategoryTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls deposit rules, gated by the deptRules counters, with the usual watermark steps and
        /// failure handling.
        /// </summary>
        public int GetUserDepositrules(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.deptRules >= exchange.timeStampRmo.deptRules 
                    && exchange.timeStampPos.deptRules != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetouserdepositrules";
                param.lastId = exchange.userDepositrulesId;
                param.lastTime = exchange.userDepositrulesTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetouserdepositrules>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetouserdepositrulesServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.userDepositrulesId = lastId;
                    exchange.userDepositrulesTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userDepositrulesId = lastId, userDepositrulesTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls member grades, with the counter gate and the usual watermark steps.
        /// </summary>
        public int GetUserGrade(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.userGrade >= exchange.timeStampRmo.userGrade 
                    && exchange.timeStampPos.userGrade != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetousergrade";
                param.lastId = exchange.userGradeId;
                param.lastTime = exchange.userGradeTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetousergrade>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetousergradeServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.userGradeId = lastId;
                    exchange.userGradeTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, userGradeId = lastId, userGradeTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls food tags, with the counter gate and the usual watermark steps.
        /// </summary>
        public int GetFoodTag(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.foodTag >= exchange.timeStampRmo.foodTag 
                    && exchange.timeStampPos.foodTag != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodtag";
                param.lastId = exchange.foodTagId;
                param.lastTime = exchange.foodTagTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodtag>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetofoodtagServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodTagId = lastId;
                    exchange.foodTagTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodTagId = lastId, foodTagTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Fetches a store's remote change counters from a caller-supplied URL, without a token. It
        /// stores the raw JSON in exchange.content and its parsed form in exchange.timeStampRmo. An
        /// empty reply leaves content as it was and sets a fresh PosExchangeModel. False means an
        /// exception occurred, and exchange may then be partly updated.
        /// </summary>
        public bool GetDataTimestamp(string sWebUrl, int storeId,ref weldetoexchange exchange)
        {
            try
            {
                // The body carries the store id and an empty data string.
                var fd = new FMStorePost() { storeId = storeId, data = "" };
                var sendParam = JsonConvert.SerializeObject(fd);
                string retStr = HttpHelper.httpPost(sWebUrl, sendParam);

                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                string lastTimestamp = string.Empty;
                if (dynObj != null)
                {
                    // The callback's code is not checked; whatever data holds is taken as the
                    // counter JSON. A callback that parses to nothing leaves lastTimestamp empty.
                    lastTimestamp = dynObj.data.ObjToString();
                }
                if (!string.IsNullOrEmpty(lastTimestamp))
                {
                    exchange.content = lastTimestamp;
                    exchange.timeStampRmo = JsonConvert.DeserializeObject<PosExchangeModel>(lastTimestamp);
                }
                else
                {
                    exchange.timeStampRmo = new PosExchangeModel();
                }
                return true;

            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// Pulls orders from the weldetofoodordermaster table and hands the whole reply, an
        /// OrderReqModel, to CreateFoodOrder. It returns the number of master rows; 0 when skipped
        /// or when data is null; and -1 on exception, with exchange.status set false.
        /// </summary>
        public int GetFoodOrder(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.order >= exchange.timeStampRmo.order 
                    && exchange.timeStampPos.order != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodordermaster";
                param.lastId = exchange.foodOrderId;
                param.lastTime = exchange.foodOrderTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;

                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.data != null)
                {
                    var mOrder = JsonConvert.DeserializeObject<OrderReqModel>(dynObj.data.ObjToString());
                    var masterService = new weldetofoodordermasterServices();
                    // Orders are written before the watermark moves. If CreateFoodOrder throws,
                    // the old watermark stays and the same orders are requested again.
                    masterService.CreateFoodOrder(mOrder);
                    // The order watermark uses orderId as lastId, and the time is converted with
                    // CommFunc.ConvertToBigInt, as in the food category pull.
                    var lastId = mOrder.orderMasterList.Max(p => p.orderId);
                    var lastTime = CommFunc.ConvertToBigInt(mOrder.orderMasterList.Max(p => p.modifyTime));
                    exchange.foodOrderId = lastId;
                    exchange.foodOrderTime = lastTime;
                    var sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodOrderId = lastId, foodOrderTime=lastTime });
                    return mOrder.orderMasterList.Count;
                }
                return 0;
            }
            catch( Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls roles from sysrole and stores only their POS part: each role with a non-empty
        /// rolePos JSON is parsed into a sysrolepos row. It returns the number of such rows; 0 when
        /// skipped or when no role carries rolePos; and -1 on exception, with status set false.
        /// </summary>
        public int GetRole(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.role >= exchange.timeStampRmo.role 
                    && exchange.timeStampPos.role != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "sysrole";
                param.lastId = exchange.roleId;
                param.lastTime = exchange.roleTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;

                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<sysrole>>(dynObj.data.ObjToString());
                //list主表的ID就是pos里的ID，是主键
                if(list .Count>0)
                {
                    List<sysrolepos> POSList = new List<sysrolepos>();
                    foreach(var m in list)
                    {
                        if(!string.IsNullOrEmpty(m.rolePos))
                        {
                            var sm = JsonConvert.DeserializeObject<sysrolepos>(m.rolePos);
                            // Any id inside the rolePos JSON is overwritten with the role's own
                            // id.
                            sm.id = m.id;
                            POSList.Add(sm);
                        }
                    }
                    // If no role in the batch has rolePos, the method returns before saving
                    // anything. The role watermark then stays put, and the same roles are
                    // requested next time.
                    if (POSList == null || POSList.Count == 0) return 0;
                    var sc = new sysroleposServices().InsertOrUpdate(POSList);
                    var lastId = POSList.Max(p => p.id);
                    // lastId comes only from roles that had rolePos, but lastTime comes from the
                    // whole batch, so a role without rolePos can set the time watermark.
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.roleId = lastId;
                    exchange.roleTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, roleId = lastId, roleTime = lastTime });
                    return POSList.Count;
                }
                return 0;
            }
            catch(Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls desk fees with the counter gate. A null or empty batch returns 0 before anything
        /// is written; otherwise the usual upsert and watermark steps follow.
        /// </summary>
        public int GetDeskFee(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.fee >= exchange.timeStampRmo.fee 
                    && exchange.timeStampPos.fee != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofooddeskfee";
                param.lastId = exchange.foodDeskFeeId;
                param.lastTime = exchange.foodDeskFeeTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofooddeskfee>>(dynObj.data.ObjToString());
                if (list == null || list.Count == 0) return 0;
                var sc = new weldetofooddeskfeeServices().InsertOrUpdate(list);
                var lastId = list.Max(p => p.id);
                var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                exchange.foodDeskFeeId = lastId;
                exchange.foodDeskFeeTime = lastTime;
                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDeskFeeId = lastId, foodDeskFeeTime = lastTime });
                return list.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }

        }

        /// <summary>
        /// Reads the screen settings as a single dynamic object, not a list. It copies orderSetType
        /// onto the first local system setup row with a positive id and stores the object's id and
        /// modifyTime as the screen watermark. It returns 1 when an object arrived, 0 when skipped
        /// or null, and -1 on exception.
        /// </summary>
        public int GetScreen(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.screen >= exchange.timeStampRmo.screen 
                    && exchange.timeStampPos.screen != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetoscreen";
                param.lastId = exchange.screenId;
                param.lastTime = exchange.screenTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                // Because the payload is parsed as dynamic, orderSetType, id and modifyTime are
                // resolved at run time from whatever object arrived.
                dynamic list = JsonConvert.DeserializeObject<dynamic>(dynObj.data.ObjToString());
                if (list == null) return 0;
                //修改一下，将CORPPOS中维护的orderSetType重置为最新的
                var storeService = new weldetosystemsetupService();
                var sys = storeService.GetFirst(p => p.id > 0);
                sys.orderSetType = Convert.ToInt32(list.orderSetType);
                storeService.UpdateAsync(sys);
                int id = Convert.ToInt32(list.id);
                // modifyTime goes through Convert.ToInt32 before CommFunc.ConvertToBtInt. A value
                // beyond the int range throws OverflowException, and the method returns -1.
                long modifyTime = CommFunc.ConvertToBtInt(Convert.ToInt32(list.modifyTime));
                var sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange()
                {
                    storeId = store.id,
                    screenId = id,
                    screenTime = modifyTime
                });
                // Only the stored record receives screenId and screenTime; the in-memory exchange
                // keeps its old values.
                return 1;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }

           
        }
        /// <summary>
        /// Pulls discount rules. When the store has a corporation, it first fetches the
        /// corporation's counters from the core hub into a separate exchange object. It returns the
        /// row count, 0, or -1 with status set false.
        /// </summary>
        public int GetDiscountrules(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                // rmoTimestamp is a separate, empty exchange; GetDataTimestamp fills its content
                // and timeStampRmo, not those of exchange.
                weldetoexchange rmoTimestamp = new weldetoexchange();
                rmoTimestamp.timeStampRmo = new PosExchangeModel();
                if (store.corpId>0)
                {
                    // The URL suffix is a colon, the channel number and a fixed path, and channel
                    // 0 leaves the number out. Channel 8080 gives corehubUrl followed by
                    // ":8080/Interface/GetDataTimestamp"; channel 0 gives corehubUrl followed by
                    // ":/Interface/GetDataTimestamp".
                    var timeStampUrl = string.Format(":{0}/Interface/GetDataTimestamp", user.channel == 0 ? "" : user.channel.ToString());
                    var timestampUrl = user.corehubUrl + timeStampUrl;
                    GetDataTimestamp(timestampUrl, store.corpId, ref rmoTimestamp);
                }
                // This skip test compares the saved watermark time discountRulesTime, not
                // timeStampPos, against both the remote and the corporate counters, while still
                // requiring a non-zero local counter.
                if (exchange.discountRulesTime>= exchange.timeStampRmo.discountRules
                    &&exchange.discountRulesTime>= exchange.corpTimeStampRmo.discountRules 
                    && exchange.timeStampPos.discountRules != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetodiscountrules";
                param.lastId = exchange.discountRulesId;
                param.lastTime = exchange.discountRulesTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetodiscountrules>>(dynObj.data.ObjToString());
                if (list == null || list.Count == 0) return 0;
                var sc = new weldetodiscountrulesServices().InsertOrUpdate(list);
                var lastId = list.Max(p => p.id);
                var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                // Only the stored record moves; the in-memory discountRulesId and
                // discountRulesTime keep their old values.
                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, discountRulesId = lastId, discountRulesTime = lastTime });
                return list.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls departments. After the upsert the watermark is written only to the stored exchange
        /// record, so later steps in the same run still see the old departmentId and
        /// departmentTime.
        /// </summary>
        public int GetDepartment(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.department >= exchange.timeStampRmo.department 
                    && exchange.timeStampPos.department != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetodepartment";
                param.lastId = exchange.departmentId;
                param.lastTime = exchange.departmentTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetodepartment>>(dynObj.data.ObjToString());
                if (list == null || list.Count == 0) return 0;
                var sc = new weldetodepartmentService().InsertOrUpdate(list);
                var lastId = list.Max(p => p.id);
                var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, departmentId = lastId, departmentTime = lastTime });
                return list.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls the single integral-rules record. The request sends lastTime but no lastId, and
        /// the reply is one object, not a list. It returns 1 when a record arrived.
        /// </summary>
        public int GetUserIntegralRules(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.userIntegralRules >= exchange.timeStampRmo.userIntegralRules 
                    && exchange.timeStampPos.userIntegralRules != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetouserintegralrules";
                param.lastTime = exchange.userIntegralRulesTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var model = JsonConvert.DeserializeObject<weldetouserintegralrules>(dynObj.data.ObjToString());
                if (model == null) return 0;
                bool sc = new weldetouserintegralrulesServices().InsertOrUpdate(model);
                // The record's modifyTime is used as the watermark directly, with null becoming 0
                // and no CommFunc conversion, unlike the list pulls.
                long lastTime = model.modifyTime??0;
                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() 
                { storeId = store.id, userIntegralRulesTime = lastTime });
                return 1;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls rows of sysuser into the local table with the counter gate. The watermark is saved
        /// to the stored record only.
        /// </summary>
        public int GetSysUser(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.sysUser >= exchange.timeStampRmo.sysUser 
                    && exchange.timeStampPos.sysUser != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "sysuser";
                param.lastId = exchange.sysUserId;
                param.lastTime = exchange.sysUserTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<sysuser>>(dynObj.data.ObjToString());
                if (list == null || list.Count == 0) return 0;
                var sc = new sysuserServices().InsertOrUpdate(list);
                var lastId = list.Max(p => p.id);
                var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, sysUserId = lastId, sysUserTime = lastTime });
                return list.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Pulls rows of weldetofooddetailgroup under the food gate, sending lastCorpFoodTime. A
        /// null or empty batch returns 0, and the watermark goes to the stored record only.
        /// </summary>
        public int GetFoodDetailGroup(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.food >= exchange.timeStampRmo.food 
                    && exchange.foodTime >= exchange.corpTimeStampRmo.food
                    && exchange.timeStampPos.food != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofooddetailgroup";
                param.lastId = exchange.foodDetailGroupId;
                param.lastTime = exchange.foodDetailGroupTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofooddetailgroup>>(dynObj.data.ObjToString());
                if (list == null || list.Count == 0) return 0;
                var sc = new weldetofooddetailgroupServices().InsertOrUpdate(list);
                var lastId = list.Max(p => p.id);
                var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodDetailGroupId = lastId, foodDetailGroupTime = lastTime });
                return list.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }
        /// <summary>
        /// Requests the weldetofoodgroup table but parses the reply as weldetofoodgroupdetail rows.
        /// It replaces the details of every group present in the batch. The skip test uses the
        /// foodGroup counters without a corporate condition.
        /// </summary>
        public int GetFoodGroup(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.foodGroup >= exchange.timeStampRmo.foodGroup 
                    && exchange.timeStampPos.foodGroup != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodgroup";
                param.lastId = exchange.foodGroupId;
                param.lastTime = exchange.foodGroupTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                param.lastCorpFoodTime = exchange.corpFoodTime;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var groupDetailList = JsonConvert.DeserializeObject<List<weldetofoodgroupdetail>>(dynObj.data.ObjToString());
                if (groupDetailList == null || groupDetailList.Count == 0) return 0;
                
                // Every local detail whose groupId appears in the batch is deleted before the
                // upsert, so details removed on the server disappear locally, while groups absent
                // from the batch keep their rows. Example: a batch for groups 4 and 9 clears all
                // local details of 4 and 9, then writes the received ones.
                Change<weldetofoodgroupdetail>().Delete(p => groupDetailList.Select(g => g.groupId).Contains(p.groupId));
                var sc = Change<weldetofoodgroupdetail>().InsertOrUpdate(groupDetailList);
                // The group watermark id is the highest groupId in the batch, not a detail row id.
                var lastId = groupDetailList.Max(p => p.groupId);
                var lastTime = CommFunc.ConvertToBtInt(groupDetailList.Max(p => p.modifyTime));

                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id,
                    foodGroupId = lastId, foodGroupTime = lastTime });
                return groupDetailList.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls store organization rows through Change&lt;weldetostoreorganization&gt;();
        /// QueryShareMemberList reads this local table. The watermark goes to the stored record
        /// only.
        /// </summary>
        public int GetStoreOrganization(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.organization >= exchange.timeStampRmo.organization
                    && exchange.timeStampPos.organization != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetostoreorganization";
                param.lastId = exchange.organizationId;
                param.lastTime = exchange.organizationTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetostoreorganization>>(dynObj.data.ObjToString());
                if (list == null || list.Count == 0) return 0;
                var sc = Change<weldetostoreorganization>().InsertOrUpdate(list);
                var lastId = list.Max(p => p.id);
                var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));

                sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange()
                {
                    storeId = store.id,
                    organizationId = lastId,
                    organizationTime = lastTime
                });
                return list.Count;
            }
            catch (Exception ex)
            {
                exchange.status = false;
                return -1;
            }
        }

        /// <summary>
        /// Pulls sold-out rows with the counter gate and the usual upsert and watermark steps. An
        /// exception returns -1 without changing exchange.status.
        /// </summary>
        public int GetFoodSoldout(weldetostore store, sysuser user, weldetoexchange exchange)
        {
            try
            {
                if (exchange.timeStampPos.foodSoldout >= exchange.timeStampRmo.foodSoldout 
                    && exchange.timeStampPos.foodSoldout != 0)
                {
                    return 0;
                }
                var param = new FMExchangePost();
                param.tableName = "weldetofoodsoldout";
                param.lastId = exchange.foodSoldoutId;
                param.lastTime = exchange.foodSoldoutTime;
                param.storeId = user.storeId;
                param.corpId = user.corpId;
                param.splitId = store.splitId;
                string sendParam = JsonConvert.SerializeObject(param);
                string retStr = HttpHelper.httpPost(foodUrl, sendParam, user.ccessToken);
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                var list = JsonConvert.DeserializeObject<List<weldetofoodsoldout>>(dynObj.data.ObjToString());
                if (list.Count > 0)
                {
                    var sc = new weldetofoodsoldoutServices().InsertOrUpdate(list);
                    var lastId = list.Max(p => p.id);
                    var lastTime = CommFunc.ConvertToBtInt(list.Max(p => p.modifyTime));
                    exchange.foodSoldoutId = lastId;
                    exchange.foodSoldoutTime = lastTime;
                    sc = new weldetoexchangeServices().UpdateAsync(new weldetoexchange() { storeId = store.id, foodSoldoutId = lastId, foodSoldoutTime = lastTime });
                }
                return list.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Pays an order from a member's stored balance. A local weldetouserbalance row is inserted
        /// unpaid, then the consume is posted remotely. Only after the server accepts are the
        /// member's balances updated locally, the row marked paid, and its id written to
        /// orderpayment.paymentCode. A null member, a failed insert or a refused consume returns
        /// false with msg explaining.
        /// </summary>
        public bool SetPaymentMember(weldetofoodorderpayment orderpayment, weldetouser member, sysuser sysUser, ref string msg)
        {
            if (member == null)
            {
                msg = "没有选择会员卡，不能用余额支付。";
                return false;
            }
            weldetouserbalance userbalance = new weldetouserbalance();
            // The row id comes from CommFunc.GetCorpNextId over the store id and a fresh Yitter
            // id; orderId is a separate Yitter id.
            userbalance.id = CommFunc.GetCorpNextId(sysUser.storeId, YitIdHelper.NextId());
            userbalance.orderId = YitIdHelper.NextId().ToString();//必须使用string，否则page端无法处理雪花ID问题
            userbalance.userId = member.id;
            userbalance.type = 1;
            userbalance.storeId = sysUser.storeId;
            // money carries the order's payAmount. The gift, balance and quantity fields start at
            // 0, and status and payStatus stay 0 until the server accepts.
            userbalance.money = orderpayment.payAmount;
            userbalance.giftAmount = 0;
            userbalance.balance = 0;
            userbalance.giftBalance = 0;
            userbalance.sourceId = 0;
            userbalance.memo = "";
            userbalance.createTime = DateTime.Now;
            userbalance.corpId = sysUser.corpId;
            userbalance.cardItemId = 0;
            userbalance.quantity = 0;
            userbalance.balanceQuantity = 0;
            userbalance.sysUserId = sysUser.id;
            userbalance.paymentId = orderpayment.paymentId;
            userbalance.paymentCode = "";
            userbalance.payStatus = 0;
            userbalance.status = 0;
            // This message stays only if the local insert fails; after that, DoConsume overwrites
            // msg.
            msg = "消费数据保存失败。";
            // If the remote consume is refused, the inserted row remains with payStatus and status
            // 0.
            if (new weldetouserbalanceServices().InsertAsync(userbalance))
            {
                if (DoConsume(ref userbalance, ref msg, sysUser.ccessToken))
                {
                    // After DoConsume, userbalance is the server's copy. The member's balance and
                    // giftBalance therefore come from the server, and the later update and
                    // paymentCode use that copy's id.
                    member.balance = userbalance.balance;
                    member.giftBalance = userbalance.giftBalance;
                    new weldetouserServices().UpdateAsync(member);
                    userbalance.payStatus = 1;
                    userbalance.status = 1;
                    userbalance.paymentTime = DateTime.Now;
                    new weldetouserbalanceServices().UpdateAsync(userbalance);
                    orderpayment.paymentCode = userbalance.id.ToString();
                    return true;
                }
            }
            return false;
        }

        #region (Post)Api/Goods
        /// <summary>
        /// Reads goods categories with a form-encoded POST carrying an empty name field. It returns
        /// the list parsed directly from data, or null on refusal or any exception.
        /// </summary>
        public async Task<List<WeldeToGoodsCategory>> GetGoodCategoryList(string token)
        {
            try
            {
                string sWebUrl = sUrl + "/Api/WeldeToGoodsCategory/GetPageList";
                FormUrlEncodedContent formContent = new FormUrlEncodedContent(new[]
                        {
                            new KeyValuePair<string, string>("name", "")
                        });
                string retStr = await HttpHelper.httpPostFormData(sWebUrl, formContent, token);
                List<WeldeToGoodsCategory> clist = new List<WeldeToGoodsCategory>();
                AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                if (dynObj.code == 0)
                {
                    clist = JsonConvert.DeserializeObject<List<WeldeToGoodsCategory>>(dynObj.data.ToString());
                    return clist;
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        #endregion
        /// <summary>
        /// Routes an order confirmation by type: 3 goes to ConfirmElemeOrder, while 2 and any other
        /// value go to ConfirmMtOrder. msg is passed along, but neither target writes it.
        /// </summary>
        public AdminUiCallBack ConfirmWaimaiOrder(int type, weldetostore store, long orderId, ref string msg)
        {
            switch (type)
            {
                case 2:
                    return ConfirmMtOrder(store, orderId, ref msg);
                case 3:
                    return ConfirmElemeOrder(store, orderId, ref msg);
            }
            return ConfirmMtOrder(store, orderId, ref msg);
        }

        /// <summary>
        /// Posts storeId, orderId and splitId to an order-confirm endpoint without a token and
        /// returns the server's callback. On exception the callback has code 1 and no message.
        /// </summary>
        public AdminUiCallBack ConfirmMtOrder(weldetostore store, long orderId, ref string msg)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                string url = sUrl + "/api/Meituan/ConfirmOrder";
                string sendParam = JsonConvert.SerializeObject(new { storeId = store.id, orderId, splitId = store.splitId });
                string retStr =  HttpHelper.httpPost(url, sendParam);
                rm = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                return rm;
            }
            catch (Exception ex)
            {
                rm.code = 1;
                return rm;
            }
        }

        /// <summary>
        /// Sends the same body as ConfirmMtOrder to another confirm endpoint. On exception the
        /// returned callback carries code 1 and the exception message.
        /// </summary>
        public AdminUiCallBack ConfirmElemeOrder(weldetostore store, long orderId, ref string msg)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                string url = sUrl + "/api/eleme/confirmOrderLite";
                string sendParam = JsonConvert.SerializeObject(new { storeId = store.id, orderId, splitId = store.splitId });
                string retStr = HttpHelper.httpPost(url, sendParam);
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
        /// Looks up members by phone number across the group organizations held locally (orgType 1,
        /// not deleted), which GetStoreOrganization fills. With no such organization, no request is
        /// made. The result is an empty list when nothing is found, on refusal or on exception.
        /// </summary>
        public List<weldetouser> QueryShareMemberList(string token, string sNumber)
        {
            List<weldetouser> rm = new List<weldetouser>();
            try
            {

                //查找所属的门店ID
                var pg = Change<weldetostoreorganization>().AsQueryable().Where(p => p.orgType == 1 && p.isDelete == false).ToList();
                if (pg.Count > 0)
                {
                    string url = sUrl + "/Api/weldetouser/QueryShareMemberList";
                    Hashtable ht = new Hashtable();
                    // groupIds is serialised to a JSON string before the outer object is
                    // serialised, so it travels as text: numeric ids 3 and 9 arrive as the string
                    // "[3,9]" inside the body.
                    string sendParam = JsonConvert.SerializeObject(new { phone = sNumber, groupIds = JsonConvert.SerializeObject(pg.Select(p => p.organizationId)) });
                    string retStr = HttpHelper.httpPost(url, sendParam, token);
                    AdminUiCallBack dynObj = JsonConvert.DeserializeObject<AdminUiCallBack>(retStr);
                    if (dynObj.code == 0)
                    {
                        rm = JsonConvert.DeserializeObject<List<weldetouser>>(dynObj.data.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return rm;

        }

        /// <summary>
        /// Rejects a refund with a reason, sending store, order, split and sourceType without a
        /// token. An exception becomes a callback with code 1 and the exception message.
        /// </summary>
        public AdminUiCallBack DisagreeRefundLite(int sourceType, weldetostore store, long orderId, string reason)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                string url = sUrl + "/api/waimai/DisagreeRefundLite";
                string sendParam = JsonConvert.SerializeObject(new { storeId = store.id, orderId, splitId = store.splitId, sourceType, reason });
                string retStr = HttpHelper.httpPost(url, sendParam);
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
        /// Accepts a refund with the same body minus the reason, and the same exception handling.
        /// </summary>
        public AdminUiCallBack AgreeRefundLite(int sourceType, weldetostore store, long orderId)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                string url = sUrl + "/api/waimai/AgreeRefundLite";
                string sendParam = JsonConvert.SerializeObject(new { storeId = store.id, orderId, splitId = store.splitId, sourceType });
                string retStr = HttpHelper.httpPost(url, sendParam);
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
        /// Posts a list of sold-out rows with the token and returns the server's callback
        /// unchanged; an exception becomes code 1 with its message.
        /// </summary>
        public AdminUiCallBack SetFoodSoldOut(List<weldetofoodsoldout> entity, string token)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                string url = sUrl + "/api/weldetofoodsoldout/SetFoodSoldOut";
                string sendParam = JsonConvert.SerializeObject(entity);
                string retStr = HttpHelper.httpPost(url, sendParam, token);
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

        public AdminUiCallBack FoodSoldOutClean(string token)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                string url = sUrl + "/api/weldetofoodsoldout/FoodSoldOutClean";
                // The clear request sends an empty body; the token alone scopes it.
                var retStr = HttpHelper.httpPost(url, "", token);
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
        /// Restores sold-out items of the given soldOutType for the store and split, with the same
        /// return and exception handling as the other sold-out calls.
        /// </summary>
        public AdminUiCallBack RecoverySoldout(int soldOutType,weldetostore store,string token)
        {
            AdminUiCallBack rm = new AdminUiCallBack();
            try
            {
                var sendParam = JsonConvert.SerializeObject(new { storeId = store.id, soldOutType, splitId = store.splitId });
                string url = sUrl + "/api/weldetofoodsoldout/SoldOutRecovery";
                var retStr = HttpHelper.httpPost(url,sendParam , token);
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
