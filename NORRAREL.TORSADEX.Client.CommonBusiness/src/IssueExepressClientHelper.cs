/*
 * Each static method wraps one remote call for problem pieces. It builds an endpoint URL from
 * service configuration entries, sends a typed request through EncryptHttpHelper.OpenHttpRequest
 * and turns the BodyResponse envelope into a plain return value. Most methods join the
 * ServerIpAddressByHttp address with the ServiceName node; the phone and SMS methods always use
 * the TORSADEXServiceIpAddressByHttp address, and the three issue queries use it when ServiceName
 * is empty. Success is a status string equal to the numeric text of HttpStatusCode.OK; other
 * statuses are usually rethrown inside the method and passed to the shared UI error handler, so
 * callers mostly get null, false or a message string. Many methods write the logged-in user's
 * LoginName, sometimes StationCode, and a SourceType of "000" onto the caller's request object
 * before sending, so that object is changed by the call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using CoreManager = NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// Holds no fields. Every method looks up its service addresses through ServiceConfigs on each
    /// call instead of keeping them, so a changed configuration entry is used on the next request.
    /// </summary>
    public static class IssueExepressClientHelper
    {
        /// <summary>
        /// 回访类型
        /// </summary>
        public static List<IssueReplyTypeInfo> GetReplyType()
        {
            // Any exception in the lookup, the request or the payload access is caught below,
            // reported to the user and turned into a null return.
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+ "/TORSADEX_QueryCategoryByCompanyCode";

                // The request is sent with none of its fields set here, unlike GetIssueType, which
                // fills in the employee and source fields on the same request type.
                IssueTypeRequst request = new IssueTypeRequst();

                // The reply is read into BodyResponse<IssueReplyType>, and the reply types sit in
                // Data.list.
                BodyResponse<IssueReplyType> result = EncryptHttpHelper.OpenHttpRequest<IssueReplyType, IssueTypeRequst>(httpUrl, request);

                // GetHashCode on HttpStatusCode.OK gives its numeric value, so this compares
                // status with "200". A null result means no usable response and returns null
                // quietly; any other status throws with the server's message so the catch reports
                // it.
                if (result == null|| (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Data and Data.list are read without a null check. A 200 reply with no body
                    // raises an exception that ends in the catch, and the method then returns
                    // null.
                    return result.Data.list;
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user, and the caller only sees null, so a server error
                // and a missing response look the same from the return value.
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 解析
        /// </summary>
        public static HttpReceiveNewInfoResp AnalysisAddress(HttpReceiveNewInfoReqs reqs)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                // Same URL scheme as GetReplyType but with the address-parsing path. The caller's
                // reqs object is sent unchanged.
                string httpUrl = serverUrl + serviceName + "/TORSADEX_AnalysisParsing";

                BodyResponse<HttpReceiveNewInfoResp> result = EncryptHttpHelper.OpenHttpRequest<HttpReceiveNewInfoResp, HttpReceiveNewInfoReqs>(httpUrl, reqs);

                // Null response gives null; a non-200 status throws the server message into the
                // catch below.
                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Returns the whole Data payload rather than a nested member.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                // Reported through the shared UI handler; the caller receives null.
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 查询问题件类型
        /// </summary>
        public static IssueType GetIssueType()
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryProblemTypeList"; //问题件类型的接口路径  

                // BigVersion and Smallversion go out as empty strings. EmpCode comes from the
                // current login, so AuthManager.AuthUserInfo must be set before this call, or the
                // resulting exception ends in the catch.
                IssueTypeRequst request = new IssueTypeRequst();
                request.BigVersion = "";
                request.Smallversion = "";
                request.EmpCode = AuthManager.AuthUserInfo.LoginName;
                // "000" is the same SourceType literal every source-stamping method in this class
                // sends.
                request.SourceType = "000";

                // The request is read back as BodyResponse<IssueType>, and on success its Data is
                // returned as is.
                BodyResponse<IssueType> result = EncryptHttpHelper.OpenHttpRequest<IssueType, IssueTypeRequst>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 节假日
        /// </summary>
        public static bool GetHoliday(string stationcode)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/SFWDGJ_IsHoliday";

                // The station code travels in orgCode of an HttpProblemSelectReqs, the same
                // request type that SelectIssue and the related queries take from their callers.
                HttpProblemSelectReqs request = new HttpProblemSelectReqs();

                request.orgCode = stationcode;

                BodyResponse<IssueHoliday> result = EncryptHttpHelper.OpenHttpRequest<IssueHoliday, HttpProblemSelectReqs>(httpUrl, request);

                // A missing response returns false without a message; a non-200 status throws its
                // message to the catch, which also returns false.
                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return false;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Only an isHoliday value of exactly 0 yields true. Any other value, a failed
                    // call or an exception yields false, so false alone does not show whether the
                    // service answered. Example: data.isHoliday = 0 gives true; data.isHoliday = 1
                    // gives false.
                    if (result.Data.data.isHoliday==0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // After the error is reported the result is false, the same value as a normal
                // non-zero answer.
                CoreManager.CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 接件网点
        /// </summary>
        public static Dictionary<string, ReceivedOrg> GetReceiveOrg(List<string> waybilllist,bool isConcent)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                // httpUrl starts empty and is always replaced by one of the two branches below.
                string httpUrl = "";              

                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                // isConcent picks the Inquiry or CenterInquiry endpoint and is also copied into
                // request.isCentral, so the server gets the flag both in the path and in the body.
                if (!isConcent)
                    httpUrl = serverUrl+serviceName+"/SFWDBaseAddress_Inquiry";
                else
                    httpUrl = serverUrl+serviceName+"/SFWDBaseAddress_CenterInquiry";
                HttpReceiveOrgReqs request = new HttpReceiveOrgReqs();
                // The caller's list is assigned by reference and not copied. It is not checked for
                // null or emptiness here.
                request.waybillNoList = waybilllist;
                request.isCentral = isConcent;
                BodyResponse<HttpReceiveOrgResp> result = EncryptHttpHelper.OpenHttpRequest<HttpReceiveOrgResp, HttpReceiveOrgReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // The dictionary comes straight from listreceivedStation as deserialized; its
                    // keys are not compared with waybilllist here.
                    return result.Data.listreceivedStation;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing Data on a 200 reply, is reported and gives
                // null.
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 单个问题件查询接口
        /// </summary>
        public static HttpProblemSelectResp SelectIssue(HttpProblemSelectReqs request)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                // All three entries are looked up every time, even though only one address is
                // used.
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;
                string httpUrl = "";
                // When ServiceName is null or empty the request goes straight to the standalone
                // address; otherwise it goes through serverUrl plus the node. Example: ServiceName
                // "" gives serverUrl2 + "/TORSADEX_QueryProblem".
                if (string.IsNullOrEmpty(serviceName))
                    httpUrl = serverUrl2+"/TORSADEX_QueryProblem";
                else
                    httpUrl = serverUrl+serviceName+"/TORSADEX_QueryProblem";

                // The caller's request object is sent unchanged, with no login fields added.
                BodyResponse<HttpProblemSelectResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemSelectResp, HttpProblemSelectReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Success returns the single-result payload; null result, non-200 status and
                    // exceptions all end in null.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 分单号输入问题件查询接口
        /// </summary>
        public static HttpProblemSelectMultiResp SelectMultiIssue(HttpProblemSelectReqs request)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;
                string httpUrl = "";
                // Same routing rule as SelectIssue and the same endpoint path; only the response
                // type differs, so the reply is read as HttpProblemSelectMultiResp.
                if (string.IsNullOrEmpty(serviceName))
                    httpUrl = serverUrl2 + "/TORSADEX_QueryProblem";
                else
                    httpUrl = serverUrl + serviceName + "/TORSADEX_QueryProblem";

                BodyResponse<HttpProblemSelectMultiResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemSelectMultiResp, HttpProblemSelectReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // On success the multi-result payload is returned unchanged.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        /// <summary>
        /// 分页分单号输入问题件查询接口
        /// </summary>
        public static HttpProblemSelectMultiResp SelectPageIssue(HttpProblemSelectReqs request)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;
                string httpUrl = "";
                // Same routing rule as SelectIssue, but against the paged endpoint; paging values
                // must already be in the caller's request.
                if (string.IsNullOrEmpty(serviceName))
                    httpUrl = serverUrl2 + "/TORSADEX_QueryProblemPage";
                else
                    httpUrl = serverUrl + serviceName + "/TORSADEX_QueryProblemPage";

                BodyResponse<HttpProblemSelectMultiResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemSelectMultiResp, HttpProblemSelectReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // On success the paged payload is returned unchanged; paging fields are not
                    // checked here.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 添加一个虚假件
        /// </summary>
        public static bool AddFalseIssue(IssueFalseInfoReqs request)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_addFake";

                // The caller's request is sent unchanged; no login or source fields are stamped.
                BodyResponse<IssueFalseInfoResp> result = EncryptHttpHelper.OpenHttpRequest<IssueFalseInfoResp, IssueFalseInfoReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return false;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Success is judged by status alone; the IssueFalseInfoResp payload is not
                    // read.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, only the exception's message text is shown in a
                // message box, instead of passing the exception to HandleUIException.
                CoreManager.CommonUI.ShowMessageBox(ex.Message);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 添加一个损坏件
        /// </summary>

        public static bool AddHardIssue(IssueHardInfoReqs request)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_addBroken";

                // Same pattern as AddFalseIssue against the broken-piece endpoint, and the payload
                // is likewise not read.
                BodyResponse<IssueHardInfoResp> result = EncryptHttpHelper.OpenHttpRequest<IssueHardInfoResp, IssueHardInfoReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return false;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // True means only that the status was 200.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors here go through HandleUIException, then false is returned.
                CoreManager.CommonUI.HandleUIException(ex);
                return false;
            }
            return false;
        }

        #region 问题件

        /// <summary>
        /// 更新问题件
        /// </summary>
        public static BodyResponse<HttpProblemPieceResp> UploadIssue(List<IssueExpressInfo> info)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = "";
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                
                // httpUrl is always set here; the empty string above is never used as an address.
                httpUrl = serverUrl+serviceName+"/TORSADEX_AddorUpdateProblemPieces"; 

                HttpProblemPieceReqs request = new HttpProblemPieceReqs();

                // The list is assigned by reference, so later changes by the caller before
                // serialization would be sent.
                request.problemPieceList = info;

                BodyResponse<HttpProblemPieceResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemPieceResp, HttpProblemPieceReqs>(httpUrl, request);
                // The raw envelope is returned without checking status, so callers must inspect
                // status and message themselves. Null means either no response or a caught
                // exception.
                return result;
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
        }
        /// <summary>
        /// 更新关键字
        /// </summary>
        public static List<ProblemKeyword> UpdateKeyword(HttpProblemKeywordReqs request)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                // Posts to the QueryProblemKeyWord endpoint and, on a 200 reply, hands back only
                // Data.keyWordList.
                string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryProblemKeyWord";

                BodyResponse<HttpProblemKeywordResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemKeywordResp, HttpProblemKeywordReqs>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // The keyword list is returned as deserialized; a 200 reply without Data ends
                    // in the catch and gives null.
                    return result.Data.keyWordList;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 根据分单号查找问题件(20170623新增查询方法)
        /// </summary>
        public static IssueExpressInfo FindIssueDetails(string id, string waybillNo)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryProblemDetails";
                // Both id and waybillNo are copied into the request as given; neither is checked
                // for null or emptiness here.
                IssueDetailsRequest request = new IssueDetailsRequest();
                request.Id = id;
                request.WaybillNo = waybillNo;
               
                // The reply is read directly as one IssueExpressInfo, not wrapped in a list.
                BodyResponse<IssueExpressInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueExpressInfo, IssueDetailsRequest>(httpUrl, request);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 获取发件手机号
        /// </summary>
        public static IssueMobileInfo GetTel(IssueExpressInfo info)
        {
            try
            {
                // Always uses the standalone address and never the ServiceName node.
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = serverUrl2+"/TORSADEX_QueryPhone";
                // Overwrites EmpCode, StationCode and SourceType on the caller's info object, so
                // those fields keep the login values after the call returns.
                info.EmpCode=AuthManager.AuthUserInfo.LoginName;
                info.StationCode = AuthManager.AuthUserInfo.StationCode;
                info.SourceType = "000";

                // The stamped info object itself is the request body.
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, IssueExpressInfo>(httpUrl, info);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // On success the phone details come back as Data; failures follow the usual
                    // null-and-report path.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 批量获取发件手机号 20170803
        /// </summary>
        public static IssueMobileInfo GetAddProblemBatchTel(IssueExpressInfo info,string scanToken)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = serverUrl2 + "/TORSADEX_QueryPhoneList";
                // Same login stamping as GetTel, done on the caller's object before sending.
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.StationCode = AuthManager.AuthUserInfo.StationCode;
                info.SourceType = "000";
                // The token is sent as an extra header named scanToken through the three-argument
                // OpenHttpRequest overload; a null token is added as a null value.
                Dictionary<string, string> header=new Dictionary<string, string>();
                header.Add("scanToken", scanToken); ;
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, IssueExpressInfo>(httpUrl, info,header);
                // No response gives null with no message to the user.
                if (result == null)
                {
                    return null;
                }
                // For "300" or "500" the message field is read as JSON for an IssueMobileInfo and
                // the numeric status is attached, so the caller gets structured failure details.
                // An empty message returns null; a message that is not valid JSON throws into the
                // catch.
                if (result.status == "300" || result.status == "500")
                {
                    if (!string.IsNullOrEmpty(result.message))
                    {
                        IssueMobileInfo resp = JsonConvert.DeserializeObject<IssueMobileInfo>(result.message);
                        // Convert.ToInt32("300") gives 300, which lets callers branch on Status
                        // without parsing strings.
                        resp.Status = Convert.ToInt32(result.status);
                        return resp;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (result.status == "409001")
                {
                    IssueMobileInfo resp = new IssueMobileInfo();
                    // 409001 fits in Int32, so Status becomes 409001 and Message carries the
                    // server text.
                    resp.Status = Convert.ToInt32(result.status);
                    resp.Message = result.message;
                    return resp;
                }
                else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Success returns the server payload, whose own Status is whatever the server
                    // filled in.
                    return result.Data;
                }
                else if (result.status == "401" && result.message == "请重新登录")
                {
                    // The user is told to scan again; nothing is cleared in this branch.
                    CoreManager.CommonUI.ShowErrorMessageBox("刷新授权码，请重新扫描");
                    return null;
                }
                else if (result.status == "401" && result.message == "token为空")
                {
                    //清空jwtCheckToke
                    CoreManager.FrmMainParent.GetFormQRSecret.JwtCheckToken = "";
                    // Shown after the QR form's JwtCheckToken has been emptied just above, so the
                    // cleared token is already in place when the user sees it.
                    CoreManager.CommonUI.ShowErrorMessageBox("刷新授权码为空，请重新扫描");
                    return null;
                }
                else if (result.status == "401" && result.message == "授权码过期")
                {
                    //先判断是否弹出重新登录界面
                    if (!CoreManager.FrmQRReLogin.IsShowFrmReLogin)
                    {
                        // A new FrmQRReLogin is created only when its static IsShowFrmReLogin flag
                        // is false, which avoids a second re-login dialog; ShowDialog blocks this
                        // call until the dialog closes.
                        CoreManager.FrmQRReLogin login =new CoreManager.FrmQRReLogin();
                        login.ShowDialog();
                    }
                    else
                    {
                        // If a re-login form is already showing it is brought forward instead.
                        CoreManager.FrmMainParent.GetFormReLogin.BringToFront();
                    }
                    // Returns null in both branches; the phone lookup is not retried after a new
                    // login.
                    return null;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 批量获取发件手机号--复制问题件用 20170803
        /// </summary>
        public static IssueMobileInfo GetCopyProblemBatchTel(IssueExpressInfo info, string scanToken)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                // Same flow as the token overload of GetAddProblemBatchTel, but against
                // QueryPhoneAndIdList.
                string httpUrl = serverUrl2 + "/TORSADEX_QueryPhoneAndIdList";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.StationCode = AuthManager.AuthUserInfo.StationCode;
                info.SourceType = "000";
                Dictionary<string, string> header = new Dictionary<string, string>();
                // The scan token travels as a header named scanToken, as in the add overload.
                header.Add("scanToken", scanToken); ;
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, IssueExpressInfo>(httpUrl, info,header);

                if (result == null)
                {
                    return null;
                }
                // "300"/"500" with JSON message, "409001" with plain text, and 200 map exactly as
                // in the add overload.
                if (result.status == "300" || result.status == "500")
                {
                    if (!string.IsNullOrEmpty(result.message))
                    {
                        IssueMobileInfo resp = JsonConvert.DeserializeObject<IssueMobileInfo>(result.message);
                        resp.Status = Convert.ToInt32(result.status);
                        return resp;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (result.status == "409001")
                {
                    IssueMobileInfo resp = new IssueMobileInfo();
                    resp.Status = Convert.ToInt32(result.status);
                    resp.Message = result.message;
                    return resp;
                }
                else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return result.Data;
                }
                else if (result.status == "401" && result.message == "请重新登录")
                {
                    CoreManager.CommonUI.ShowErrorMessageBox("刷新授权码，请重新扫描");
                    return null;
                }
                else if (result.status == "401" && result.message == "token为空")
                {
                    //清空jwtCheckToke
                    CoreManager.FrmMainParent.GetFormQRSecret.JwtCheckToken = "";
                    CoreManager.CommonUI.ShowErrorMessageBox("刷新授权码为空，请重新扫描");
                    return null;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 获取 添加问题件 需要的数据（默认批量得到所有单号） 20170803
        /// </summary>
        public static IssueMobileInfo GetAddProblemBatchTel(IssueExpressInfo info)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = serverUrl2 + "/TORSADEX_QueryPhoneList";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.StationCode = AuthManager.AuthUserInfo.StationCode;
                info.SourceType = "000";

                // Sent without a scanToken header through the two-argument overload.
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, IssueExpressInfo>(httpUrl, info);
                if (result == null)
                {
                    return null;
                }
                // Same status mapping as the token overload for "300", "500", "409001" and 200.
                if (result.status == "300" || result.status == "500")
                {
                    if (!string.IsNullOrEmpty(result.message))
                    {
                        IssueMobileInfo resp = JsonConvert.DeserializeObject<IssueMobileInfo>(result.message);
                        resp.Status = Convert.ToInt32(result.status);
                        return resp;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (result.status == "409001")
                {
                    IssueMobileInfo resp = new IssueMobileInfo();
                    resp.Status = Convert.ToInt32(result.status);
                    resp.Message = result.message;
                    return resp;
                }
                else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return result.Data;
                }
                else if (result.status == "401" && result.message == "请重新登录")
                {
                    CoreManager.CommonUI.ShowErrorMessageBox("刷新授权码，请重新扫描");
                    return null;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 获取复制问题件 需要的数据 20170803
        /// </summary>
        public static IssueMobileInfo GetCopyProblemBatchTel(IssueExpressInfo info)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = serverUrl2 + "/TORSADEX_QueryPhoneAndIdList";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.StationCode = AuthManager.AuthUserInfo.StationCode;
                info.SourceType = "000";

                // Token-free counterpart of the copy lookup; same endpoint and stamping as its
                // overload.
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, IssueExpressInfo>(httpUrl, info);

                if (result == null)
                {
                    return null;
                }
                if (result.status == "300" || result.status == "500")
                {
                    if (!string.IsNullOrEmpty(result.message))
                    {
                        IssueMobileInfo resp = JsonConvert.DeserializeObject<IssueMobileInfo>(result.message);
                        resp.Status = Convert.ToInt32(result.status);
                        return resp;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (result.status == "409001")
                {
                    IssueMobileInfo resp = new IssueMobileInfo();
                    resp.Status = Convert.ToInt32(result.status);
                    resp.Message = result.message;
                    return resp;
                }
                else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return result.Data;
                }
                else if (result.status == "401" && result.message == "请重新登录")
                {
                    CoreManager.CommonUI.ShowErrorMessageBox("刷新授权码，请重新扫描");
                    return null;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 获取坐席手机号
        /// </summary>
        public static IssueMobileInfo GetIssueDealTel(string mobile)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = serverUrl2+"/TORSADEX_QueryTakerPhone";

                // Built as a JObject with lowercase keys instead of a typed request, so the body
                // holds exactly employeeId, stationCode, sourceType and takerPhone.
                JObject json = new JObject();
                json["employeeId"] = AuthManager.AuthUserInfo.LoginName;
                json["stationCode"] = AuthManager.AuthUserInfo.StationCode;
                json["sourceType"] = "000";
                json["takerPhone"] = mobile;
                // The mobile argument is sent as takerPhone without any format check here.
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, JObject>(httpUrl, json);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Success returns the server's phone payload; a non-200 status is reported
                    // through the catch and gives null.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 回访记录
        /// </summary>
        public static List<IssueReplyInfo> GetReplyInfos(IssueExpressInfo info)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryProblemBackList";
                // SourceType and EmpCode are written onto the caller's info; StationCode is left
                // as the caller set it.
                info.SourceType = "000";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                // Data here is the reply list itself, with no wrapper object.
                BodyResponse<List<IssueReplyInfo>> result = EncryptHttpHelper.OpenHttpRequest<List<IssueReplyInfo>, IssueExpressInfo>(httpUrl, info);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 获取回复模板
        /// </summary>
        public static List<IssueReplyTemplate> GetReplyTemplate(string type)
        {
            // No try/catch here: an exception from configuration lookup, AuthManager or
            // OpenHttpRequest reaches the caller, and a non-200 reply returns null without showing
            // its message.
            string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
            string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
            string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryBackTemplateByType";
            // A fresh request is built, so the caller's objects are not modified; type goes into
            // IssueType.
            IssueExpressInfo request = new IssueExpressInfo();
            request.IssueType = type;
            request.EmpCode = AuthManager.AuthUserInfo.LoginName;
            request.SourceType = "000";
            BodyResponse<IssueReplyTemplateResponse> result = EncryptHttpHelper.OpenHttpRequest<IssueReplyTemplateResponse, IssueExpressInfo>(httpUrl, request);
            if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
            {
                return null;
            }
            else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
            {
                // Data must not be null on a 200 reply, or the NullReferenceException reaches the
                // caller directly, since there is no catch.
                return result.Data.IssueReplyTemplate;
            }
            return null;
        }
        /// <summary>
        /// 获取问题件分页数据
        /// </summary>
        public static JsonPageData<IssueExpressInfo> GetIssuePageInfo(IssueExpressCriterion criterion)
        {
            // Also has no try/catch, so exceptions reach the caller; non-200 replies give null
            // silently.
            string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
            string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
            string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryProblemPieceByPage";
            // The criterion is sent unchanged; no login or source fields are added, so it must
            // already carry whatever the server filters on.
            BodyResponse<JsonPageData<IssueExpressInfo>> result = EncryptHttpHelper.OpenHttpRequest<JsonPageData<IssueExpressInfo>, IssueExpressCriterion>(httpUrl, criterion);
            if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
            {
                return null;
            }
            else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
            {
                // Returns the page wrapper as deserialized, without checking its contents.
                return result.Data;
            }
            return null;
        }
        /// <summary>
        /// 回访接口
        /// </summary>
        public static BodyResponse<HttpProblemPieceResp> IssueReply(IssueReplyRequst info)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = "";
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                
                    // The same endpoint as BatchIssueReply, so a single reply is just a batch of
                    // one.
                    httpUrl = serverUrl + serviceName + "/TORSADEX_BackVisitHandlingPieces";

                HttpIssueReplyRequsts request = new HttpIssueReplyRequsts();

                // Wrapping info in a one-element list lets one request type,
                // HttpIssueReplyRequsts, serve both the single and batch calls.
                List<IssueReplyRequst> reqs = new List<IssueReplyRequst>();
                reqs.Add(info);
                request.list = reqs;
                BodyResponse<HttpProblemPieceResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemPieceResp, HttpIssueReplyRequsts>(httpUrl, request);
                // The raw envelope goes back unchecked; callers read status and message
                // themselves.
                return result;
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
        }
        /// <summary>
        /// 批量回访接口 20170616新增
        /// </summary>
        public static BodyResponse<HttpProblemPieceResp> BatchIssueReply(List<IssueReplyRequst> infos)
        {
            try
            {
                HttpIssueReplyRequsts request = new HttpIssueReplyRequsts();
                // The caller's list is assigned as is; an empty or null list is not rejected here.
                request.list = infos;
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = "";
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点

                httpUrl = serverUrl + serviceName + "/TORSADEX_BackVisitHandlingPieces";
                // Returns the raw envelope like IssueReply; null only after no response or a
                // caught exception.
                BodyResponse<HttpProblemPieceResp> result = EncryptHttpHelper.OpenHttpRequest<HttpProblemPieceResp, HttpIssueReplyRequsts>(httpUrl, request);
                return result;
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获取图片信息
        /// </summary>
        public static List<string> GetImageUrls(string imageId)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_QueryTimingPhoto";

                // The bare imageId string is the request body, since the request type parameter is
                // string.
                BodyResponse<List<string>> result = EncryptHttpHelper.OpenHttpRequest<List<string>, string>(httpUrl, imageId);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    return null;
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // The URL list is returned as deserialized; null or an empty list is passed
                    // through unchanged.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }
        /// <summary>
        /// 修改问题件
        /// </summary>
        public static string UpdateIssue(IssueExpressInfo info)
        {
            // Returns null on success and a message string on failure, the reverse of the
            // null-on-failure pattern elsewhere in this class.
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl+serviceName+"/TORSADEX_UpdateProblem";
                // Login and source fields are written onto the caller's info before sending.
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "000";
                BodyResponse<string> result = EncryptHttpHelper.OpenHttpRequest<string, IssueExpressInfo>(httpUrl, info);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    // No response gives this fixed message string instead of null.
                    return "请求无响应";
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                // A non-200 reply is thrown with the server message, so that text is both shown by
                // HandleUIException and returned to the caller.
                return ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 撤销问题件（20170710之前用这个撤销问题件）
        /// </summary>
        public static string CancelIssue(IssueExpressInfo info)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                // Same contract as UpdateIssue, against the cancel endpoint: null means success, a
                // string describes the failure.
                string httpUrl = serverUrl+serviceName+"/TORSADEX_CancelProblem";
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "000";
                BodyResponse<string> result = EncryptHttpHelper.OpenHttpRequest<string, IssueExpressInfo>(httpUrl, info);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                        throw new Exception(result.message);
                    // A missing response is reported with the same fixed string as UpdateIssue.
                    return "请求无响应";
                }

                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                // The server message, or any other exception text, is returned after being shown.
                return ex.Message;
            }
            return null;
        }

        #endregion

        #region 问题件验证码相关

        /// <summary>
        /// 发送验证码到登录人手机号
        /// </summary>
        public static IssueMobileInfo SendMessageToLoginUser(string mobile)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
                string httpUrl = serverUrl2 + "/TORSADEX_SendSMS";

                // Unlike GetIssueDealTel, no stationCode key is sent, only employeeId, sourceType
                // and takerPhone.
                JObject json = new JObject();
                json["employeeId"] = AuthManager.AuthUserInfo.LoginName;
                json["sourceType"] = "000";
                json["takerPhone"] = mobile;
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, JObject>(httpUrl, json);
                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                    {
                        // "500" with a JSON message is parsed into IssueMobileInfo; "409001" keeps
                        // the plain text; any other non-200 status, or an empty "500" message,
                        // gives null without UI.
                        if (result.status == "500")
                        {
                            if (!string.IsNullOrEmpty(result.message))
                            {
                                IssueMobileInfo resp = JsonConvert.DeserializeObject<IssueMobileInfo>(result.message);
                                resp.Status = Convert.ToInt32(result.status);
                                return resp;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else if (result.status == "409001")
                        {
                            IssueMobileInfo resp = new IssueMobileInfo();
                            resp.Status = Convert.ToInt32(result.status);
                            resp.Message = result.message;
                            return resp;
                        }
                    }
                    // Reached for a null result and for statuses not mapped above.
                    return null;
                }
                else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    // Success returns a new object carrying only Status 200; any Data in the reply
                    // is not used.
                    IssueMobileInfo resp = new IssueMobileInfo();
                    resp.Status = Convert.ToInt32(result.status);
                    return resp;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Invalid JSON in a "500" message lands here and gives null after being reported.
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
        }
        /// <summary>
        /// 发送验证码（接口判断是否需要验证，若需要验证，则发送。不需要则返回正常）
        /// </summary>
        public static IssueMobileInfo CheckSmsCode(IssueExpressInfo info)
        {
            try
            {
                string serverUrl2 = ServiceConfigs.GetServiceElement("TORSADEXServiceIpAddressByHttp").ServiceAddress;  //地址
            
                string httpUrl = serverUrl2 + "/TORSADEX_VerifySMS";

                JObject json = new JObject();
                // Login and source fields are written onto the caller's info, which is then the
                // request body.
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "000";
                BodyResponse<IssueMobileInfo> result = EncryptHttpHelper.OpenHttpRequest<IssueMobileInfo, IssueExpressInfo>(httpUrl, info);

                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    if (result != null)
                    {
                        // Same mapping of "500" and "409001" as SendMessageToLoginUser; other
                        // failures give null.
                        if (result.status == "500")
                        {
                            if (!string.IsNullOrEmpty(result.message))
                            {
                                IssueMobileInfo resp = JsonConvert.DeserializeObject<IssueMobileInfo>(result.message);
                                resp.Status = Convert.ToInt32(result.status);
                                return resp;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else if (result.status == "409001")
                        {
                            IssueMobileInfo resp = new IssueMobileInfo();
                            resp.Status = Convert.ToInt32(result.status);
                            resp.Message = result.message;
                            return resp;
                        }
                        return null; ;
                    }
                    return null;
                }
                else if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {

                    // Unlike SendMessageToLoginUser, success returns the server's Data, so Status
                    // is whatever the server put in it.
                    return result.Data;
                }
            }
            catch (Exception ex)
            {
                CoreManager.CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }


        #endregion;

        /// <summary>
        /// 上报扣件数
        /// </summary>
        public static bool ReportWantedPiece(WantedPieceInfo info)
        {
            try
            {
                string serverUrl = ServiceConfigs.GetServiceElement("ServerIpAddressByHttp").ServiceAddress;  //地址
                string serviceName = ServiceConfigs.GetServiceElement("ServiceName").ServiceAddress;    //服务节点
                string httpUrl = serverUrl + serviceName + "/TORSADEX_FedupoultryReport";
                // The caller's info gets the login and source fields before being sent.
                info.EmpCode = AuthManager.AuthUserInfo.LoginName;
                info.SourceType = "000";
                BodyResponse<string> result = EncryptHttpHelper.OpenHttpRequest<string, WantedPieceInfo>(httpUrl, info);
                if (result == null || (result != null && result.status != HttpStatusCode.OK.GetHashCode().ToString()))
                {
                    // The notice joins the waybill number directly to the server message with no
                    // separator, and nothing is thrown, so the method simply returns false.
                    if (result != null)
                        CoreManager.CommonUI.ShowNoticeMessageBox("上报单号" + info.WaybillNo + result.message);
                    return false;
                }
                if (result.status == HttpStatusCode.OK.GetHashCode().ToString())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the log and never shown, so the caller learns of
                // the failure only through the false result.
                Logger.Write("上报异常：" + ex.Message);
                return false;
            }
            return false;
        }
    }
}
