/*
 * The QR-code page of the station login form: a browser on the page's address with the objects
 * that the page calls bound to it; ReLoad opens the page again.
 */
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 网页控件
    /// </summary>
    public class UcWebMenuControl : UserControl
    {
        private readonly ChromiumWebBrowser webBrowser;

        public UcWebMenuControl(string url)
        {
            webBrowser = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill };
            Controls.Add(webBrowser);
        }

        /// <summary>
        /// 重新打开页面
        /// </summary>
        public void ReLoad(string url)
        {
            webBrowser.Load(url);
        }

        /// <summary>
        /// 绑定页面脚本调用的对象
        /// </summary>
        public void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames)
        {
            BindingOptions options = new BindingOptions();
            options.CamelCaseJavascriptNames = camelCaseJavascriptNames;
            webBrowser.RegisterJsObject(name, objectToBind, options);
        }
    }
}
