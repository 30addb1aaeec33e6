/*
 * Implements the authentication data service over REST. Each method builds a dictionary of form
 * fields, posts it through RestHttpUtil to a path under the configured address, and unwraps a
 * BodyResponses envelope whose message must equal "success". The two login overloads post without
 * a ticket. The menu, application and rights queries send AuthManager.AuthTicket with the request.
 * Login failures throw with the server's message, while the queries return null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    using NORRAREL.SecurityCenter.Core;
    using System.Collections;

    public class RestAuthDataService : IAuthDataService
    {
        /// <summary>
        /// Base URL read once from the "loginURL" service element; every endpoint path starting
        /// with "/v1/Auth/" is appended to it, so a trailing slash here would produce a double
        /// slash.
        /// </summary>
        private readonly String address;
        public RestAuthDataService()
        {
            this.address = ServiceConfigs.GetServiceElement("loginURL").ServiceAddress ;

        }
        #region IAuthDataService 成员
        //<summary>
        //登录校验（只需验证用户名密码）
        //</summary>
        public AuthInfo Authenticate(string loginName, string password)
        {
            IDictionary<String, String> postData = new Dictionary<String, String>();
            postData.Add("loginName", loginName);
            postData.Add("password", password);
            // Client clock with milliseconds, in a fixed year-month-day hour:minute:second.fff
            // pattern, so the server can compare it with its own time.
            postData.Add("localTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            postData.Add("versionNo", VersionUtil.GetVersionNo());
            postData.Add("macAddress", ComputerUtil.GetNetCardMac());
            BodyResponses<AuthInfo> response = RestHttpUtil.SendPost<BodyResponses<AuthInfo>>(postData, this.address+ "/v1/Auth/AuthenticateBypwd");
            // The check is an exact, case-sensitive string comparison. Any other message, such as
            // a refusal text, becomes the exception message, so callers see the server's own
            // wording.
            if (response.message == "success")
            {
                return response.Data;
            }
            throw new Exception(response.message);
        }
        //<summary>
        //登录校验
        //</summary>
        public AuthInfo Authenticate(string loginName, string password,string stationId)
        {
            IDictionary<String, String> postData = new Dictionary<String, String>();
            postData.Add("loginName", loginName);
            postData.Add("password", password);
            postData.Add("localTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            postData.Add("versionNo", VersionUtil.GetVersionNo());
            postData.Add("macAddress", ComputerUtil.GetNetCardMac());
            postData.Add("stationId", stationId);
            // Posts to the same endpoint as the two-argument overload; the only difference is the
            // extra stationId field.
            BodyResponses<AuthInfo> response = RestHttpUtil.SendPost<BodyResponses<AuthInfo>>(postData, this.address + "/v1/Auth/AuthenticateBypwd");
            if (response.message == "success")
            {
                return response.Data;
            }
            throw new Exception(response.message);
        }

        //<summary>
        //获取授权菜单
        //</summary>
        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            IDictionary<String, String> postData = new Dictionary<String, String>();
            postData.Add("appId", criterion.ApplicationId.ToString());
            BodyResponses<PageData<AuthMenuInfo>> response = RestHttpUtil.SendPost<BodyResponses<PageData<AuthMenuInfo>>>(postData, address + "/v1/Auth/GetAuthorizedMenu", AuthManager.AuthTicket);
            // A success message with no Data is treated like a failure and yields null, so callers
            // must handle null rather than an empty list.
            if (response.message == "success" && response.Data != null)
            {
                return response.Data.items;
            }
            return null;
        }

        //<summary>
        //功能权限验证
        //</summary>
        public IDictionary<string, Boolean> HasFunctionRight(string url)
        {
            IDictionary<String, String> postData = new Dictionary<String, String>();
            IDictionary<string, bool> rights = new Dictionary<string, bool>();
            postData.Add("url", url);
            BodyResponses< PageData<Object> > response = RestHttpUtil.SendPost <BodyResponses<PageData<Object>>>(postData, address + "/v1/Auth/HasFunctionRight", AuthManager.AuthTicket);
            if (response.message == "success" && response.Data != null && response.Data.items != null)
            {
                // Items arrive as untyped JSON objects, so each entry is read through dynamic
                // indexing by the field names "key" and "right".
                foreach (dynamic o in response.Data.items)
                {
                    dynamic key = JsonConvert.DeserializeObject(o["key"].ToString());
                    dynamic right = JsonConvert.DeserializeObject(o["right"].ToString());
                    // Dictionary.Add throws ArgumentException if the server returns the same key
                    // twice, which aborts the whole call.
                    rights.Add(key, Boolean.Parse ( right));
                }
                return rights;
            }
            return null;
        }

        public IList<AuthApplicationInfo> GetAuthorizedApplication()
        {

            // No fields are needed; the ticket alone tells the server whose applications to
            // return.
            IDictionary<String, String> postData = new Dictionary<String, String>();
            BodyResponses<PageData<AuthApplicationInfo>> response= RestHttpUtil.SendPost<BodyResponses<PageData<AuthApplicationInfo>>>(postData, address + "/v1/Auth/GetAuthorizedApplication", AuthManager.AuthTicket);
            if (response.message=="success" && response.Data!=null)
                {
                    return response.Data.items;
                }
            return null;
        }

        public IList<AuthApplicationInfo> GetApplication()
        {
            throw new NotImplementedException();
        }
        public IDictionary<String, String> GetAllRights()
        {
            IDictionary<String, String> postData = new Dictionary<String, String>();
            IDictionary<String, String> rights = new Dictionary<String, String>();
            BodyResponses<PageData<Object>> response = RestHttpUtil.SendPost<BodyResponses<PageData<Object>>>(postData, address + "/v1/Auth/GetAllRights", AuthManager.AuthTicket);
            // All three levels are checked, so a success reply without data or items gives null
            // rather than an empty dictionary.
            if (response.message == "success" && response.Data!=null && response.Data.items != null)
            {
                foreach (dynamic o in response.Data.items)
                {
                    // Builds a map from each right's key to its url. As in HasFunctionRight, a
                    // repeated key makes Add throw.
                    dynamic key = o["key"].ToString();
                    dynamic url = o["url"].ToString();
                    rights.Add(key, url);
                }
                return rights;
            }
            return null;
        }
        #endregion
    }
}
