/*
 * Static facade over one IAuthProvider that every call is gated on the login mode flags. When
 * IsOnLineLogin is true, menu, right, application, sign-in and sign-out calls go to the provider.
 * When it is false, sign-ins and application queries return null, and menu and view checks fall
 * back to the authMenus cache filled by earlier GetAuthorizedMenu calls. The three-argument
 * Authenticate chooses the mode: it tries the offline store when no connection is found, and
 * otherwise signs in online, loads the user and menus, and writes local offline data.
 * HasFunctionRight is gated on IsOffline instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace NORRAREL.SecurityCenter.Core
{
    public partial class AuthManager
    {
        /// <summary>
        /// Shared by all static members and assigned once in the static constructor, so every call
        /// in the process goes to the same provider instance.
        /// </summary>
        private static readonly IAuthProvider authProvider;
        public static int SystemName = 0;//用于该平台登陆 1为调度员端使用 0为web使用 
        public static bool IsOffline { get; set; }
        public static bool IsOnLineLogin { get; set; }//是否在线登录
        //返回是否连接安全中心
        public static bool IsAuthenticated
        {
            // Gives true without asking the provider when SystemName is nonzero or online login is
            // off; only web mode (0) with online login asks the provider. For example, SystemName
            // 1 gives true even if nobody has signed in.
            get { return SystemName != 0 || !IsOnLineLogin || authProvider.IsAuthenticated; }
        }
        public static AuthUserInfo OffLineAuthUserInfo { get; set; }//离线登录用户信息--用于登录需要缓存本地

        /// <summary>
        /// Runs before the first use of any static member. IsOffline keeps its default false, so
        /// calls go to the provider until a sign-in changes the mode.
        /// </summary>
        static AuthManager()
        {
            authProvider = AuthProviderFactory.Create();
            IsOnLineLogin = true; // 默认都为在线登录
        }
        //当前子系统登录用户信息
        private static AuthUserInfo _AuthUserInfo;
        /// <summary>
        /// Set by the three-argument Authenticate from the provider after an online sign-in; every
        /// other sign-in path leaves it unchanged.
        /// </summary>
        public static AuthUserInfo AuthUserInfo
        {
            get
            {
                return _AuthUserInfo;
            }
            set { _AuthUserInfo = value; }
        }
        /// <summary>
        /// Backing value for AuthTicket, returned only when SystemName is nonzero.
        /// </summary>
        private static string _AuthTicket;
        /// <summary>
        /// pad端待一平台【当前登录人】
        /// </summary>
        public static string PadTicket { get; set; }

        public static string Msg { get; set; }
        public static Dictionary<String, String> HeadSwitchDictionary { get; set; }
        public static bool DownloadFlag { get; set; }
        public static string AuthTicket
        {
            get
            { //web端调度员端
                if (SystemName == 0)
                {
                    // Example: SystemName 0 with IsOnLineLogin false gives null, even after a
                    // ticket was set.
                    return IsOnLineLogin ? authProvider.AuthTicket : null;
                }
                return _AuthTicket; //桌面端远程调度端
            }
            // In web mode (SystemName 0) a value set here is never read back, because the getter
            // ignores the stored field.
            set
            {
                _AuthTicket = value;
            }
        }

        /// <summary>
        /// Cache of the last menu list fetched online, which offline calls read. It stays null
        /// until GetAuthorizedMenu runs online or AuthMenus is set.
        /// </summary>
        private static IList<AuthMenuInfo> authMenus;
        public static IList<AuthMenuInfo> AuthMenus
        {
            get { return authMenus; }
            set { authMenus = value; }
        }

        public static string CurrentAppId()
        {
            // Reads the configuration on every call and returns the AppId as a string, which
            // callers in this class parse back into a Guid.
            return SecurityCenterSettings.GetConfig().Settings.AppId.ToString();
        }

        public static string CurrentAppName()
        {
            return SecurityCenterSettings.GetConfig().Settings.AppName;
        }
        public static string GetLoginUrl()
        {
            return SecurityCenterSettings.GetConfig().Settings.LoginUrl;
        }

        public static IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            //在线登录才进入安全中心
            if (IsOnLineLogin)
            {
                // Overwrites the cache with whatever the provider returns, null included, so a
                // later offline call sees this result.
                authMenus = authProvider.GetAuthorizedMenu(criterion);
                return authMenus;
            }
            return authMenus;
        }

        //获取所有授权菜单的URL列表
        public static IDictionary<string, string> GetAllRights()
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAllRights();
            }
            // Offline with no cached menus gives an empty dictionary rather than null, so
            // HasViewRight can test it directly.
            if (authMenus == null)
            {
                return new Dictionary<string, string>();
            }
            IDictionary<string, string> allRights = new Dictionary<string, string>();
            foreach (AuthMenuInfo authMenu in authMenus)
            {
                // Menus with an empty URL or "/" are skipped and each value is an empty string.
                // Example: URLs "/a", "/" and "" give one entry, "/a". The indexer lets a repeated
                // URL overwrite the entry instead of throwing.
                if (!String.IsNullOrEmpty(authMenu.Url) && authMenu.Url != "/")
                {
                    allRights[authMenu.Url] = "";
                }
            }
            return allRights;
        }

        /// <summary>
        /// 获取本系统的授权菜单
        /// </summary>
        /// <returns></returns>
        public static IList<AuthMenuInfo> GetLocalSystemAuthorizedMenu()
        {
            if (IsOnLineLogin)
            {
                // Unlike GetAuthorizedMenu, this result is not cached. new Guid throws
                // FormatException if the configured id is not in GUID form.
                return authProvider.GetAuthorizedMenu(new AuthMenuCriterion()
                                                          {
                                                              ApplicationId =
                                                                  new Guid(CurrentAppId())
                                                          });
            }
            else
            {
                return authMenus;
            }
        }
        public static bool HasViewRight(string url)
        {
            if (IsOnLineLogin)
            {
                return authProvider.HasViewRight(url);
            }

            // Offline, a URL counts as viewable only if it exactly matches a cached menu URL, case
            // included.
            IDictionary<string, string> allRight = GetAllRights();
            if (allRight != null && allRight.ContainsKey(url))
            {
                return true;
            }
            return false;
        }

        //验证当前登录用户是否具有某功能菜单的某功能权限
        //注：key 是区分大小写的
        public static Boolean HasFunctionRight(string url, string key)
        {
            // Gated on IsOffline, which only the three-argument Authenticate sets, not on
            // IsOnLineLogin. With both flags false, this still calls the provider.
            if (IsOffline)
            {
                return false;
            }
            return authProvider.HasFunctionRight(url, key);
        }

        public static IDictionary<string, Boolean> HasFunctionRight(string url)
        {
            if (IsOffline)
            {
                // Offline gives null, not an empty dictionary.
                return null;
            }
            return authProvider.HasFunctionRight(url);
        }

        /// <summary>
        /// 获取当前登录用户有权访问的应用
        /// </summary>
        public static IList<AuthApplicationInfo> GetAuthorizedApplication()
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAuthorizedApplication();
            }
            return null;
        }

        public static IList<AuthApplicationInfo> GetApplication()
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetApplication();
            }
            return null;
        }

        /// <summary>
        /// 通过用户登陆账号获取应用
        /// </summary>
        /// <param name="loginId">用户登陆账号infocode</param>
        /// <returns></returns>
        public static IList<AuthApplicationInfo> GetAuthorizedApplication(string loginId)
        {
            if (IsOnLineLogin)
            {
                return authProvider.GetAuthorizedApplication(loginId);
            }
            return null;
        }

        //返回指定的应用是否对当前登录ID授权
        public static AuthApplicationInfo GetAuthorizedApplication(Guid appId)
        {
            if (IsOnLineLogin)
            {
                IList<AuthApplicationInfo> apps = GetAuthorizedApplication();

                foreach (AuthApplicationInfo app in apps)
                {
                    if (app.AppId == appId)
                    {
                        return app;
                    }
                }

                // Reached when no authorized application has this id. Offline, the method returns
                // null without any check, so callers must treat null as the offline case.
                throw new AuthorizeException("你无权访问本系统");
            }
            return null;
        }

        //返回指定的应用是否对指定登录ID授权
        public static AuthApplicationInfo GetAuthorizedApplication(Guid appId, string loginId)
        {
            if (IsOnLineLogin)
            {
                IList<AuthApplicationInfo> apps = GetAuthorizedApplication(loginId);

                foreach (AuthApplicationInfo app in apps)
                {
                    if (app.AppId == appId)
                    {
                        return app;
                    }
                }

                // Same rule as the single-argument form, applied to the given login id's
                // applications.
                throw new AuthorizeException("你无权访问本系统");
            }
            return null;
        }

        //安全认证
        public static string Authenticate(string loginName)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            return authProvider.Authenticate(loginName);
        }

        //安全认证 cas对应的接口
        public static string Authenticate(string loginName, string password)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            // The provider receives the Md5Password form of the password, not the plain text;
            // AuthenticateNoMd5 passes it unchanged.
            return authProvider.Authenticate(loginName, Md5Password(password));

        }

        //安全认证 cas对应的接口
        public static string AuthenticateNoMd5(string loginName, string password)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            return authProvider.Authenticate(loginName, password);
        }

        public static string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            // The client route hashes the password the same way before passing it with the machine
            // details.
            return authProvider.AuthenticateClient(userCode, Md5Password(userPwd), scMachine);
        }

        public static string AuthenticateClientNoMd5(string userCode, string userPwd, AuthMacInfo scMachine)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            return authProvider.AuthenticateClient(userCode, userPwd, scMachine);
        }

        //安全认证 cas对应的接口
        public static string Authenticate(string loginName, string password, string stationId)
        {
            string ticket;
            //--------------------离线登录
            var connected = RestHttpTemplate.TryConnectLogin();
            if (!connected)
            {
                var result = OfflineAuthUserService.LoginByOffline(loginName, password);
                // An offline success sets IsOffline and returns the offline store's message as the
                // ticket, without touching IsOnLineLogin or calling the provider.
                if (result.IsOK)
                {
                    IsOffline = true;
                    ticket = result.Message;
                    OfflineLogger.WriteLog("【离线】本次使用离线登录");
                    return ticket;
                }
                else
                {
                    // A login error from the offline store returns the OfflineLoginFail marker.
                    // Any other offline failure falls through to the online attempt below.
                    if (result.Code == OfflineConst.LoginErrCode)
                    {
                        ticket = OfflineConst.OfflineLoginFail;
                        return ticket;
                    }
                }
            }
            // Reached when connected, or when offline login failed for a reason other than a login
            // error. Both flags are reset so the other members use the provider again.
            IsOffline = false;
            IsOnLineLogin = true;
            OfflineLogger.WriteLog("【在线】本次使用在线登录");
            //--------------------离线登录

            //网页端----字符串
            ticket = authProvider.Authenticate(loginName, Md5Password(password), stationId);

            // Loads the signed-in user and fills the menu cache for later offline use. An
            // exception here is caught, so the ticket is still returned.
            try
            {
                //需要用于子系统验证权限----安全中心客户端
                _AuthUserInfo = authProvider.AuthUserInfo;
                //菜单----验证权限
                AuthManager.GetAuthorizedMenu(new AuthMenuCriterion() { ApplicationId = new Guid(AuthManager.CurrentAppId()) });
                var authority1 = AuthManager.HasFunctionRight("helloauth", "hell0auth");
                var authority = AuthManager.HasFunctionRight("helloauth");
            }
            catch (Exception)
            {

            }
            //在线登录成功后写入本地离线数据，供断网时离线登录
            if (ticket != null)
            {
                // Local data is saved only for a non-null ticket, and it stores the password
                // argument as given, not its hash, for later offline sign-in.
                OfflineAuthUserService.WriteLocalData(loginName, password);
            }

            return ticket;
        }

        //根据指定用户登录ID进行安全认证
        public static string Authenticate(string loginId, string loginName, string stationId, string stationName)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            // No password is passed; the provider receives only the login id, name and station
            // details.
            return authProvider.Authenticate(loginId, loginName, stationId, stationName);

        }

        //安全退出
        public static void SignOut()
        {
            // Offline, signing out does nothing and leaves the flags and caches as they are.
            if (IsOnLineLogin)
            {
                authProvider.SignOut();
            }
        }
        public static string CasSignOut()
        {
            return !IsOnLineLogin ? null : authProvider.CasSignOut();
        }

        //MD5加密处理
        private static string Md5Password(string password)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, which Base64 turns into a 24-character string ending in "==".
            // Encoding.Default depends on the platform and machine, so a password with non-ASCII
            // characters can hash differently on machines with different default encodings.
            return Convert.ToBase64String(md5.ComputeHash(Encoding.Default.GetBytes(password)));
        }
    }
}
