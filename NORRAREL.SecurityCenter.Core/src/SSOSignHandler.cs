/*
 * Handles single sign-on requests. With mode=login it turns the ticket and userCode query values
 * into an encrypted forms-authentication cookie and then redirects to gotoURL. Any other mode
 * signs out through AuthManager. The handler keeps no per-request fields, so one instance can
 * serve many requests.
 */
namespace NORRAREL.SecurityCenter.Core
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    /// <summary>
    /// SSO客户端访问处理类
    /// </summary>
    public class SSOSignHandler : IHttpHandler, IRequiresSessionState
    {
        #region IHttpHandler成员

        /// <summary>
        /// 获取一个值，该值指示其他请求是否可以使用 IHttpHandler 实例。
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// 处理SSO登录或登出请求
        /// 只需在keilayout布局页定义一个超级链接或JS重定向
        /// 如：location.href="SSOLogin.ashx?mode=login?gotoURL=xxxxx";
        /// 或者直接访问：http://localhost:8051/SSOSignHandler.ashx?mode=login&gotoURL=xxxx;
        /// 说明：？后的参数的值要转换成URL形式，若转换成SSO格式，则在登录后会显示404
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Only the exact, case-sensitive value login takes this branch; a missing or different
            // mode falls through to sign-out.
            if (context.Request.QueryString["mode"]!=null&&context.Request.QueryString["mode"].Equals("login"))
            {
                //SSO登录
                string ticket = context.Request.QueryString["ticket"];
                string userCode = context.Request.QueryString["userCode"];
                if (!string.IsNullOrEmpty(ticket))
                {
                    // The forms ticket is named by userCode, lasts one hour, is not persistent and
                    // carries the SSO ticket as its user data.
                    string strEncrypt = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, userCode, DateTime.Now, DateTime.Now.AddHours(1), false, ticket, string.Empty));

                    HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, strEncrypt);
                    context.Response.Cookies.Add(cookie);
                }

                string gotoURL = context.Request.QueryString["gotoURL"];
                if (string.IsNullOrEmpty(gotoURL))
                {
                    gotoURL = "/Main.aspx";
                }
                else
                {
                    // Removes the application path to make the target relative, e.g.
                    // ApplicationPath /App and gotoURL /App/Home/Index.aspx give home/index.aspx;
                    // the whole URL ends up lowercased.
                    gotoURL = gotoURL.ToLower().Replace(context.Request.ApplicationPath.ToLower() + "/", "");
                }
                context.Response.Redirect(gotoURL, true);

            }
            else
            {
                //SSO登出
                AuthManager.SignOut();
            }
        }

        #endregion
    }
}
