/*
 * Shows a topmost, taskbar-less pop-up with a Chromium quick-menu page, whose address comes from
 * the "HomeMenu" setting, and exposes the auth object to the page as QRcode. OnRedirect waits for
 * the main frame to load, then passes its escaped parameter to the page's window.localVue.onTile.
 * Hotkeys open and close an in-form search panel that drives Chromium's find-in-page, and
 * searchOpen and lastSearch carry the search state between the hotkeys, buttons and text box.
 * Moving the mouse outside the form hides it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 托盘后左侧快速菜单
    /// </summary>
    public partial class FrmMenus : FrmBase
    {
        /// <summary>
        /// True while the search panel shows; OpenSearch then only refocuses, and CloseSearch does
        /// nothing when it is false.
        /// </summary>
        private bool searchOpen;
        /// <summary>
        /// Text of the previous find, restored into the box when the panel reopens and compared to
        /// detect a changed search.
        /// </summary>
        private string lastSearch;

        /// <summary>
        /// 菜单window
        /// </summary>
        private ChromiumWebBrowser webBrowser = null;

        /// <summary>
        /// 菜单页面
        /// </summary>
        private readonly string pageUrl;

        /// <summary>
        /// 是否加载完成
        /// </summary>
        private bool isLoadComplete;
        private Panel PanelSearch;
        private Button BtnNextSearch;
        private Button BtnPrevSearch;
        private Button BtnCloseSearch;
        private TextBox TxtSearch;

        public FrmMenus()
        {
            InitializeComponent();
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;

            pageUrl = ServiceConfigs.GetServiceElement("HomeMenu").ServiceAddress;
            InitWebBrowser();
            this.Controls.Add(this.webBrowser);
        }

        /// <summary>
        /// Maps the pointer to screen coordinates and hides the form unless ContainsEx accepts the
        /// point within Bounds.
        /// </summary>
        private void FrmMenus_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = this.PointToScreen(e.Location);
            if (this.Bounds.ContainsEx(p.X, p.Y))
                return;
            base.Hide();
        }

        #region CefSharp  web封装

        /// <summary>
        /// Same setup as FrmChangeUser's browser, but no ChangeUser handler is attached here.
        /// </summary>
        public void InitWebBrowser()
        {
            webBrowser = new ChromiumWebBrowser(pageUrl);
            webBrowser.Dock = DockStyle.Fill;
            BindingOptions options = new BindingOptions();
            options.CamelCaseJavascriptNames = false;
            webBrowser.RegisterJsObject("QRcode", LoginAuthInfo.AuthInfo, options);
            webBrowser.KeyboardHandler = new KeyboardHandler(this);
            webBrowser.FrameLoadEnd += FrameLoadEnd;
            InitHotkeys();
        }

        /// <summary>
        /// 页面加载调用的方法
        /// </summary>
        /// <param name="url">页面URL</param>
        /// <param name="params">参数类似：AuthManager.AuthUserInfo.Extend09</param>
        public override void OnRedirect(string url, string @params)
        {
            // Unlike FrmChangeUser, this passes @params to the page. It polls isLoadComplete every
            // 100 ms on a pool thread before marshalling the script call to the UI thread.
            try
            {
                if (webBrowser != null)
                {
                    Task.Factory.StartNew(() =>
                    {
                        while (!isLoadComplete)
                        {
                            System.Threading.Thread.Sleep(100);
                        }

                        UIInvoke(() =>
                        {
                            webBrowser.ExecuteScriptAsync("window.localVue.onTile('" + EncodeScriptString(@params) + "')");
                        });
                    });
                }
            } catch (Exception ex)
            {
                Logger.Write("OnRedirect错误：" + ex.Message);
            }
        }

        private static string EncodeScriptString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < 0x20 || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Only a main-frame load sets isLoadComplete, after its page source has been read.
        /// </summary>
        private void FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            try
            {
                if (e.Frame.IsMain)
                {
                    this.webBrowser.GetSourceAsync().ContinueWith(task =>
                    {
                        this.isLoadComplete = true;
                    });
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Escape closes search, F with the extra true flag opens it, and F12 opens developer
        /// tools.
        /// </summary>
        private void InitHotkeys()
        {
            KeyboardHandler.AddHotKey(this, CloseSearch, Keys.Escape);
            KeyboardHandler.AddHotKey(this, OpenSearch, Keys.F, true);
            KeyboardHandler.AddHotKey(this, OpenDevTools, Keys.F12);
        }

        private void OpenDevTools()
        {
            webBrowser.ShowDevTools();
        }

        /// <summary>
        /// searchOpen is set before UIInvoke, so a second quick call takes the refocus branch and
        /// the box is filled from lastSearch only once.
        /// </summary>
        private void OpenSearch()
        {
            if (!searchOpen)
            {
                searchOpen = true;
                UIInvoke(() =>
                {
                    this.PanelSearch.Visible = true;
                    this.TxtSearch.Text = lastSearch;
                    TxtSearch.Focus();
                    TxtSearch.SelectAll();
                });
            }
            else
            {
                UIInvoke(() =>
                {
                    TxtSearch.Focus();
                    TxtSearch.SelectAll();
                });
            }
        }

        /// <summary>
        /// searchChanged is computed before lastSearch is overwritten. For example, with lastSearch
        /// "ab" and box text "abc" the flag is true; pressing Enter again with "abc" gives false.
        /// When CheckIfValid rejects the text, the highlights are cleared instead.
        /// </summary>
        private void FindTextOnPage(bool forward = true)
        {
            var searchChanged = lastSearch != this.TxtSearch.Text;
            lastSearch = this.TxtSearch.Text;
            if (this.TxtSearch.Text.CheckIfValid())
            {
                webBrowser.GetBrowser().Find(0, lastSearch, forward, false, !searchChanged);
            }
            else
            {
                webBrowser.GetBrowser().StopFinding(true);
            }

            TxtSearch.Focus();
        }

        /// <summary>
        /// Clears both the box and lastSearch, so the next OpenSearch starts empty, and
        /// StopFinding(true) removes the highlights.
        /// </summary>
        public void CloseSearch()
        {
            if (searchOpen)
            {
                searchOpen = false;
                UIInvoke(() =>
                {
                    this.PanelSearch.Visible = false;
                    TxtSearch.Text = String.Empty;
                    lastSearch = String.Empty;
                    webBrowser.GetBrowser().StopFinding(true);
                });
            }
        }

        /// <summary>
        /// Plain Enter searches forward, and the other two Return combinations search backward; the
        /// checks are independent.
        /// </summary>
        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsHotkey(Keys.Return, false, false, false))
            {
                FindTextOnPage();
            }
            if (e.IsHotkey(Keys.Return, true) || e.IsHotkey(Keys.Return, false, true, false))
            {
                FindTextOnPage(false);
            }
        }

        private void BtnPrevSearch_Click(object sender, EventArgs e)
        {
            FindTextOnPage(false);
        }

        private void BtnNextSearch_Click(object sender, EventArgs e)
        {
            FindTextOnPage();
        }

        private void BtnCloseSearch_Click(object sender, EventArgs e)
        {
            CloseSearch();
        }
        #endregion

        /// <summary>
        /// Applies a fixed HTML hex colour as the background.
        /// </summary>
        private void FrmMenus_Load(object sender, EventArgs e)
        {
            var color = ServiceConfigs.GetServiceElement("MainColor").ServiceAddress;
            this.BackColor = ColorTranslator.FromHtml("#F1F2F3");
        }
    }
}
