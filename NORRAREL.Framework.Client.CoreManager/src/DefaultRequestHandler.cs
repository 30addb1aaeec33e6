/*
 * The browser's request handler that lets a form look at each resource request before it loads
 * (FrmSecretChromeBrowser encrypts the pages' JSON posts there): OnBeforeResourceLoad raises
 * OnBeforeResourceLoadEvent and returns its answer, Continue when nobody listens.
 */
using System;
using CefSharp;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 请求处理
    /// </summary>
    public class DefaultRequestHandler : IRequestHandler
    {
        /// <summary>
        /// 资源加载前
        /// </summary>
        public event Func<IWebBrowser, IBrowser, IFrame, IRequest, IRequestCallback, CefReturnValue> OnBeforeResourceLoadEvent;

        public CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            return OnBeforeResourceLoadEvent != null
                ? OnBeforeResourceLoadEvent(browserControl, browser, frame, request, callback)
                : CefReturnValue.Continue;
        }
    }
}
