/*
 * Calls the authentication service over REST, posting string dictionaries to paths appended to a
 * base address read once from the loginURL service entry. The password and mobile logins add the
 * client time, version and MAC to the credentials, while the QR login sends only name and
 * password. The menu, right and application calls pass AuthManager.AuthTicket along, so they rely
 * on that ticket being set. A response counts as successful only when its message equals success;
 * on failure some methods throw with that message and others return null.
 */
namespace NORRAREL.SecurityCenter.Core.StationManger
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using NORRAREL.SecurityCenter.Core;

    /// <summary>提供权限与认证的数据服务的实现(Rest 接口实现)</summary>
    public class RestAuthDataService 
    {
        private readonly string address;
        /// <summary>初始化对象</summary>
        public RestAuthDataService()
        {
            // Read once in the constructor, so later configuration changes are not picked up, and
            // a null lookup result makes construction throw.
            this.address = ServiceConfigs.GetServiceElement(Resources.AuthServiceName).ServiceAddress;
        }
        #region 用户认证服务

        /// <summary>执行用户的身份认证</summary>
        /// <param name="loginName">登录账户（用户名）</param>
        /// <param name="password">登录密码</param>
        /// <returns>认证成功返回用户身份数据，否则抛出异常</returns>
        public AuthInfo Authenticate(string loginName, string password)
        {
            var dict = new Dictionary<string, string>();
            dict.Add(Resources.LoginNameKey, loginName);
            dict.Add(Resources.PasswordKey, password);
            // Sends the local clock, not UTC, formatted with milliseconds.
            dict.Add(Resources.ClientTimeKey, System.DateTime.Now.ToString(Resources.TimeFormatKey));
            dict.Add(Resources.VersionKey, GetVersionHelper.GetVersionNo());
            // The MAC may be empty or null when the lookup finds nothing, and it is still added as
            // the field value.
            dict.Add(Resources.MacKey, ComputerHelper.GetNetCardMac());

            // RestHttpHelper posts the form and deserializes the reply. Only the message field
            // decides success.
            BodyResponse<AuthInfo> response = RestHttpHelper
                .SendPost<BodyResponse<AuthInfo>>(dict, this.address + Resources.Authenticate);
            if (response.message == Resources.Success)
                return response.Data;
            // Any other message becomes the exception text, so callers see what the service
            // reported.
            throw new Exception(response.message);
        }

        /// <summary>执行用户的身份认证(指定站点)</summary>
        /// <param name="loginName">登录账户（用户名）</param>
        /// <param name="password">登录密码</param>
        /// <param name="stationId">站点ID</param>
        /// <returns>认证成功返回用户身份数据，否则抛出异常</returns>
        public AuthInfo Authenticate(string loginName, string password, string stationId)
        {
            var dict = new Dictionary<string, string>();
            dict.Add(Resources.LoginNameKey, loginName);
            dict.Add(Resources.PasswordKey, password);
            dict.Add(Resources.ClientTimeKey, System.DateTime.Now.ToString(Resources.TimeFormatKey));
            dict.Add(Resources.VersionKey, GetVersionHelper.GetVersionNo());
            dict.Add(Resources.MacKey, ComputerHelper.GetNetCardMac());
            // Same request as the two-argument overload plus the station ID field, posted to the
            // same path.
            dict.Add(Resources.StationIdKey, stationId);

            BodyResponse<AuthInfo> response = RestHttpHelper
                .SendPost<BodyResponse<AuthInfo>>(dict, this.address + Resources.Authenticate);
            if (response.message == Resources.Success)
                return response.Data;
            throw new Exception(response.message);
        }

        /// <summary>执行用户的身份认证</summary>
        /// <param name="loginName">登录账户（用户名）</param>
        /// <param name="password">登录密码</param>
        /// <param name="isQR">是否是扫码登录</param>
        /// <returns>认证成功返回用户身份数据，否则返回 null</returns>
        public AuthInfo Authenticate(string loginName, string password,bool isQR)
        {
            // The QR branch posts to its own path with name and password only. Unlike the other
            // logins, this overload returns null on a failure message instead of throwing.
            if (isQR)
            {
                var dict = new Dictionary<string, string>();
                dict.Add(Resources.LoginNameKey, loginName);
                dict.Add(Resources.PasswordKey, password);
                BodyResponse<AuthInfo> response = RestHttpHelper
                    .SendPost<BodyResponse<AuthInfo>>(dict, this.address + Resources.AuthenticateQR);
                if (response.message == Resources.Success)
                    return response.Data;
            }
            else
            {
                var dict = new Dictionary<string, string>();
                dict.Add(Resources.LoginNameKey, loginName);
                dict.Add(Resources.PasswordKey, password);
                dict.Add(Resources.ClientTimeKey, System.DateTime.Now.ToString(Resources.TimeFormatKey));
                dict.Add(Resources.VersionKey, GetVersionHelper.GetVersionNo());
                dict.Add(Resources.MacKey, ComputerHelper.GetNetCardMac());

                BodyResponse<AuthInfo> response = RestHttpHelper
                    .SendPost<BodyResponse<AuthInfo>>(dict, this.address + Resources.Authenticate);
                if (response.message == Resources.Success)
                {
                    return response.Data;
                }
            }
            // Reached for any non-success message in either branch.
            return null;
        }
        /// <summary>执行用户的身份认证(根据手机号码)</summary>
        /// <param name="loginName">用户名</param>
        /// <param name="mobile">手机号码</param>
        /// <param name="verificationCode">验证码</param>
        /// <returns>认证成功返回用户身份数据，否则抛出异常</returns>
        public AuthInfo AuthenticateByMobile(string loginName, string mobile, string verificationCode)
        {
            var dict = new Dictionary<string, string>();
            dict.Add(Resources.LoginNameKey, loginName);
            dict.Add(Resources.MobileKey, mobile);
            // The mobile login sends the verification code under its own field name next to the
            // user name and number.
            dict.Add(Resources.PostVerificationCode, verificationCode);
            dict.Add(Resources.ClientTimeKey, System.DateTime.Now.ToString(Resources.TimeFormatKey));
            dict.Add(Resources.VersionKey, GetVersionHelper.GetVersionNo());
            dict.Add(Resources.MacKey, ComputerHelper.GetNetCardMac());

            BodyResponse<AuthInfo> response = RestHttpHelper
                .SendPost<BodyResponse<AuthInfo>>(dict, this.address + Resources.AuthenticateMobile);
            if (response.message == Resources.Success)
                return response.Data;
            throw new Exception(response.message);
        }
        #endregion

        #region 权限菜单服务

        /// <summary>获取应用程序在当前登录用户权限下可以访问的菜单项</summary>
        /// <param name="criterion">提供应用程序的标识号信息</param>
        /// <returns>返回菜单列表</returns>
        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            var dict = new Dictionary<string, string>();
            // The application ID is sent in its ToString form, and the ticket from AuthManager
            // goes with the request.
            dict.Add(Resources.ApplicationIdKey, criterion.ApplicationId.ToString());
            BodyResponse<BodyRespData<AuthMenuInfo>> response = RestHttpHelper
                .SendPost<BodyResponse<BodyRespData<AuthMenuInfo>>>(dict, this.address + Resources.GetAuthMenu, AuthManager.AuthTicket);
            if (response.message == Resources.Success && response.Data != null)
                return response.Data.items;
            // Null covers both a non-success message and a missing Data payload.
            return null;
        }
        #endregion

        #region 权限控制服务
        /// <summary>返回当前应用程序的功能权限清单</summary>
        /// <returns>返回清单权限字典，如果返回值为 null，说明用户没有权限任何子功能的权限；名称为功能权限的名称，true 为默认值(自动显示)，false 为默认值(自动隐藏)</returns>
        public IDictionary<string, bool> HasFunctionRight(string url)
        {
            var dict = new Dictionary<string, string>();
            dict.Add(Resources.Url, url);
            IDictionary<string, bool> dictResult = new Dictionary<string, bool>();
            BodyResponse<BodyRespData<dynamic>> response = RestHttpHelper
                .SendPost<BodyResponse<BodyRespData<dynamic>>>(dict, this.address + Resources.FunctionRight, AuthManager.AuthTicket);
            if (response.message == Resources.Success && response.Data != null && response.Data.items != null)
            {
                foreach (var item in response.Data.items)
                {
                    // Each item's key and right values are turned into text and parsed as JSON
                    // strings. The right text must then read as true or false in any case, or
                    // bool.Parse throws. A repeated key makes Dictionary.Add throw.
                    var menu = JsonConvert.DeserializeObject<string>(item[Resources.Menu].ToString());
                    var right = JsonConvert.DeserializeObject<string>(item[Resources.RightName].ToString());
                    dictResult.Add(menu, bool.Parse(right));
                }
                return dictResult;
            }
            // Null means a failure message or no item list. An empty item list returns an empty
            // dictionary instead.
            return null;
        }
        #endregion

        #region 备用权限服务
        /// <summary>获取授权应用程序清单</summary>
        /// <returns>应用程序列表</returns>
        public IList<AuthApplicationInfo> GetAuthorizedApplication()
        {
            BodyResponse<BodyRespData<AuthApplicationInfo>> response = RestHttpHelper
                .SendPost<BodyResponse<BodyRespData<AuthApplicationInfo>>>(new Dictionary<string, string>(), this.address + Resources.GetAuthorizedApp, AuthManager.AuthTicket);
            if (response.message == Resources.Success && response.Data != null)
                return response.Data.items;
            return null;
        }

        /// <summary>获取应用程序清单（与 RestClientProvider 的数据服务相同，未提供）</summary>
        public IList<AuthApplicationInfo> GetApplication()
        {
            throw new NotImplementedException();
        }

        /// <summary>返回当前应用程序的权限清单</summary>
        /// <returns>返回权限字典</returns>
        public IDictionary<string, string> GetAllRights()
        {
            var dict = new Dictionary<string, string>();
            IDictionary<string, string> dictResult = new Dictionary<string, string>();
            BodyResponse<BodyRespData<dynamic>> response = RestHttpHelper
                .SendPost<BodyResponse<BodyRespData<dynamic>>>(dict, this.address + Resources.GetAllRights, AuthManager.AuthTicket);
            if (response.message == Resources.Success && response.Data != null && response.Data.items != null)
            {
                foreach (var item in response.Data.items)
                {
                    var menu = JsonConvert.DeserializeObject<string>(item[Resources.Menu].ToString());
                    // Here the url property supplies the value, so the result maps each key to its
                    // url text. A duplicate key makes Add throw.
                    var right = JsonConvert.DeserializeObject<string>(item[Resources.Url].ToString());
                    dictResult.Add(menu, right);
                }
                return dictResult;
            }
            return null;
        }
        #endregion
    }
}
