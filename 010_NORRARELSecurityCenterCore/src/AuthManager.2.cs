using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using NORRAREL.SecurityCenter.Core.StationManger;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthManager
    {
        private static readonly RestAuthProvider authProvider = new RestAuthProvider();

        public static int SystemName = 0;

        /// <summary>
        /// 是否在线登陆
        /// </summary>
        private static bool _IsOnLineLogin = true;
        /// <summary>
        /// 是否在线登陆
        /// </summary>
        public static bool IsOnLineLogin
        {
            get
            {
                return _IsOnLineLogin;
            }

            set
            {
                _IsOnLineLogin = value;
            }
        }

        private static IList<AuthMenuInfo> _OffLineAuthMenuInfos;
        public static IList<AuthMenuInfo> OffLineAuthMenuInfos
        {
            get
            {
                return _OffLineAuthMenuInfos;
            }

            set
            {
                _OffLineAuthMenuInfos = value;
            }
        }
        /// <summary>
        /// 获取当前系统编号
        /// </summary>
        /// <returns></returns>
        public static string CurrentAppId()
        {
            return SecurityCenterSettings.GetConfig().Settings.AppId.ToString();
        }

        /// <summary>
        /// 获取当前系统名称
        /// </summary>
        /// <returns></returns>
        public static string CurrentAppName()
        {
            return SecurityCenterSettings.GetConfig().Settings.AppName;
        }

        /// <summary>
        /// 登录地址
        /// </summary>
        /// <returns></returns>
        public static string GetLoginUrl()
        {
            return SecurityCenterSettings.GetConfig().Settings.LoginUrl;
        }

        /// <summary>
        /// 获取当前用户所拥有的菜单
        /// </summary>
        /// <param name="criterion">查询条件菜单条件</param>
        /// <returns>返回菜单集合</returns>
        public static IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAuthorizedMenu(criterion);
            }
            else
            {
                return AuthManager.OffLineAuthMenuInfos;
            }
        }

        /// <summary>
        /// 获得所有权限
        /// </summary>
        /// <returns></returns>
        public static IDictionary<string, string> GetAllRights()
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAllRights();
            }
            else
            {
                if (OffLineAuthMenuInfos == null)
                {
                    return new Dictionary<string, string>();
                }
                IDictionary<string, string> urls = new Dictionary<string, string>();
                foreach (AuthMenuInfo smi in OffLineAuthMenuInfos)
                {
                    if (!string.IsNullOrEmpty(smi.Url) && smi.Url != "#")
                    {
                        urls[smi.Url] = "";
                    }
                }
                return urls;
            }

        }

        /// <summary>
        /// 获取当前本系统用户所拥有的菜单
        /// </summary>
        /// <returns></returns>
        public static IList<AuthMenuInfo> GetLocalSystemAuthorizedMenu()
        {
            if (IsOnLineLogin == true)
            {

                return authProvider.GetAuthorizedMenu(new AuthMenuCriterion() { ApplicationId = new Guid(CurrentAppId()) });
            }
            else
            {
                return AuthManager.OffLineAuthMenuInfos;
            }

        }

        /// <summary>
        /// 是否拥有操作权限
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>true表示拥有相应权限，false表示没有权限</returns>
        public static bool HasViewRight(string url)
        {
            if (IsOnLineLogin)
            {
                return authProvider.HasViewRight(url);
            }
            else
            {
                IDictionary<string, string> urls = GetAllRights();
                if (urls != null && urls.ContainsKey(url))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// 是否拥有功能权限
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="key">相对应的func_url中的标示符，如：DELETE,CREATE,MODIFY等</param>
        /// <returns>true表示拥有相应权限，false表示没有权限</returns>
        public static bool HasFunctionRight(string url, string key)
        {
            if (IsOnLineLogin)
            {
                return authProvider.HasFunctionRight(url, key);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得所有功能权限
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static IDictionary<string, bool> HasFunctionRight(string url)
        {
            if (IsOnLineLogin)
            {
                return authProvider.HasFunctionRight(url);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取当前用户所拥有的应用系统
        /// </summary>
        /// <returns>返回应用系统集合</returns>
        public static IList<AuthApplicationInfo> GetAuthorizedApplication()
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAuthorizedApplication();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取当前用户所拥有的应用系统
        /// </summary>
        /// <returns>返回应用系统集合</returns>
        public static IList<AuthApplicationInfo> GetApplication()
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetApplication();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取某个用户所拥有的应用系统
        /// </summary>
        /// <param name="loginId">用户标识ID</param>
        /// <returns></returns>
        public static IList<AuthApplicationInfo> GetAuthorizedApplication(string loginId)
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAuthorizedApplication(loginId);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取当前用户某一个应用系统的应用系统对象
        /// </summary>
        /// <param name="appId">应用系统ID</param>
        /// <returns>返回应用系统的对象</returns>
        public static AuthApplicationInfo GetAuthorizedApplication(Guid appId)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                foreach (var app in GetAuthorizedApplication())
                {
                    if (app.AppId == appId)
                    {
                        return app;
                    }
                }
                throw new AuthorizeException("--未授权该系统的权限!");
            }
        }

        /// <summary>
        /// 获取当前用户某一个应用系统的应用系统对象
        /// </summary>
        /// <param name="appId">应用系统ID</param>
        /// <param name="loginName">当前用户名称</param>
        /// <returns>返回应用系统的对象</returns>
        public static AuthApplicationInfo GetAuthorizedApplication(Guid appId, string loginId)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                foreach (var app in GetAuthorizedApplication(loginId))
                {
                    if (app.AppId == appId)
                    {
                        return app;
                    }
                }
                throw new AuthorizeException("--未授权该系统的权限!");
            }
        }

        /// <summary>
        /// 指定用户进行身份验证
        /// </summary>
        /// <param name="loginUser">用户登录名</param>
        /// <returns>返回授权码AuthToken</returns>
        public static string Authenticate(string loginName)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginName);
            }

        }
        /// <summary>
        /// 利用用户名口令进行身份验证
        /// </summary>
        /// <param name="loginUser">用户登录名</param>
        /// <param name="password">密码</param>
        /// <returns>返回授权码AuthToken</returns>
        public static string Authenticate(string loginName, string password)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginName, Md5Password(password));
            }
        }
        public static string Authenticate(string loginName, string password,bool isQR)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginName, password, isQR);
            }
        }

        /// <summary>
        /// 根据员工号和手机验证码验证
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="mobile"></param>
        /// <param name="verificationCode"></param>
        /// <returns></returns>
        public static string AuthenticateByMobile(string loginName, string mobile, string verificationCode)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.AuthenticateByMobile(loginName, mobile, verificationCode);
            }
        }

        /// <summary>
        /// 利用用户名口令进行身份验证
        /// </summary>
        /// <param name="loginUser">用户登录名</param>
        /// <param name="password">密码</param>
        /// <returns>返回授权码AuthToken</returns>
        public static string AuthenticateNoMd5(string loginName, string password)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginName, password);
            }
        }

        /// <summary>
        /// 利用用户名密码以及MacMachine对象进行客户端身份验证，用于SC客户端
        /// </summary>
        /// <param name="userCode">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="stationId">站点ID</param>
        ///<param name="macList">网卡地址列表</param>
        /// <returns>返回验证码</returns>
        public static string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.AuthenticateClient(userCode, Md5Password(userPwd), scMachine);
            }
        }

        /// <summary>
        /// 非md5加密密码验证 利用用户名密码以及MacMachine对象进行客户端身份验证，用于SC客户端
        /// </summary>
        /// <param name="userCode">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="stationId">站点ID</param>
        ///<param name="macList">网卡地址列表</param>
        /// <returns>返回验证码</returns>
        public static string AuthenticateClientNoMd5(string userCode, string userPwd, AuthMacInfo scMachine)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.AuthenticateClient(userCode, userPwd, scMachine);
            }
        }

        /// <summary>
        /// 利用用户名口令进行身份验证
        /// </summary>
        /// <param name="loginUser">用户登录名</param>
        /// <param name="password">密码</param>
        /// <param name="stationId">当前员工的站点ID</param>
        /// <returns>返回授权码AuthToken</returns>
        public static string Authenticate(string loginName, string password, string stationId)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginName, Md5Password(password), stationId);
            }
        }
        /// <summary>
        ///  利用登录ID、登录名称、站点ID、站点名称进行验证
        /// </summary>
        /// <param name="loginId">登录ID</param>
        /// <param name="loginName">登录名称</param>
        /// <param name="stationId">站点ID</param>
        /// <param name="stationName">站点名称</param>
        /// <returns></returns>
        public static string Authenticate(string loginId, string loginName, string stationId, string stationName)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginId, loginName, stationId, stationName);
            }
        }

        private static string Md5Password(string password)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(password)));
        }
        /// <summary>
        /// 用户是否通过了身份验证，在该属性值为制成之后，将无法访问到AuthToken
        /// </summary>
        public static bool IsAuthenticated
        {
            get
            {
                return SystemName == 0 ? !IsOnLineLogin || authProvider.IsAuthenticated : true;
            }
        }

        private static AuthUserInfo _OffLineAuthUserInfo;
        public static AuthUserInfo OffLineAuthUserInfo
        {
            get
            {
                return _OffLineAuthUserInfo;
            }
            set
            {
                _OffLineAuthUserInfo = value;
            }
        }

        /// <summary>
        /// 登录员工信息
        /// </summary>
        private static AuthUserInfo _AuthUserInfo;

        /// <summary>
        /// 登录员工信息
        /// </summary>
        public static AuthUserInfo AuthUserInfo
        {
            get
            {
                if (SystemName == 0)
                {
                    if (IsOnLineLogin)
                    {
                        return authProvider.AuthUserInfo;
                    }
                    else
                    {
                        return OffLineAuthUserInfo;
                    }
                }
                else
                {
                    return _AuthUserInfo;
                }
            }
            set
            {
                _AuthUserInfo = value;
            }
        }

        /// <summary>
        /// 访问口令
        /// </summary>
        private static string _AuthTicket;

        /// <summary>
        /// 访问口令
        /// </summary>
        public static string AuthTicket
        {
            get
            {
                if (SystemName == 0)
                {
                    if (IsOnLineLogin)
                    {
                        return authProvider.AuthTicket;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return _AuthTicket;
                }
            }
            set
            {
                _AuthTicket = value;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        public static void SignOut()
        {
            if (IsOnLineLogin)
            {
                authProvider.SignOut();
            }
        }

        ///<summary>
        /// 通知CAS服务器注销，由getCasLoginUrl()获取的URL地址跳转到CAS服务注销
        ///</summary>
        ///<returns>CAS注销的URL</returns>
        public static string CasSignOut()
        {
            if (IsOnLineLogin)
            {
                return authProvider.CasSignOut();
            }
            else
            {
                return null;
            }
        }

        private static List<AuthMenuInfo> _AuthMenus;

        public static List<AuthMenuInfo> AuthMenus
        {
            get
            {
                return _AuthMenus;
            }
            set
            {
                _AuthMenus = value;
            }
        }

    }
}
