/*
 * Logs the current user into the NetEase IM SDK. LoginNim initializes the SDK from the shared
 * ChatBaseSettings configuration, fetches a fresh token for the user's login name from the IM HTTP
 * service, and then starts an SDK login whose result arrives later in HandleLoginResult. Success
 * and failure reach callers through the LoginComplete and LoginError events, and exceptions go to
 * CommonUI.HandleUIException instead of propagating. The static LogoutNIM separately notifies the
 * HTTP service that the account has logged out.
 */
using System;
using NIM;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 功能说明: NetEase Login manage classes.
    /// </summary>
    public class NimLogin
    {
        #region 公共方法和事件
        private bool InitSdk()
        {
            NimUtility.NimConfig nimConfig = ChatBaseSettings.Singleton.nimConfig;
            // Init the SDK with a specific app key
            if (!ClientAPI.Init(nimConfig.AppKey, NimUtility.Constants.DOMAIN_CLIENT, null, nimConfig))
            {
                return false;
            }

            return true;
        }

        private void HandleLogoutResult(NIMLogoutResult result)
        {
            
        }

        private void HandleLoginResult(NIMLoginResult result)
        {
            // Results from other login steps are ignored, so each event fires at most once per
            // completed login step.
            if (result.LoginStep == NIMLoginStep.kNIMLoginStepLogin)
            {
                if (result.Code == NIMResCode.kNIMResSuccess)
                {
                    if (LoginComplete != null)
                        LoginComplete();
                }
                else
                {
                    // On a failed login the SDK session is logged out before LoginError is raised,
                    // so a later LoginNim call starts from a logged-out state.
                    ClientAPI.Logout(NIMLogoutType.kNIMLogoutChangeAccout, HandleLogoutResult);
                    if (LoginError != null)
                        LoginError(result.Code.ToString());
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoginNim()
        {  
            try
            {
                //初始化SDK
                if (!InitSdk())
                {
                    throw new Exception("初始化网易IM服务器SDK失败！");
                }
                // The login name is used both as the SDK account id and as the accid sent to the
                // token service, so both must refer to the same account.
                string accid = AuthManager.AuthUserInfo.LoginName;
                string token = GetToken();
                // A null token covers every failure in GetToken, including an exception it has
                // already shown, so LoginError reports a generic user/password code rather than
                // the real cause.
                if (token == null)
                {
                    if (LoginError != null)
                        LoginError(NIMResCode.kNIMResUidPassError.ToString());
                    return;
                }

                // The login is asynchronous: this method returns right away, and the outcome is
                // delivered through HandleLoginResult.
                ClientAPI.Login(ChatBaseSettings.Singleton.nimConfig.AppKey,accid, token, HandleLoginResult);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        private string GetTokenTest()
        {
            return "YOUR_TEST_TOKEN";
        }
        /// <summary>
        /// 获取Token，防止因Token失效而申请失败，每次发起请求都会重新获取一遍 accid 对应的 token，
        /// 因此该 token 不会因为业务的需要而失效，只会因用户的慎重操作而失效（如：重置 token）。
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetToken()
        {
            try
            {
                string getTokenUrl = ChatBaseSettings.Singleton.HttpIMAddress + "/users/getToken";
                GetTokenReqsInfo getTokenReqsInfo = new GetTokenReqsInfo();
                getTokenReqsInfo.stationCode = AuthManager.AuthUserInfo.StationId;//当前登录人的所属站点ID，根据IM要求必填
                getTokenReqsInfo.stationName = AuthManager.AuthUserInfo.StationName;   //当前登录人的所属站点名称，根据IM要求必填
                getTokenReqsInfo.name = AuthManager.AuthUserInfo.Name;
                getTokenReqsInfo.accid = AuthManager.AuthUserInfo.LoginName;
                BodyResponse<GetTokenRespInfo> rc = EncryptHttpHelper.OpenHttpRequest<GetTokenRespInfo, GetTokenReqsInfo>(getTokenUrl, getTokenReqsInfo);
                // Three cases: a null response returns null, a non-"1000" status throws its
                // message, and "1000" returns the token from Data.
                if (rc == null || rc != null && rc.status != "1000")
                {
                    if (rc != null)
                    {
                        // This throw is caught just below, so the server message is shown to the
                        // user and null is returned.
                        throw new Exception(rc.message);
                    }
                    return null;
                }

                if (rc.status == "1000")
                {
                    return rc.Data.token;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
            return null;
        }

        public static void LogoutNIM()
        {

            try
            {
                string logoutUrl = ChatBaseSettings.Singleton.HttpIMAddress + "/users/logout";
                LogoutReqsInfo logoutReqsInfo = new LogoutReqsInfo();
                logoutReqsInfo.accid = AuthManager.AuthUserInfo.LoginName;
                // The response is discarded, so a rejected logout goes unnoticed unless the
                // request itself throws.
                EncryptHttpHelper.OpenHttpRequest<GetTokenRespInfo, LogoutReqsInfo>(logoutUrl, logoutReqsInfo);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Raised from the SDK login callback, not from LoginNim itself.
        /// </summary>
        public event Action LoginComplete;
        public event Action<string> LoginError; 
        #endregion
    }
}
