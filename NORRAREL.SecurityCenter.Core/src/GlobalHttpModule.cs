/*
 * Rewrites login redirects at the end of each request so they carry the current application id and
 * the requested URL. Init attaches the handlers to the application. The end-request handler looks
 * at the response's redirect target and replaces it when that target points at the
 * forms-authentication login page.
 */
using System;
using System.Web;
using System.Web.Security;

namespace NORRAREL.SecurityCenter.Core
{
    public class GlobalHttpModule : IHttpModule
    {
        #region IHttpModule 成员

        public void Dispose()
        {

        }

        public void Init(HttpApplication context)
        {
            context.EndRequest += new EventHandler(Application_EndRequest);
            context.Error += new EventHandler(Application_Error);
        }

        #endregion

        private static void Application_EndRequest(object sender, EventArgs e)
        {
            HttpContext context = HttpContext.Current;
            bool isAuthFailed = false;
            if (context.Response.RedirectLocation != null)
            {
                // The match ignores case under the current thread culture, so differently cased
                // spellings of the login path still count as a login redirect.
                isAuthFailed = context.Response.RedirectLocation.StartsWith(FormsAuthentication.LoginUrl
                    , true, System.Threading.Thread.CurrentThread.CurrentCulture);
            }

            if (isAuthFailed)
            {
                // The raw URL is URL-encoded so that its own query string stays inside the single
                // ReturnUrl parameter. Any query on the original redirect is dropped.
                string redirecUrl = string.Format("{0}?AppID={1}&ReturnUrl={2}"
                    , FormsAuthentication.LoginUrl
                    , AuthManager.CurrentAppId(), context.Server.UrlEncode(context.Request.RawUrl));
                // A '?' after position 0 means the original redirect already had a query string,
                // and force=false is then appended.
                if (context.Response.RedirectLocation.IndexOf("?") > 0)
                {
                    redirecUrl += "&force=false";
                }
                context.Response.Redirect(redirecUrl);
            }
        }

        private static void Application_Error(object sender, EventArgs e)
        {
        }
    }
}
