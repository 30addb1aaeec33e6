/*
 * The browser control of the browser forms: ChromiumWebBrowser with the StartNewWindow event, by
 * which a page's request to open a new window (window.open, a link with a target) reaches the form
 * instead of opening a browser window of its own.
 */
using System;
using CefSharp.WinForms;
using NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs;

namespace NORRAREL.Framework.Cef.Core
{
    /// <summary>
    /// 扩展的浏览器控件
    /// </summary>
    public class ExtChromiumBrowser : ChromiumWebBrowser
    {
        public ExtChromiumBrowser(string address)
            : base(address)
        {
        }

        /// <summary>
        /// 页面请求打开新窗口
        /// </summary>
        public event EventHandler<NewWindowEventArgs> StartNewWindow;
    }
}
