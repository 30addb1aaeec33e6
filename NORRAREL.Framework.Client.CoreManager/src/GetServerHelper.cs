/*
 * Wraps short HTTP calls from the client to configured back-end services. Each call looks up a
 * base address in ServiceConfigs by key, appends a path and sends JSON built from the signed-in
 * user held by AuthManager. Most methods catch every exception, log it through Logger.Write and
 * return a fallback of false, true or null, so a failure reaches the caller only as that value.
 * ShareStation, HasExam, getStudentState, CheckStation and CheckParams give up after 2000 ms,
 * through NewWebClient or HttpWebRequest.Timeout. NeedWorkRangeDialog and ShowExamDialog resolve
 * the clicked menu through FindParentMenu and call needShowWorkRange or HasExam only for certain
 * menu ids, which depend on the IsDebug setting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Drawing;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// The class keeps no fields of its own, so every method reads ServiceConfigs and AuthManager
    /// at the moment it is called.
    /// </summary>
    public class GetServerHelper
    {
        /// <summary>
        /// Posts the user's StationId to the basic-data service. Returns true only when the reply's
        /// Data map has an exist entry whose lowercased text is "true". Any other reply gives
        /// false, but an exception (a 2000 ms timeout, bad JSON, a missing config entry) is logged
        /// and gives true.
        /// </summary>
        public static bool ShareStation()
        {
            try
            {
                // When the running system is C5, no request is made and the answer is true.
                if (ChooseSystem.C5System == ChooseSystem.SystemName)
                {
                    return true;
                }
                string url = ServiceConfigs.GetServiceElement("c5_basic_mdm_url").ServiceAddress;
                using (NewWebClient wc = new NewWebClient(2000))
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // This endpoint takes the ticket in an accessToken header, while HasExam sends
                    // it in a header named ticket.
                    wc.Headers["accessToken"] = AuthManager.AuthTicket;
                    // UploadString sends a POST whose body is {"stationCode": StationId}. The
                    // StationId value is sent, not StationCode.
                    var result = wc.UploadString(url + "/v1/basicdata/Centralized/findByCode", JsonConvert.SerializeObject(new { stationCode = AuthManager.AuthUserInfo.StationId }));
                    if (!string.IsNullOrEmpty(result))
                    {
                        // Data is read as a string-to-string map. If Data is null, the Keys access
                        // throws, and the catch below turns that into true.
                        var jsonObj = JsonConvert.DeserializeObject<BodyResponse<IDictionary<string, string>>>(result);
                        // A status other than HTTP_STATUS_OK gives false even if the body carries
                        // an exist entry.
                        if (jsonObj.status == BaseConstants.HTTP_STATUS_OK)
                        {
                            if (jsonObj.Data.Keys.Contains("exist"))
                            {
                                // Because of ?. a null exist value fails the comparison and gives
                                // false. Because of ToLower, "TRUE" and "True" both give true.
                                if ("true".Equals(jsonObj.Data["exist"]?.ToLower()))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("查询共享网点异常:" + ex);
                return true;
            }
        }
        /// <summary>
        /// Posts the user's station code and name and user code and name to the exam service.
        /// Returns the boolean parsed from message when status is "0". Every other outcome,
        /// including an exception, returns false.
        /// </summary>
        public static bool HasExam()
        {
            // The elapsed time is logged only on the success path, just before the result is
            // returned.
            Stopwatch timer = new Stopwatch();
            timer.Start();
            try
            {
                string serviceUrl = ServiceConfigs.GetServiceElement("CustomerExamAddress").ServiceAddress + "/v1/Exam/haveExam";
                string ticket = AuthManager.AuthTicket;
                using (var wc = new NewWebClient(2000))
                {
                // The keys are the field names the exam service reads. They are built from
                // AuthUserInfo at call time, so the request reflects the current login.
                var parms = new Dictionary<string, object>()
                {
                    {"createStationCode",AuthManager.AuthUserInfo.StationCode},
                    {"createStationName",AuthManager.AuthUserInfo.StationName},
                    {"code",AuthManager.AuthUserInfo.UserCode},
                    {"name",AuthManager.AuthUserInfo.UserName},
                };
                wc.Encoding = Encoding.UTF8;
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                wc.Headers["ticket"] = ticket;
                var result = wc.UploadString(serviceUrl, JsonConvert.SerializeObject(parms));
                if (!string.IsNullOrEmpty(result))
                {
                    JObject jsonObj = JsonConvert.DeserializeObject<JObject>(result);
                    // The status and message tokens are turned to text and stripped of quotes, so
                    // both a number 0 and a string "0" match. For example,
                    // {"status":0,"message":"true"} returns true. A message that is not a
                    // true/false word makes Convert.ToBoolean throw, and the catch turns that into
                    // false.
                    if (jsonObj["status"].ToString().Trim('"') == "0")
                    {
                        var datainfo = jsonObj["message"].ToString().Trim('"');
                        timer.Stop();
                        NORRAREL.Framework.Core.Logger.Write("调取是否考试耗时时间：" + timer.ElapsedMilliseconds.ToString());
                        return Convert.ToBoolean(datainfo);
                    }
                }
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("判断是否考试出错," + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// WebClient has no per-request timeout setting, so this subclass stores one in
        /// milliseconds and applies it to each request it creates. The parameterless constructor
        /// uses 60000.
        /// </summary>
        private class NewWebClient : WebClient
        {
            private int _timeout;
            /// <summary>
            /// GetWebRequest reads the field for each new request, so a changed Timeout applies
            /// only to requests started afterwards.
            /// </summary>
            public int Timeout
            {
                get
                {
                    return _timeout;
                }
                set
                {
                    _timeout = value;
                }
            }

            public NewWebClient()
            {
                this._timeout = 60000;
            }

            public NewWebClient(int timeout)
            {
                this._timeout = timeout;
            }

            /// <summary>
            /// WebClient calls this for every request. The base request is built first and then
            /// given the stored timeout.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri address)
            {
                var result = base.GetWebRequest(address);
                result.Timeout = this._timeout;
                return result;
            }
        }
        /// <summary>
        /// 获取考试状态
        /// </summary>
        /// <returns></returns>
        public static StudentRespInfo getStudentState()
        {
            // Sends a signed exam-state query for the current user. Returns data only for HTTP 200
            // with code 0 and success true. Any other reply or any exception gives null.
            try
            {
                string Url = ServiceConfigs.GetServiceElement("StudentStateUrl").ServiceAddress;
                // An empty configured address turns the check off, returning null without any
                // request.
                if (string.IsNullOrEmpty(Url))
                {
                    return null;
                }
                StudentStateInfo Sstate = new StudentStateInfo();
                StudentJsonInfo JStu = new StudentJsonInfo();
                JStu.staffCode = AuthManager.AuthUserInfo.UserCode;
                JStu.ainternetEnum = "TORSADEX_PC";
                // The sign is the Md5Helper digest of this serialized JStu text with a fixed
                // suffix appended. The same JStu is serialized again as paramJson inside the body,
                // so changing StudentJsonInfo's fields or their order changes what is signed.
                string sjson = JsonConvert.SerializeObject(JStu);
                Sstate.sign = Md5Helper.GetMD5UTF8ToLower_32(sjson + "<STUDENT_SIGN_SECRET>");
                Sstate.paramJson = JStu;
                // Create gives a different WebRequest type for non-HTTP schemes. The as cast then
                // yields null, and the method skips to the final null.
                var httpWebReq = HttpWebRequest.Create(Url) as HttpWebRequest;

                if (httpWebReq != null)
                {
                    httpWebReq.Timeout = 2000;
                    httpWebReq.Method = "POST";
                    httpWebReq.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                    httpWebReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";
                    httpWebReq.ContentType = "application/json; charset=UTF-8";
                    byte[] Parambuf = Encoding.GetEncoding("UTF-8").GetBytes(JsonConvert.SerializeObject(Sstate));
                    // ContentLength must be set before GetRequestStream and must equal the byte
                    // count, not the character count, because a UTF-8 character can take several
                    // bytes.
                    httpWebReq.ContentLength = Parambuf.Length;
                    using (Stream newStream = httpWebReq.GetRequestStream())
                    {
                        newStream.Write(Parambuf, 0, Parambuf.Length);//POST参数
                    }
                    // GetResponse throws a WebException for error status codes, so those reach the
                    // catch. The StatusCode test only filters other success codes.
                    using (HttpWebResponse webResp = (HttpWebResponse)httpWebReq.GetResponse())
                    {
                        if (webResp.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream respStream = webResp.GetResponseStream())
                            {
                                using (StreamReader reader = new StreamReader(respStream, Encoding.GetEncoding("UTF-8")))
                                {
                                    string str = reader.ReadToEnd();
                                    var resultInfo = JsonConvert.DeserializeObject<StudentResp>(str);
                                    // Both code 0 and success true are required. data is returned
                                    // as it came back and may itself be null.
                                    if (resultInfo.code == 0 && resultInfo.success == true)
                                    {
                                        return resultInfo.data;
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("getBasicDict接口异常:" + ex);
                return null;
            }

        }
        /// <summary>
        /// 校验当前网点为作为大区考核
        /// </summary>
        /// <returns></returns>
        public static bool CheckStation(string userCode)
        {
            // Posts a date-signed lookup for userCode to getUserOrgCode. Returns true only when
            // the reply's Data map holds data whose lowercased text is "true". A non-200 answer, a
            // failed status, a missing key or an exception gives false.
            try
            {
                string Url = ServiceConfigs.GetServiceElement("c5_basic_crm_url").ServiceAddress;
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // data is today's local date in yyyy-MM-dd form. key is the user code. sign is
                // Md5Helper.Base64Md5 of that date string with a fixed suffix, so the signature
                // changes each day.
                dic.Add("data", DateTime.Now.ToString("yyyy-MM-dd"));
                dic.Add("key", userCode);
                dic.Add("sign", Md5Helper.Base64Md5(DateTime.Now.ToString("yyyy-MM-dd") + "<AUTH_SIGN_SALT>"));
                var httpWebReq = HttpWebRequest.Create(Url + "/v1/basicdata/systemParamsInfo/getUserOrgCode") as HttpWebRequest;

                if (httpWebReq != null)
                {
                    httpWebReq.Timeout = 2000;
                    httpWebReq.Method = "POST";
                    httpWebReq.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                    httpWebReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";
                    httpWebReq.ContentType = "application/json; charset=UTF-8";
                    byte[] Parambuf = Encoding.GetEncoding("UTF-8").GetBytes(JsonConvert.SerializeObject(dic));
                    httpWebReq.ContentLength = Parambuf.Length;
                    using (Stream newStream = httpWebReq.GetRequestStream())
                    {
                        newStream.Write(Parambuf, 0, Parambuf.Length);//POST参数
                    }
                    using (HttpWebResponse webResp = (HttpWebResponse)httpWebReq.GetResponse())
                    {
                        if (webResp.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream respStream = webResp.GetResponseStream())
                            {
                                using (StreamReader reader = new StreamReader(respStream, Encoding.GetEncoding("UTF-8")))
                                {
                                    string result = reader.ReadToEnd();
                                    var resultInfo = JsonConvert.DeserializeObject<BodyResponse<IDictionary<string, object>>>(result);
                                    if (resultInfo.status == BaseConstants.HTTP_STATUS_OK)
                                    {
                                        IDictionary<string, object> dt = resultInfo.Data;
                                        if (dt.ContainsKey("data"))
                                        {
                                            // Json.NET stores a JSON boolean here as a bool, whose
                                            // text "True" lowercases to "true". A string "TRUE"
                                            // matches as well.
                                            var res = dt["data"]?.ToString().ToLower();
                                            if ("true".Equals(res))
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("接口异常:" + ex);
                return false;
            }
        }
        /// <summary>
        /// 校验权限检查参数是否开启
        /// </summary>
        /// <returns></returns>
        public static bool CheckParams()
        {
            // Reads the AUTH_CHECK system parameter, signed the same daily way as CheckStation.
            // Returns true only when Data's value entry, uppercased, is "Y". A non-200 answer, a
            // failed status, a missing key, a null Data or an exception gives false.
            try
            {
                string baseUrl = ServiceConfigs.GetServiceElement("c5_basic_crm_url").ServiceAddress;
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                Dictionary<string, object> paramDic = new Dictionary<string, object>();
                paramDic.Add("data", today);
                paramDic.Add("key", "AUTH_CHECK");
                paramDic.Add("sign", Md5Helper.Base64Md5(DateTime.Now.ToString("yyyy-MM-dd") + "<AUTH_SIGN_SALT>"));
                var request = HttpWebRequest.Create(baseUrl + "/v1/basicdata/systemParamsInfo/getAuthCheckParams") as HttpWebRequest;
                // Returns early here instead of nesting. The request setup that follows matches
                // CheckStation's.
                if (request == null)
                {
                    return false;
                }
                request.Timeout = 2000;
                request.Method = "POST";
                request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";
                request.ContentType = "application/json; charset=UTF-8";
                byte[] body = Encoding.GetEncoding("UTF-8").GetBytes(JsonConvert.SerializeObject(paramDic));
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        return false;
                    }
                    using (Stream responseStream = response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding("UTF-8")))
                    {
                        var responseInfo = JsonConvert.DeserializeObject<BodyResponse<IDictionary<string, object>>>(reader.ReadToEnd());
                        if (responseInfo.status != BaseConstants.HTTP_STATUS_OK)
                        {
                            return false;
                        }
                        IDictionary<string, object> values = responseInfo.Data;
                        // && keeps the indexer from running when value is absent. A null value
                        // gives null from ?. and fails Equals. For example, "y" uppercases to "Y"
                        // and returns true, while "N" returns false.
                        return values.ContainsKey("value") && "Y".Equals(values["value"]?.ToString().ToUpper());
                    }
                }
            }
            catch (System.Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("接口异常:" + ex);
                return false;
            }
        }
        /// <summary>
        /// 菜单使用时间埋点
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static async void WriteMenuUseTime(WriteMenuUseTimeInfo info)
        {
            // Being async void, the method returns to the caller at the first await. The caller
            // cannot await it or see its errors, so the log line is the only trace of a failure.
            try
            {
                // With ?. a null element for MenuCountURL does not throw. The URL is then only the
                // path.
                string serviceUrl = ServiceConfigs.GetServiceElement("MenuCountURL")?.ServiceAddress + "/v1/crmMenuCount/PcHitUseTime";
                //c5 使用 WDGJMANAGER，其它系统使用 TORSADEX
                info.systemCode = ChooseSystem.C5System == ChooseSystem.SystemName ? "WDGJMANAGER" : "TORSADEX";
                // The send runs on a thread-pool thread. An exception thrown there comes back at
                // the await and is caught below.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    BNetHttpHelper.OpenHttpRequest<object, WriteMenuUseTimeInfo>(serviceUrl, info, true);
                });
            }
            catch (Exception ex)
            {

                NORRAREL.Framework.Core.Logger.Write("菜单使用时长WriteMenuUseTime错误:" + ex.Message);
            }
        }
        /// <summary>
        /// 上报菜单使用次数
        /// </summary>
        /// <param name="objCallBack"></param>
        /// <returns></returns>
        public static void WriteMenucount(object objCallBack)
        {
            // The argument is cast with as, so anything but a non-empty string array sends
            // nothing. With an empty navType, the first element is parsed as a WriteMenuInfo and
            // posted to PcHit. Otherwise a new WriteMenuInfo holding navType and navName goes
            // through EncryptHttpHelper to the home page nav counter.
            try
            {
                string[] contents = objCallBack as string[];
                if (contents != null && contents.Length > 0)
                {
                    string serviceUrl = ServiceConfigs.GetServiceElement("MenuCountURL")?.ServiceAddress + "/v1/crmMenuCount/PcHit";
                    // The array is read by position. Index 0 holds serialized WriteMenuInfo JSON,
                    // index 1 picks the branch, and index 2 is used only in the second branch.
                    string count = contents[0];
                    string navType = contents[1];
                    string navName = contents[2];
                    if (string.IsNullOrEmpty(navType))
                    {
                        WriteMenuInfo info = JsonConvert.DeserializeObject<WriteMenuInfo>(count);
                        //c5 为 1，其它系统为 2
                        info.checkAppOrPC = ChooseSystem.C5System == ChooseSystem.SystemName ? "1" : "2";
                        BNetHttpHelper.OpenHttpRequest<object, WriteMenuInfo>(serviceUrl, info, true);
                    }
                    else
                    {
                        WriteMenuInfo info = new WriteMenuInfo();
                        info.navName = navName;
                        info.navType = navType;
                        string autoJsonUrl = ServiceConfigs.GetServiceElement("HomePage_Count").ServiceAddress + "/v1/home/nav/count/save";
                        // This branch targets the HomePage_Count service through EncryptHttpHelper
                        // and does not set checkAppOrPC.
                        EncryptHttpHelper.OpenHttpRequest<WriteMenuInfo, WriteMenuInfo>(autoJsonUrl, info);
                    }
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("菜单埋点WriteMenucount错误:" + ex.Message);
            }
        }
        /// <summary>
        /// 获取首页token
        /// </summary>
        public static string GetYJToken()
        {
            // Posts an empty getYJInfoReq through EncryptHttpHelper and returns Data.result.token.
            // A missing reply, a non-OK status or any exception, including a null Data or result,
            // gives null.
            try
            {
                string homePageCountAddress = ServiceConfigs.GetServiceElement("HomePage_Count").ServiceAddress;
                var url = homePageCountAddress + "/v1/yj/findToken";
                getYJInfoReq info = new getYJInfoReq();
                var ret = EncryptHttpHelper.OpenHttpRequest<getYJInfoRep, getYJInfoReq>(url, info);
                // The condition reads as "no reply, or a reply whose status is not OK". Either
                // case gives null.
                if (ret == null || ret != null && ret.status != BaseConstants.HTTP_STATUS_OK)
                    return null;
                return ret.Data.result.token;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("GetYJToken错误:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 获取首页评级信息
        /// </summary>
        public static creditResp getCreditInfo()
        {
            // Follows GetYJToken's pattern against /branchCredit/rating, again with an empty
            // getYJInfoReq body, but returns the whole Data object, which may be null.
            try
            {
                string homePageCountAddress = ServiceConfigs.GetServiceElement("HomePage_Count").ServiceAddress;
                var url = homePageCountAddress + "/branchCredit/rating";
                getYJInfoReq info = new getYJInfoReq();
                var ret = EncryptHttpHelper.OpenHttpRequest<creditResp, getYJInfoReq>(url, info);
                if (ret == null || ret != null && ret.status != BaseConstants.HTTP_STATUS_OK)
                    return null;
                return ret.Data;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("getCreditInfo错误:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 是否需要弹出信息
        /// </summary>
        /// <param name="stationCode"></param>
        public static bool needShowWorkRange(string stationCode)
        {
            // Asks the work-range service about stationCode and returns the reply's
            // autoReplyStatus. A missing reply, a non-OK status, a null Data or an exception gives
            // false, so a failed call reads the same as a negative answer.
            try
            {
                string result = ServiceConfigs.GetServiceElement("WorkRangeServiceAddress").ServiceAddress;
                var url = result + "/v1/im/hasBaseWorkRange";
                workRangeReq info = new workRangeReq();
                info.stationCode = stationCode;
                var ret = EncryptHttpHelper.OpenHttpRequest<workRangeResp, workRangeReq>(url, info);
                // The ret.Data test is reached only when ret is non-null, so it cannot throw.
                if (ret == null || (ret != null && ret.status != BaseConstants.HTTP_STATUS_OK) || ret.Data == null)
                {
                    return false;
                }
                workRangeResp res = ret.Data;
                //这里按照放行逻辑处理  放行的是未完善
                return res.autoReplyStatus;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("needShowWorkRange错误:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获取管理员姓名，电话
        /// </summary>
        public static ManagerInfoResp GetManagerInfo()
        {
            // Requests the managers of one organization, the user's StationId, through
            // EncryptHttpHelper. Returns Data, or null for a missing reply, a non-OK status or an
            // exception.
            try
            {
                string homePageCountAddress = ServiceConfigs.GetServiceElement("HomePage_Count").ServiceAddress;
                var url = homePageCountAddress + "/getOrgManagers/AllManager";
                ManagerInfoReq info = new ManagerInfoReq();
                info.organizationCode = new string[] { AuthManager.AuthUserInfo.StationId };
                var ret = EncryptHttpHelper.OpenHttpRequest<ManagerInfoResp, ManagerInfoReq>(url, info);
                if (ret == null || ret != null && ret.status != BaseConstants.HTTP_STATUS_OK)
                    return null;
                return ret.Data;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("GetManagerInfo错误:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 获取父级菜单
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        private static AuthMenuInfo FindParentMenu(string menuId)
        {
            // Looks up menuId in AuthManager.AuthMenus, then that item's ParentId. Returns the
            // parent if found, otherwise the item itself, and null when menuId is not listed. For
            // example, with B under A, FindParentMenu("B") gives A, and FindParentMenu("A") gives
            // A when A's parent is not listed. With duplicate ids, FirstOrDefault takes the first.
            AuthMenuInfo menuItem = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == menuId);
            if (menuItem != null)
            {
                AuthMenuInfo pMenu = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == menuItem.ParentId);
                if (pMenu != null)
                {
                    return pMenu;
                }
            }
            return menuItem;
        }
        /// <summary>
        /// 首次完善信息弹框
        /// </summary>
        /// <param name="levelinfo">菜单信息</param>
        public static bool NeedWorkRangeDialog(string levelinfo)
        {
            //当为业务综合管理系统，营运综合管理系统，外呼客服进来，检验是否完善
            //验证手否完善资料信息
            var parentMenu = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthMenuInfo>(levelinfo);
            // levelinfo is the clicked menu as JSON, and its ParentId goes to FindParentMenu.
            // PNode is therefore the grandparent when one exists, else the parent. For example, C
            // under B under A gives A, while C under a top-level B gives B.
            AuthMenuInfo PNode = FindParentMenu(parentMenu.ParentId);
            if (PNode == null)
            {
                return false;
            }
            // The IsDebug entry's address serves as an environment flag. Only the exact,
            // case-sensitive text "produce" selects the first id pair; any other value selects the
            // second. The two pairs share one id.
            string AddressType = ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress;
            if (AddressType == "produce")
            {
                if (PNode.Id.Equals("b5662fd7-b80b-46e5-b3d4-e3a4579e8ad2") || PNode.Id.Equals("15662fd7-b80b-46e5-b3d4-e3a4579e8ad2"))
                {
                    // Only matching menus trigger the network check, and its result is returned
                    // unchanged.
                    return needShowWorkRange(AuthManager.AuthUserInfo.StationId);
                }
            }
            else
            {
                if (PNode.Id.Equals("8c8e5b37-3193-4bb8-9c8d-0369d9ceaaf6") || PNode.Id.Equals("15662fd7-b80b-46e5-b3d4-e3a4579e8ad2"))
                {
                    return needShowWorkRange(AuthManager.AuthUserInfo.StationId);
                }
            }
            return false;
        }
        /// <summary>
        /// 客户标准知识库考试
        /// </summary>
        /// <param name="levelinfo">菜单信息</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void ShowExamDialog(string levelinfo)
        {
            // Synchronized on a static method locks on the type, so calls from other threads wait
            // until this one finishes, including its modal dialog. Nothing here catches
            // exceptions: a malformed levelinfo or a missing config entry reaches the caller.
            var parentMenu = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthMenuInfo>(levelinfo);
            AuthMenuInfo PNode = FindParentMenu(parentMenu.ParentId);
            if (PNode == null)
            {
                return;
            }
            string AddressType = ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress;
            if (AddressType == "produce")
            {
                if (PNode.Id.Equals("b5662fd7-b80b-46e5-b3d4-e3a4579e8ad2") || PNode.Id.Equals("15662fd7-b80b-46e5-b3d4-e3a4579e8ad2"))
                {
                    if (HasExam())
                    {
                        string CustomerExamWebAddress = ServiceConfigs.GetServiceElement("CustomerExamWebAddress").ServiceAddress;
                        FrmSecretChromeBrowser Frm = new FrmSecretChromeBrowser(CustomerExamWebAddress, true)
                        {
                            FormBorderStyle = FormBorderStyle.None,
                            StartPosition = FormStartPosition.CenterScreen,
                            ControlBox = false,
                            ShowInTaskbar = false,
                            Size = new System.Drawing.Size(900, 450)
                        };
                        // The login auth info is exposed to the page's script under the name exam.
                        // Registration must come first because ShowDialog blocks until the form
                        // closes.
                        Frm.RegisterJsObject("exam", LoginAuthInfo.AuthInfo, false);
                        Frm.ShowDialog();
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here.
                        Frm.Dispose();
                    }
                }
            }
            else
            {
                if (PNode.Id.Equals("8c8e5b37-3193-4bb8-9c8d-0369d9ceaaf6") || PNode.Id.Equals("15662fd7-b80b-46e5-b3d4-e3a4579e8ad2"))
                {
                    if (HasExam())
                    {
                        string CustomerExamWebAddress = ServiceConfigs.GetServiceElement("CustomerExamWebAddress").ServiceAddress;
                        FrmSecretChromeBrowser Frm = new FrmSecretChromeBrowser(CustomerExamWebAddress, true)
                        {
                            FormBorderStyle = FormBorderStyle.None,
                            StartPosition = FormStartPosition.CenterScreen,
                            ControlBox = false,
                            ShowInTaskbar = false,
                            Size = new System.Drawing.Size(900, 450)
                        };
                        Frm.RegisterJsObject("exam", LoginAuthInfo.AuthInfo, false);
                        Frm.ShowDialog();
                        Frm.Dispose();
                    }
                }
            }
        }

        public static void ShowFrameWorkVersion()
        {
            try
            {
                // Shows the NotifyPageURL page in a borderless 572x220 dialog only when
                // ComputerHelper returns one of these three exact strings. Any other string, such
                // as a later version, shows nothing. Errors are logged, not thrown.
                string version = ComputerHelper.GetFrameworkVer();

                if (version == ".NET Framework 4.0" || version == ".NET Framework 4.5" || version == ".NET Framework 4.5.1")
                {
                    string NotifyPageURL = ServiceConfigs.GetServiceElement("NotifyPageURL").ServiceAddress;
                    FrmSecretChromeBrowser Frm = new FrmSecretChromeBrowser(NotifyPageURL, true)
                    {
                        FormBorderStyle = FormBorderStyle.None,
                        StartPosition = FormStartPosition.CenterScreen,
                        ControlBox = false,
                        ShowInTaskbar = false,
                        Size = new System.Drawing.Size(572, 220)
                    };
                    // The same auth info is registered here under the name SysUtils instead of
                    // exam.
                    Frm.RegisterJsObject("SysUtils", LoginAuthInfo.AuthInfo, false);
                    Frm.ShowDialog();
                    Frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("ShowFrameWorkVersion异常：" + ex);
            }
        }
        /// <summary>
        /// 获取不能复制的句子
        /// </summary>
        /// <returns></returns>
        public static getAllMsgInfoResp getCheckList()
        {
            // Posts an empty copyMessageInfoReq to the keyword list endpoint and returns Data, or
            // null for a missing reply, a non-OK status or an exception. Its log text carries the
            // checkByCopyMessage label.
            try
            {
                string homePageCountAddress = ServiceConfigs.GetServiceElement("gptCheckMsgAddress").ServiceAddress;
                var url = homePageCountAddress + "/manage/bot/chat/setting/user/selectCopyKeyWord";
                copyMessageInfoReq info = new copyMessageInfoReq();
                var ret = EncryptHttpHelper.OpenHttpRequest<getAllMsgInfoResp, copyMessageInfoReq>(url, info);
                if (ret == null || ret != null && ret.status != BaseConstants.HTTP_STATUS_OK)
                    return null;
                return ret.Data;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("checkByCopyMessage错误:" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// 是否可以复制
        /// </summary>
        /// <returns></returns>
        public static copyMessageInfoResp checkByCopyMessage(string message,string menucode)
        {
            // Sends message and menucode to the copy check endpoint and returns Data. A refusal by
            // the service and a failed call both return null, so null alone does not show which
            // happened.
            try
            {
                string homePageCountAddress = ServiceConfigs.GetServiceElement("gptCheckMsgAddress").ServiceAddress;
                var url = homePageCountAddress + "/manage/bot/chat/setting/user/checkByCopyMessage";
                copyMessageInfoReq info = new copyMessageInfoReq();
                info.menuCode = menucode;
                info.message = message;
                // The extra argument 1 is passed on to EncryptHttpHelper, which defines its
                // meaning. The other EncryptHttpHelper calls here omit it.
                var ret = EncryptHttpHelper.OpenHttpRequest<copyMessageInfoResp, copyMessageInfoReq>(url, info,1);
                if (ret == null || ret != null && ret.status != BaseConstants.HTTP_STATUS_OK)
                    return null;
                return ret.Data;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("checkByCopyMessage错误:" + ex.Message);
                return null;
            }
        }
    }
}
