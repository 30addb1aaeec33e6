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
        private string ticket;

        #region IAuthProvider Members

        public IAuthDataService AuthDataService { get; set; }

        public AuthPrincipal AuthPrincipal { get; set; }

        public IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion)
        {
            return AuthDataService.GetAuthorizedMenu(criterion);
        }

        public bool HasViewRight(string url)
        {
            return RightDictionary.ContainsKey(url.ToLower());
        }

        public bool HasFunctionRight(string url, string key)
        {
            return RightDictionary.ContainsKey(url.ToLower() + "@" + key.ToLower());
        }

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

        public void SignOut()
        {
            AuthPrincipal = null;
            ticket = null;
        }

        public IAuthDataProvider AuthDataProvider { get; set; }

        #endregion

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
            get
            {
                if (IsAuthenticated)
                    return AuthPrincipal.RightDictionary;
                throw new AuthorizeException();
            }
        }
    }
}
