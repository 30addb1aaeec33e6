/*
 * Page base class that checks login and per-page view rights before the page initializes. OnInit
 * sends anonymous users to the login page with AppID and ReturnUrl. It then checks
 * AuthManager.HasViewRight for the page path and stops with a message when that fails. OnError
 * turns an AuthorizeException into the same login redirect.
 */
using System;
using System.Web.UI;
using System.Web.Security;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 默认的基类。本来就定为基类没有多少实际用使用。示例。
    /// </summary>
    public class SecurityPageBase : System.Web.UI.Page
    {
        /// <summary>
        /// Override this to return false to skip the per-page right check. The login check still
        /// runs.
        /// </summary>
        protected virtual bool SetViewRight()
        {
            return true;
        }

        protected override void OnInit(EventArgs e)
        {
            if (!AuthManager.IsAuthenticated)
            {
                //没有登录则退回登录页面。
                string redirecUrl = string.Format("{0}?AppID={1}&ReturnUrl={2}"
                    , FormsAuthentication.LoginUrl, AuthManager.CurrentAppId(),
                    this.Context.Server.UrlEncode(this.Context.Request.RawUrl));
                // Passing true ends the response by aborting the request thread.
                Response.Redirect(redirecUrl, true);

                base.OnInit(e);
                return;
            }

            if (!SetViewRight())
            {
                base.OnInit(e);
                return;
            }

            // Substring(2) strips the leading '~/', so '~/Admin/User.aspx' becomes
            // 'Admin/User.aspx', which is the form passed to HasViewRight.
            string AspxPage = this.Context.Request.AppRelativeCurrentExecutionFilePath.Substring(2);
            if (!AuthManager.HasViewRight(AspxPage))
            {
                Response.Write("没有访问" + AspxPage + "的权限！");
                Response.End();
                base.OnInit(e);
                return;
            }

            base.OnInit(e);
        }




        protected override void OnError(EventArgs e)
        {
            // GetBaseException unwraps wrapper exceptions such as HttpUnhandledException, so an
            // AuthorizeException raised deeper down is still found.
            Exception baseException = Server.GetLastError().GetBaseException();
            if (baseException is AuthorizeException)
            {
                // Clearing the error first stops ASP.NET's own error handling from taking over in
                // place of the redirect.
                Server.ClearError();
                string url = string.Format("{0}?AppID={1}&ReturnUrl={2}"
                    , FormsAuthentication.LoginUrl, AuthManager.CurrentAppId(),
                    this.Context.Server.UrlEncode(this.Context.Request.RawUrl));
                Response.Redirect(url, true);
            }
            base.OnError(e);
        }

        public AuthUserInfo CurrentUserInfo
        {
            get { return AuthManager.AuthUserInfo; }
        }
    }
}
