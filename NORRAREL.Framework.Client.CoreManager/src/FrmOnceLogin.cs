/*
 * Single sign-on: a hidden window whose browser opens the sign-in's once-login address (the
 * user's Extend10), so that the pages opened later share its session.
 */
using System.Windows.Forms;
using CefSharp.WinForms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 单点登录
    /// </summary>
    public class FrmOnceLogin : Form
    {
        private readonly ChromiumWebBrowser webBrowser;

        public FrmOnceLogin(string url)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            webBrowser = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill };
            Controls.Add(webBrowser);
        }
    }
}
