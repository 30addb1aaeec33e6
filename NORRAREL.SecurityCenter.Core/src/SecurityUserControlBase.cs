/*
 * Base user control that guards its page on init. Anonymous users go to the forms login URL, with
 * the app id and the encoded current URL attached. Otherwise, unless a subclass turns checks off
 * through SetViewRight, AuthManager is asked for view rights on the current file, and a refusal
 * writes a script that sends the window to /Login.aspx. An AuthorizeException raised later is
 * caught in OnError and leads to the same login redirect.
 */
namespace NORRAREL.SecurityCenter.Core
{
    using System;
    using System.Web.Security;
    using System.Web.UI;

    /// <summary>
    /// 权限中心权限控制页面继承的基类
    /// 当前页面的授权由权限中心控制
    /// 若当前页面不需要授权，则不需要继承此页面
    /// </summary>
    public class SecurityUserControlBase : UserControl
    {
        /// <summary>
        /// 判断当前页面是否需要进行访问控制
        /// 如果继承这个页面的类需要有访问控制，
        /// 则请继承这个方法并返回true，否则无需继承这个方法
        /// 页面级授权里该方法不会被调用
        /// </summary>
        protected virtual bool SetViewRight()
        {
            return true;
        }

        /// <summary>
        /// 判断这个页面是否有权限访问
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            if(!AuthManager.IsAuthenticated)
            {
                //session中没有，未登录
                string redirectUrl = string.Format("{0}?appId={1}&ctxt={2}",
                    FormsAuthentication.LoginUrl,
                    AuthManager.CurrentAppId(),
                    Context.Server.UrlEncode(Context.Request.RawUrl));

                // Redirect with endResponse true ends the request, so page processing does not go
                // on from here.
                Response.Redirect(redirectUrl, true);
                base.OnInit(e);
                return;
            }

            //登录后，判断访问权限
            if(!SetViewRight())
            {
                base.OnInit(e);
                return;
            }

            // Substring(2) drops the leading ~/, so ~/Admin/User.aspx is checked as
            // Admin/User.aspx.
            if(!AuthManager.HasViewRight(Context.Request.AppRelativeCurrentExecutionFilePath.Substring(2)))
            {
                // The script targets top so a page inside a frame moves the whole window to login,
                // falling back to its own frame if top cannot be reached.
                Response.Write(@"<script type='text/javascript'>
                                try {
                                    top.location.href='/Login.aspx';
                                } catch(err){ 
                                    document.location.href='/Login.aspx';
                                }
                                </script>");

                Response.End();
                base.OnInit(e);
                return;
            }
            base.OnInit(e);
        }

        /// <summary>
        /// 页面错误处理
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            // GetBaseException unwraps nested exceptions, so an AuthorizeException wrapped by the
            // page framework is still recognized.
            if(Server.GetLastError().GetBaseException() is AuthorizeException)
            {
                Server.ClearError();

                //重定向到登录页面
                string redirectUrl = string.Format("{0}?appId={1}&ctxt={2}",
                    FormsAuthentication.LoginUrl,
                    AuthManager.CurrentAppId(),
                    Context.Server.UrlEncode(Context.Request.RawUrl));

                Response.Redirect(redirectUrl, true);
            }
            base.OnError(e);
        }

        /// <summary>
        /// 当前系统登录人信息
        /// </summary>
        public AuthUserInfo CurrentUserInfo
        {
            get
            {
                return AuthManager.AuthUserInfo;
            }
        }
    }
}
