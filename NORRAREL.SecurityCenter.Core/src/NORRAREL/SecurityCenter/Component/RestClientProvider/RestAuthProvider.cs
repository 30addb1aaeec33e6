/*
 * Signs a user in through an auth data service, keeps the resulting principal and ticket on the
 * instance, and answers right checks from a dictionary fetched at sign-in. Each Authenticate
 * overload calls a service, either AuthDataService or a new StationManger RestAuthDataService, and
 * then hands the returned AuthInfo to the private Auth. Auth builds the AuthPrincipal and loads
 * the rights through AuthDataService.GetAllRights. HasViewRight and HasFunctionRight look up
 * lowercased keys in that dictionary and throw AuthorizeException when nobody is signed in.
 * SignOut clears the principal and ticket, and several query methods pass straight through to
 * AuthDataService.
 */
#region

using System;
using System.Collections.Generic;
using NORRAREL.SecurityCenter.Core;

#endregion

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    /// <summary>
    ///     用本地类实现
    /// </summary>
    public class RestAuthProvider : IAuthProvider
    {
        /// <summary>
        /// Ticket of the current sign-in. It is set by Authenticate and Auth, cleared by SignOut,
        /// returned by AuthTicket, and reused as-is by the four-argument Authenticate.
        /// </summary>
        private string ticket;

        #region IAuthProvider Members

        /// <summary>
        /// Dereferenced by the pass-through queries, the password overloads and Auth's rights load,
        /// so it has to be assigned before any of them run.
        /// </summary>
        public IAuthDataService AuthDataService { get; set; }

        /// <summary>
        /// A null value is what IsAuthenticated treats as signed out.
        /// </summary>
        public AuthPrincipal AuthPrincipal { get; set; }

        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            return AuthDataService.GetAuthorizedMenu(criterion);
        }

        /// <summary>
        /// Only the lowercased url is looked up, so "/Order/List" is tested as "/order/list".
        /// Whether it matches depends on how GetAllRights keyed the dictionary.
        /// </summary>
        public bool HasViewRight(string url)
        {
            return RightDictionary.ContainsKey(url.ToLower());
        }

        public bool HasFunctionRight(string url, string key)
        {
            // A function right is keyed as url@key, both lowercased. For example, url
            // "/Order/Edit" with key "Save" is looked up as "/order/edit@save".
            return RightDictionary.ContainsKey(url.ToLower() + "@" + key.ToLower());
        }

        /// <summary>
        /// Unlike the two-argument overload, this asks the service on every call and does not use
        /// the dictionary cached at sign-in.
        /// </summary>
        public IDictionary<string, bool> HasFunctionRight(string url)
        {
            return AuthDataService.HasFunctionRight(url);
        }

        public IDictionary<string, string> GetAllRights()
        {
            return AuthDataService.GetAllRights();
        }

        public IList<AuthApplicationInfo> GetAuthorizedApplication()
        {
            return AuthDataService.GetAuthorizedApplication();
        }

        public IList<AuthApplicationInfo> GetApplication()
        {
            return AuthDataService.GetApplication();
        }

        public IList<AuthApplicationInfo> GetAuthorizedApplication(string authThoke)
        {
            return AuthDataService.GetAuthorizedApplication();
        }

        /// <summary>
        /// A previous sign-in is dropped before the service call. A rejected login (null AuthInfo)
        /// therefore returns null and leaves the provider signed out rather than still holding the
        /// old user. PdaTicket is copied into the static AuthManager.PadTicket, which SignOut does
        /// not clear.
        /// </summary>
        public string Authenticate(string loginName, string password)
        {
            if (IsAuthenticated)
            {
                AuthPrincipal = null;
                ticket = null;
            }
            AuthInfo authInfo = AuthDataService.Authenticate(loginName, password);
            if (authInfo == null)
                return null;
            ticket = authInfo.Ticket;
            AuthManager.PadTicket = authInfo.PdaTicket;
            return Auth(authInfo);
        }

        /// <summary>
        /// Same flow as the two-argument overload, with stationId passed to the service. It also
        /// copies Msg and DownloadFlag from the result into AuthManager.
        /// </summary>
        public string Authenticate(string loginName, string password, string stationId)
        {
            if (IsAuthenticated)
            {
                AuthPrincipal = null;
                ticket = null;
            }
            AuthInfo authInfo = AuthDataService.Authenticate(loginName, password, stationId);
            if (authInfo == null)
                return null;
            ticket = authInfo.Ticket;
            AuthManager.PadTicket = authInfo.PdaTicket;

            AuthManager.Msg = authInfo.Msg;
            AuthManager.DownloadFlag = authInfo.DownloadFlag;

            return Auth(authInfo);
        }

        /// <summary>
        /// Throws AuthorizeException when signed out. When signed in it yields null if the identity
        /// is not an AuthUserInfo, because of the as cast.
        /// </summary>
        public AuthUserInfo AuthUserInfo
        {
            get
            {
                if (IsAuthenticated)
                    return AuthPrincipal.Identity as AuthUserInfo;
                throw new AuthorizeException();
            }
        }

        public string AuthTicket
        {
            get { return ticket; }
        }

        /// <summary>
        /// Only the instance state is cleared. The AuthManager values set at sign-in keep their
        /// last values.
        /// </summary>
        public void SignOut()
        {
            AuthPrincipal = null;
            ticket = null;
        }

        public IAuthDataProvider AuthDataProvider { get; set; }

        /// <summary>
        ///     只凭登录名认证（不带密码，由认证服务决定是否通过）
        /// </summary>
        public string Authenticate(string loginName)
        {
            // Goes through the two-argument overload with a null password, so it gets the same
            // sign-out-first and null-on-reject behaviour.
            return Authenticate(loginName, null);
        }

        /// <summary>
        ///     单点登录后按登录ID、登录名、站点建立当前用户并获取权限，不经过认证，沿用当前票据
        /// </summary>
        public string Authenticate(string loginId, string loginName, string stationId, string stationName)
        {
            // No credential check happens here. The principal is built from the given ids and
            // carries whatever ticket is already held, which is null if nothing signed in before.
            // LoginName is set again by the initializer after the constructor runs.
            return Auth(new AuthInfo
            {
                AuthUserInfo = new AuthUserInfo(loginId, loginName, stationId, stationName) { LoginName = loginName },
                Ticket = ticket
            });
        }

        /// <summary>
        ///     客户端认证：按机器所属站点认证
        /// </summary>
        public string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine)
        {
            // The station comes from the machine record, and a null scMachine throws before any
            // service call.
            return Authenticate(userCode, userPwd, scMachine.StationCode);
        }

        /// <summary>
        ///     扫码（isQR）或口令认证，经 StationManger 的认证数据服务
        /// </summary>
        public string Authenticate(string loginName, string password, bool isQR)
        {
            // Authenticates through a fresh StationManger service instance, while the rights are
            // still loaded from AuthDataService inside Auth. AuthManager fields are not updated on
            // this path.
            return Auth(new Core.StationManger.RestAuthDataService().Authenticate(loginName, password, isQR));
        }

        /// <summary>
        ///     员工号、手机号和手机验证码认证，经 StationManger 的认证数据服务
        /// </summary>
        public string AuthenticateByMobile(string loginName, string mobile, string verificationCode)
        {
            return Auth(new Core.StationManger.RestAuthDataService().AuthenticateByMobile(loginName, mobile, verificationCode));
        }

        /// <summary>
        ///     退出并返回登录（注销）地址
        /// </summary>
        public string CasSignOut()
        {
            SignOut();
            return AuthManager.GetLoginUrl();
        }

        #endregion

        /// <summary>
        /// Signs out first, so a null result returns null with no user left. It then converts the
        /// StationManger AuthInfo into the local AuthInfo type that the other Auth overload takes.
        /// </summary>
        private string Auth(Core.StationManger.AuthInfo authInfo)
        {
            SignOut();
            if (authInfo == null)
                return null;
            ticket = authInfo.Ticket;
            return Auth(new AuthInfo { AuthUserInfo = authInfo.AuthUserInfo, Ticket = authInfo.Ticket });
        }

        /// <summary>
        /// The principal is assigned before the rights call and kept even if that call throws. In
        /// that case the error is only logged and the ticket is still returned, but RightDictionary
        /// is not filled from this sign-in.
        /// </summary>
        private string Auth(AuthInfo authInfo)
        {
            AuthPrincipal authPrincipal = new AuthPrincipal(authInfo.AuthUserInfo, authInfo.Ticket);
            AuthPrincipal = authPrincipal;
            try
            {
                IDictionary<string, string> allRights = AuthDataService.GetAllRights();
                authPrincipal.RightDictionary = allRights;
            }
            catch (Exception e)
            {
                Framework.Core.Logger.Write("获取用户权限失败：" + e);
            }
            AuthPrincipal = authPrincipal;
            ticket = authInfo.Ticket;
            return ticket;
        }

        public bool IsAuthenticated
        {
            get
            {
                if (AuthPrincipal == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        ///     权限字典
        /// </summary>
        private IDictionary<string, string> RightDictionary
        {
            // Throws instead of returning an empty set, so the right checks throw for a signed-out
            // user rather than answering false.
            get
            {
                if (IsAuthenticated)
                    return AuthPrincipal.RightDictionary;
                throw new AuthorizeException();
            }
        }
    }
}
