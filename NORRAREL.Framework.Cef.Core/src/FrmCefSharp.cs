/*
 * Hosts a CefSharp browser inside a FrmBase tab and decides, from the matching AuthManager menu
 * entry's BigIcon value, how outgoing requests are rewritten: a token appended to the URL, signed
 * headers added, and optionally the JSON body wrapped in a DES-encoded envelope. A constructor
 * stores the address and the UI SynchronizationContext; Load builds the browser, request handler
 * and JS bindings; FrameLoadEnd sets isLoadComplete; FormClosing clears it and closes the browser.
 * OnRedirect and OnExecuteScript let the host navigate or call page script, and their background
 * tasks poll isLoadComplete before touching the page. New windows and file-list referrers open
 * further FrmCefSharp instances as tabs in the main form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using C5.Common.Client;
using CefSharp;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using Newtonsoft.Json;
using NORRAREL.Framework.Cef.Core.Handlers;
using NORRAREL.Framework.Cef.Core.RequestEventHandler;
using NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SecurityCenter.Core.StationManger;
using BodyRequest = NORRAREL.SecurityCenter.Core.StationManger.BodyRequest;
using KeyboardHandler = NORRAREL.Framework.Cef.Core.Handlers.KeyboardHandler;

namespace NORRAREL.Framework.Cef.Core
{
    public sealed partial class FrmCefSharp : FrmBase
    {
        #region 字段
        /// <summary>
        /// Target URL of this form. The constructors set it, and OnRedirect and the no-menu branch
        /// of OnNotify overwrite it. Load compares it against menu URLs, and TitleChanged checks it
        /// for host markers.
        /// </summary>
        private string address;
        /// <summary>
        /// Stays null until FrmCefSharp_Load runs, and is disposed when the form closes, so every
        /// handler checks it for null and IsDisposed first.
        /// </summary>
        private ExtChromiumBrowser chromiumWebBrowser;
        /// <summary>
        /// Gate for script injection: set true in the FrameLoadEnd continuation for the main frame
        /// and false in FormClosing. The OnRedirect and OnExecuteScript tasks spin on it from pool
        /// threads.
        /// </summary>
        private bool isLoadComplete;
        /// <summary>
        /// When true, Shown opens a progress form, and FrameLoadEnd and FormClosing hide it again
        /// through the main form.
        /// </summary>
        private bool isShowProgress = false;
        /// <summary>
        /// Static, so every FrmCefSharp instance contends on the same lock when it writes
        /// isLoadComplete.
        /// </summary>
        private static readonly object CloseLock = new object();

        /// <summary>
        /// Exposes the context captured by the most recent url constructor. The field is static, so
        /// each new form replaces the value seen by all others, and the parameterless constructor
        /// leaves it unchanged.
        /// </summary>
        public static SynchronizationContext UIThreadContext { get { return syncContext; } }
        private static SynchronizationContext syncContext;
        //声明绑定选项
        BindingOptions bind = new BindingOptions();
        //新增时用于获取关键字判断标识，如.js,.css等
        List<string> strkeyword = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// Runs only the designer setup. It sets no address and does not fill strkeyword, so Load
        /// and IsStatic depend on one of the url overloads having run.
        /// </summary>
        public FrmCefSharp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带模態窗體的構造函數，透過synchronizationcontext 組織window組件
        /// </summary>
        /// <param name="url">需访问外链地址</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public FrmCefSharp(object url)
            : this()
        {
            // A null url throws NullReferenceException here; any other object is turned into the
            // address with ToString.
            address = url.ToString();
            // Captures the caller's context; when the form is built on the WinForms UI thread,
            // this is that thread's WindowsFormsSynchronizationContext.
            syncContext = System.Threading.SynchronizationContext.Current;
            // Keeps .NET member names unchanged when bound objects are exposed to JavaScript, so
            // page script must use the declared casing.
            bind.CamelCaseJavascriptNames = false;
            // IsStatic loops over strkeyword, so the list must exist before the browser issues any
            // request.
            Initkeyword();
        }
        /// <summary>
        /// 可指定是否显示加载进度的构造函数
        /// </summary>
        /// <param name="url">需访问外链地址</param>
        /// <param name="NeedProgress">是否显示加载进度</param>
        public FrmCefSharp(object url, bool NeedProgress)
            : this()
        {
            address = url.ToString();
            // Same setup as the single-argument overload, plus the progress flag that Shown,
            // FrameLoadEnd and FormClosing read.
            this.isShowProgress = NeedProgress;
            syncContext = System.Threading.SynchronizationContext.Current;
            bind.CamelCaseJavascriptNames = false;
            Initkeyword();
        }



        #endregion

        #region Implement FrmBase

        /// <summary>
        /// Loads a URL pushed by the host. Before Load has created the browser, the call does
        /// nothing.
        /// </summary>
        public override void OnNotify(string url)
        {
            try
            {
                if (chromiumWebBrowser != null && !chromiumWebBrowser.IsDisposed)
                {
                    if (AuthManager.AuthMenus != null)
                    {
                        //查找是否有菜单
                        var m = AuthManager.AuthMenus?.FirstOrDefault(p => p.Url == url);
                        //需要token菜单
                        if (m?.BigIcon == "token")
                        {

                            // Appends with '&', so it expects the URL to already have a query. For
                            // example, "page?id=1" becomes "page?id=1&token=" followed by the
                            // ticket. In this branch address keeps its previous value.
                            chromiumWebBrowser.Load(url + "&token=" + AuthManager.AuthTicket);
                        }
                        else
                        {
                            chromiumWebBrowser.Load(url);
                        }
                    }
                    else
                    {
                        // Only the no-menu path records the new URL in address.
                        address = url;
                        chromiumWebBrowser.Load(address);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the page stays as it was.
                Logger.Write("OnNotify错误：" + ex.Message);
            }
        }

        /// <summary>
        /// A null or empty url is ignored. A different url is stored and loaded, while the same url
        /// reloads the current page.
        /// </summary>
        public override void OnRedirect(string url)
        {
            try
            {
                if (chromiumWebBrowser != null && !chromiumWebBrowser.IsDisposed)
                {
                    //判断当前url是否是新的url
                    if (!string.IsNullOrEmpty(url))
                    {
                        if (address != url)
                        {
                            address = url;
                            chromiumWebBrowser.Load(url);
                            // Queued right after Load is requested, without waiting for
                            // isLoadComplete, so it goes to whatever document the frame holds at
                            // that moment.
                            chromiumWebBrowser.ExecuteScriptAsync("onRedirect()");
                        }
                        else
                        {
                            chromiumWebBrowser.Reload();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("OnRedirect错误：" + ex.Message);
            }
        }

        public override void OnRedirect(string url, string @params)
        {
            try
            {
                if (chromiumWebBrowser != null && !chromiumWebBrowser.IsDisposed)
                {
                    address = url;

                    //加载首页数据
                    if (!Opened)
                    {
                        chromiumWebBrowser.Load(address);
                    }
                    else
                    {
                        lock (CloseLock)
                        {
                            // For an already opened form no navigation happens, so the flag is set
                            // from Opened (true) to let the waiting task below proceed at once.
                            isLoadComplete = Opened;
                        }
                    }

                    //等待页面加载完成后注入方法
                    Task.Factory.StartNew(() =>
                    {
                        // Polls every 100 ms. If the main frame never finishes loading, or the
                        // form closes first and clears the flag, the task keeps polling.
                        while (!isLoadComplete)
                        {
                            Thread.Sleep(100);
                        }
                        // Marshals onto the browser control's thread. ExecuteScriptAsync with a
                        // method name and arguments builds the JavaScript call itself, so @params
                        // is passed as a string argument.
                        chromiumWebBrowser.InvokeOnUiThreadIfRequired(new Action(() =>
                        {
                            chromiumWebBrowser.ExecuteScriptAsync("window.localVue.onRedirect", @params);
                        }));
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Write("OnRedirect错误：" + ex.Message);
            }
        }

        public override void OnExecuteScript(string ScriptName, string @params)
        {
            try
            {
                if (chromiumWebBrowser != null && !chromiumWebBrowser.IsDisposed)
                {
                    //等待页面加载完成后注入方法
                    Task.Factory.StartNew(() =>
                    {
                        while (!isLoadComplete)
                        {
                            Thread.Sleep(100);
                        }
                        UIInvoke(() =>
                        {
                            // Removes every newline, space, tab and carriage return, including
                            // those inside string values: {"n": "a b"} becomes {"n":"ab"}. A null
                            // @params throws inside the deferred callback, where the surrounding
                            // try no longer applies.
                            string s = @params.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                            chromiumWebBrowser.ExecuteScriptAsync(ScriptName,s);
                        });
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Write("OnExecuteScript错误：" + ex.Message);
            }
        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// 加载处理对应的url
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region 窗体加载
        bool isAuth = false;
        bool isEncrypt = false;
        /// <summary>
        /// Creates the browser for address and wires its handlers. Menu lookup picks one of several
        /// configurations, and every path ends in the shared wiring below.
        /// </summary>
        private void FrmCefSharp_Load(object sender, EventArgs e)
        {
            try
            {
                // Both flags are true only when the DevOrPro setting is "pro" in any letter case;
                // a missing setting yields false.
                isAuth = isEncrypt = SystemData.GetStringValue("DevOrPro")?.ToLower() == "pro";
               
                //获取请求处理回调
                RequestEventHandler.RequestEventHandler requestEventHandler = new RequestEventHandler.RequestEventHandler();
                //是否访问没有菜单权限【非测试环境，则ISAUTH=true】
                if (AuthManager.AuthMenus == null)
                {
                    //访问加密
                    requestEventHandler.OnBeforeResourceLoadEvent +=
                        new EventHandler<OnBeforeResourceLoadEventArgs>(OnBeforeResourceLoadEvent);

                    // No menu list: the encrypting OnBeforeResourceLoadEvent is subscribed, but
                    // the handler is attached only in pro mode.
                    chromiumWebBrowser = new ExtChromiumBrowser(address) ;

                    if (isAuth)
                    {
                        // Without this assignment, the handler's events are wired yet never raised
                        // by this browser.
                        chromiumWebBrowser.RequestHandler = requestEventHandler;
                    }

                    // Each branch registers the JS objects right after constructing the browser
                    // and before the control is added to Controls at the end of Load.
                    RegisterJsObject();
                }
                else
                {
                    // The loop breaks on the first match, so this counter ends at 0 or 1 and
                    // serves only to detect that no menu matched.
                    int matchedMenus = 0;
                    foreach (var m in AuthManager.AuthMenus)
                    {

                        // Case-insensitive comparison through ToUpper. A null menu Url or null
                        // address throws, and the catch below then leaves the form without a
                        // browser.
                        if (m.Url.ToUpper() == address.ToUpper())
                        {
                            matchedMenus++;
                            //无需登录修改,NoSecret  SSO单点登录链接是noauth修改（与H5无关）  3或者4
                            if (m.BigIcon?.ToLower() == "noauth")
                            {
                                // "noauth": plain browser with no request handler, so requests
                                // carry no token or signed headers.
                                chromiumWebBrowser = new ExtChromiumBrowser(address);
                                RegisterJsObject();
                            }
                            //NoSecret  //GET和POST请求都报文不解密    Content-Type content-type
                            else if (m.BigIcon?.ToLower() == "nosecret")
                            {
                                requestEventHandler.OnBeforeResourceLoadEvent +=
                                    new EventHandler<OnBeforeResourceLoadEventArgs>(OnBeforeResourceLoadEventNoSecret);
                                requestEventHandler.GetResourceResponseFilterEvent +=
                                    new EventHandler<GetResourceResponseFilterEventArgs>(OnGetResourceResponseFilterEvent);
                                chromiumWebBrowser = new ExtChromiumBrowser(address);

                                if (isAuth)
                                {
                                    chromiumWebBrowser.RequestHandler = requestEventHandler;
                                }

                                RegisterJsObject();
                            }
                            //NoLogin  //不需要登录（和服务器交互不加token报文不解密）   5
                            else if (m.BigIcon?.ToLower() == "nologin")
                            {
                                // "nologin": plain browser with no request handler.
                                chromiumWebBrowser = new ExtChromiumBrowser(address);
                                RegisterJsObject();
                            }
                            //登录处理
                            else if (m.BigIcon?.ToLower() == "token")
                            {
                                // "token": the ticket travels only in the initial URL, which needs
                                // an existing query for the '&' form to be valid.
                                chromiumWebBrowser = new ExtChromiumBrowser(address + "&token=" + AuthManager.AuthTicket);
                                RegisterJsObject();
                            }
                            else
                            {
                                // Any other BigIcon value, null included, gets the full handler
                                // that may DES-wrap JSON bodies.
                                requestEventHandler.OnBeforeResourceLoadEvent +=
                                    new EventHandler<OnBeforeResourceLoadEventArgs>(OnBeforeResourceLoadEvent);
                                requestEventHandler.GetResourceResponseFilterEvent +=
                                    new EventHandler<GetResourceResponseFilterEventArgs>(OnGetResourceResponseFilterEvent);
                                chromiumWebBrowser = new ExtChromiumBrowser(address);

                                if (isAuth)
                                {
                                    chromiumWebBrowser.RequestHandler = requestEventHandler;
                                }

                                RegisterJsObject();
                            }
                            // Stops at the first matching menu, so duplicate menu URLs never
                            // configure the browser twice.
                            break;
                        }
                    }

                    if (matchedMenus == 0)
                    {
                        //特殊包含测试地址的处理  可以完成登录跳转
                        if (address.Contains("yj.corp.example") || address.Contains("NoSecret"))
                        {
                            requestEventHandler.OnBeforeResourceLoadEvent +=
                                new EventHandler<OnBeforeResourceLoadEventArgs>(OnBeforeResourceLoadEventNoSecret);
                        }
                        else
                        {
                            requestEventHandler.OnBeforeResourceLoadEvent +=
                                new EventHandler<OnBeforeResourceLoadEventArgs>(OnBeforeResourceLoadEvent);
                        }
                        requestEventHandler.GetResourceResponseFilterEvent +=
                            new EventHandler<GetResourceResponseFilterEventArgs>(OnGetResourceResponseFilterEvent);
                        //加载访问时要用的Ur
                        chromiumWebBrowser = new ExtChromiumBrowser(address);

                        if (isAuth)
                        {
                            chromiumWebBrowser.RequestHandler = requestEventHandler;
                        }
                       
                        RegisterJsObject();
                    }
                }

                // Every branch above assigns chromiumWebBrowser, so this common wiring can
                // dereference it. Adding the control to Controls at the end puts the page on
                // screen.
                chromiumWebBrowser.KeyboardHandler = new KeyboardHandler();
                chromiumWebBrowser.StartNewWindow += ChromiumWebBrowser_StartNewWindow;
                chromiumWebBrowser.FrameLoadEnd += ChromiumWebBrowser_FrameLoadEnd;
                chromiumWebBrowser.TitleChanged += ChromiumWebBrowser_TitleChanged;
                DownloadHandler download = new DownloadHandler();
                download.OnBeforeDownloadFired += Download_OnBeforeDownloadFired;
                download.OnDownloadUpdatedFired += Download_OnDownloadUpdatedFired;
                chromiumWebBrowser.DownloadHandler = download;
                MenuHandler menuHandler = new MenuHandler();
                chromiumWebBrowser.MenuHandler = menuHandler;
                this.Controls.Add(chromiumWebBrowser);
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 如果是文件下载，打开文件
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private bool NeedAddEvent(string url)
        {
            try
            {
                // True only when the URL contains "redirect.action", "fileList_" and one of three
                // portal host markers. A null url throws and the catch returns false.
                if (url.Contains("redirect.action") && url.Contains("fileList_") && (url.Contains("jingangportal") || url.Contains("jgportal") || url.Contains("jguat-portal")))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ChromiumWebBrowser_NeedAddEvent错误：" + ex.Message);
                return false;
            }

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void ChromiumWebBrowser_TitleChanged(object sender, TitleChangedEventArgs e)
        {
            // Synchronized locks on this instance, so concurrent title events are handled one at a
            // time.
            if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
            // Pages whose address contains any of six host markers keep their tab name.
            if (!(address.Contains("jingangportal") || address.Contains("jgportal") || address.Contains("jguat-portal") ||
                address.Contains("jg.logistics.example") || address.Contains("order.logistics.example") || address.Contains("order-tst.logistics.example")))
            {
                // The browser was added to this form's Controls, so its Parent is this form, which
                // is a FrmBase.
                ExtChromiumBrowser chromeBrowser = (ExtChromiumBrowser) sender;
                FrmBase formCHN = chromeBrowser.Parent as FrmBase;
                Regex reg = new Regex("[\\u4e00-\\u9fa5]");
                if (reg.IsMatch(e.Title))
                {
                    if (e.Title.Contains("?"))
                    {

                    }
                    else
                    {
                        // Title events can come from a non-UI thread, so the tab rename is
                        // marshalled onto the form's thread.
                        this.InvokeOnUiThreadIfRequired(() =>
                        {
                            NORRAREL.Framework.Client.CoreManager.FrmMainParent.GetFrmMain.SetTabPageName(formCHN, e.Title);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 下载文件后打开
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="downloadItem"></param>
        private void Download_OnDownloadUpdatedFired(IDownloadHandler handler, DownloadItem downloadItem)
        {
            // Checks the download state in order: complete, cancelled, in progress, then valid.
            // Every state hides the progress opened by OnBeforeDownloadFired, and only completion
            // shows a message.
            if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
            if (downloadItem.IsComplete)
            {
                if (this.InvokeRequired)
                {
                    // Invoke is synchronous, so the download callback thread waits until the user
                    // has closed the success message and the open-file prompt.
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.HideProgress();
                        NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox("导出/保存成功!");
                        OpenFile(downloadItem.FullPath);

                    }));
                }
                else
                {
                    this.HideProgress();
                    NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox("导出/保存成功!");
                }
            }
            else if (downloadItem.IsCancelled)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.HideProgress();
                    }));
                }
                else
                {
                    this.HideProgress();
                }
            }
            else if (downloadItem.IsInProgress)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.HideProgress();
                    }));
                }
                else
                {
                    this.HideProgress();
                }
            }
            else if (downloadItem.IsValid)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        this.HideProgress();
                    }));
                }
                else
                {
                    this.HideProgress();
                }
            }
        }
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filename">文件路径</param>
        public void OpenFile(string filename)
        {
            // Yes/No prompt with Yes as default; any other answer leaves the file unopened.
            bool isOpened = NORRAREL.Framework.Client.CoreManager.CommonUI.ShowMessageBox("您想打开文件吗？", "打开文件",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == DialogResult.Yes;
            if (isOpened)
            {
                try
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    // The path is started with the Open verb, which takes effect when the process
                    // starts through the shell and so opens the file in its associated
                    // application.
                    process.StartInfo.FileName = filename;
                    process.StartInfo.Verb = "Open";
                    process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    process.Start();
                }
                catch (System.Exception ex)
                {
                    // A failed start, such as a missing file or no associated program, is reported
                    // in an error box.
                    NORRAREL.Framework.Client.CoreManager.CommonUI.ShowErrorMessageBox(ex.Message);
                }
            }

        }

        /// <summary>
        /// Opens the export progress before the download starts; OnDownloadUpdatedFired closes it.
        /// </summary>
        private void Download_OnBeforeDownloadFired(IDownloadHandler Handler, DownloadItem downloadItem)
        {

            if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(() =>
                {
                    this.ShowProgress("正在导出数据，请稍候......");
                }));
            }
            else
            {
                this.ShowProgress("正在导出数据，请稍候......");
            }
        }

        /// <summary>
        /// 当链接加载完成后，判断是否登录，如果没有登录，调用客户端登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChromiumWebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Runs for every frame, but only the main frame marks the page loaded and injects the
            // style script.
            try
            {
                if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
                if (e.Browser.IsDisposed)
                {
                    return;
                }
                if (e.Frame.IsMain)
                {
                    // The flag is set in the continuation of GetSourceAsync on a pool thread.
                    // ContinueWith without options runs whether the task succeeded or faulted.
                    chromiumWebBrowser
                        .GetSourceAsync().ContinueWith(task =>
                        {
                            lock (CloseLock)
                            {
                                isLoadComplete = true;
                                if ((isShowProgress == true))
                                {
                                    Action action = () => { HideProgress(); };
                                    // The continuation is not on the UI thread, so HideProgress is
                                    // invoked through the main form.
                                    NORRAREL.Framework.Client.CoreManager.FrmMainParent.GetFrmMain.Invoke(action);
                                }
                            }
                        });

                    //卡口门户报表以外的页面注入样式脚本
                    if (!e.Url.Contains("h5-web/c5-portal/acceptance") && !e.Url.Contains("h5-web/c5-portal-pred/acceptance"))
                    {
                        // On every main-frame load except two acceptance report paths, appends a
                        // script element that loads a fixed remote script into the page head.
                        chromiumWebBrowser.ExecuteScriptAsync("var oHead = document.getElementsByTagName('HEAD').item(0); var oScript= document.createElement('script');oScript.type = 'text/javascript';oScript.src='https://bdwebcdn.logistics.example/h5-static/file/changeStyle.js';oHead.appendChild(oScript);");
                    }
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }

        #region 无用的方法
        /// <summary>
        /// Writes a global CEF cookie for address, named after the user's login name, with the auth
        /// ticket as its value.
        /// </summary>
        private async Task SetCookie()
        {
            ICookieManager manager = CefSharp.Cef.GetGlobalCookieManager();
            await manager.SetCookieAsync(address, new Cookie() { Name = AuthManager.AuthUserInfo.LoginName, Value = AuthManager.AuthTicket, Expires = DateTime.MinValue });
        }

        private void visitor_SendCookie(Cookie obj)
        {
        }
        #endregion

        /// <summary>
        /// 处理浏览器里的window.open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChromiumWebBrowser_StartNewWindow(object sender, NewWindowEventArgs e)
        {
            // The work is queued with BeginInvoke, so the CEF thread that raised the event is not
            // blocked.
            if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;

            Action action = () =>
            {
                try
                {
                    //关闭当前tab窗口
                    if (e.url == "about:blank")
                    {
                        // A window.open targeting about:blank closes this tab instead of opening a
                        // new one.
                        this.Close();
                    }
                    else
                    {
                        string menuname = "详情";
                        //打开链接
                        if (!string.IsNullOrEmpty(e.url))
                        {
                            // Splits the URL on '&' and takes the tab title from a segment of the
                            // form menuName:value. For example, "page?id=1&menuName:Report%20List"
                            // gives "Report List". The first segment contains the scheme colon,
                            // but its first part is never "menuName".
                            var objs = e.url.Split('&');
                            if (objs != null && objs.Length > 1)
                            {
                                foreach (var p in objs)
                                {
                                    var nc = System.Web.HttpUtility.UrlDecode(p);
                                    // The colon test runs on the raw segment, so an encoded %3A
                                    // never qualifies; only the split uses the decoded text.
                                    if (p.Contains(":"))
                                    {
                                        var mys = nc.Split(':');
                                        if (mys != null && mys.Length > 1 && mys[0] == "menuName")
                                        {
                                            menuname = mys[1];
                                        }
                                    }
                                }
                            }
                        }

                        // A single string argument, so CreateInstance picks the FrmCefSharp(object
                        // url) constructor.
                        object[] arg = new object[] { e.url };

                        var directory = AppDomain.CurrentDomain.BaseDirectory;

                        // Loads the assembly file from the application base directory and looks up
                        // the type name ignoring case.
                        var assembly = Assembly.LoadFrom(directory + "NORRAREL.Framework.Cef.Core.dll");
                        FrmBase frmCEF = assembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null,
                            arg, null, null) as FrmBase;

                        // The main form shows the new FrmCefSharp as a tab titled with menuname,
                        // "详情" unless a menuName segment was found.
                        FrmMainParent.GetFrmMain.LoadView(frmCEF, menuname, e.url);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("ChromiumWebBrowser_StartNewWindow错误：" + ex.Message);
                }
            };
            BeginInvoke(action);
        }

        #region 新增绑定事件
        /// <summary>
        ///在页面中通过onmouseover等注入javascript请求，就会触发特定的c#方法
        /// </summary>
        public void RegisterJsObject()
        {
            // Binds every type in the named event assembly that carries GlobalJsEventAttribute,
            // exposing its Instance to JavaScript under JsEventName with the non-camel-case
            // options.
            try
            {
                // A missing assembly or a type load failure jumps to the catch, so no objects are
                // bound, but the page still loads.
                Assembly loadedAssembly = Assembly.Load("C5.CRM.Cefsharp.MyJsEvent");//读取特定js事件类所在的程序集
                Type[] types = loadedAssembly.GetTypes();//获取所有类型
                foreach (Type t in types)
                {
                    object[] eventAttribute = t.GetCustomAttributes(typeof(GlobalJsEventAttribute), true);
                    if (eventAttribute.Length != 0)
                    {
                        // Only the first attribute on each type is used, including inherited ones.
                        GlobalJsEventAttribute attri = eventAttribute[0] as GlobalJsEventAttribute;
                        if (attri != null)
                        {
                            //注册全局的js访问处理函数
                            chromiumWebBrowser?.RegisterJsObject(attri.JsEventName, attri.Instance, bind);
                        }
                    }
                }
              
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }
        #endregion
#endregion
        #endregion

        #region 业务处理
   

        /// <summary>
        /// 如果有新的窗口，先请求新窗口，然后请求本窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnResourceResponseNoSecret(object sender, OnResourceResponseEventArgs eventArgs)
        {
            // Ignores responses until the page has loaded. After that, a referrer that
            // NeedAddEvent accepts opens in a new tab titled "文件下载", and this browser goes back.
            try
            {
                if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
                if (this.IsDisposed) return;
                if (!isLoadComplete)
                {
                    return;
                }
                Action action = () =>
                {
                    if (!eventArgs.Browser.IsDisposed)
                    {
                        if (NeedAddEvent(eventArgs.Request.ReferrerUrl))
                        {
                            // Runs inside the synchronous Invoke below, so this 100 ms pause
                            // blocks the UI thread.
                            Thread.Sleep(100);
                            object[] arg = new object[] { eventArgs.Request.ReferrerUrl };

                            var directory = AppDomain.CurrentDomain.BaseDirectory;
                            var assembly = Assembly.LoadFrom(directory + "NORRAREL.Framework.Cef.Core.dll");

                            FrmBase frmCEF = assembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true,
                                BindingFlags.Default, null,
                                arg, null, null) as FrmBase;

                            FrmMainParent.GetFrmMain.LoadView(frmCEF, "文件下载", eventArgs.Request.ReferrerUrl);
                            eventArgs.Browser.GoBack();
                        }

                    }
                };
                // Invoke blocks the calling CEF thread until the tab is opened.
                this.Invoke(action);
            }
            catch (Exception ex)
            {
                Logger.Write("OnResourceResponseNoSecret错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 资源加载完成后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnResourceLoadCompleteNoSecret(object sender, OnResourceLoadCompleteEventArgs eventArgs)
        {
            try
            {
                // Exceptions are only logged, under the same label as the response handler.
                if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
            }
            catch (Exception ex)
            {
                Logger.Write("OnResourceResponseNoSecret错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取静态资源存储列表
        /// </summary>
        private void Initkeyword()
        {
            try
            {
                // Extensions treated as static assets. IsStatic matches them with EndsWith, so a
                // query suffix defeats the match: "app.js?v=2" is not static and gets a token.
                strkeyword = new List<string>();
                strkeyword.Add(".js");
                strkeyword.Add(".css");
                strkeyword.Add(".eot");
                strkeyword.Add(".woff");
                strkeyword.Add(".ttf");
                strkeyword.Add(".svg");
                strkeyword.Add(".svg");
                strkeyword.Add(".bmp");
                strkeyword.Add(".jpg");
                strkeyword.Add(".png");
                strkeyword.Add(".tif");
                strkeyword.Add(".gif");
            }
            catch (Exception ex)
            {
                Logger.Write("Initkeyword错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 判断该请求接口是否是加载静态资源
        /// </summary>
        /// <returns></returns>
        private bool IsStatic(string url)
        {
            try
            {
                // Case-sensitive suffix test: "LOGO.PNG" is not static. A null url, or a null list
                // when the parameterless constructor was used, throws; the catch returns false, so
                // the request is treated as an API call.
                bool isk = false;
                foreach (var str in strkeyword)
                {
                    if (url.EndsWith(str))
                    {
                        isk = true;
                        break;
                    }
                }
                return isk;
            }
            catch (Exception ex)
            {
                Logger.Write("IsStatic错误：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 请求资源加载返回完成后执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGetResourceResponseFilterEvent(object sender, GetResourceResponseFilterEventArgs e)
        {

        }

        /// <summary>
        /// 在接口请求前的事件处理NOSECRET
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnBeforeResourceLoadEventNoSecret(object sender, OnBeforeResourceLoadEventArgs eventArgs)
        {
            // Rewrites GET and POST requests that are not static assets. A URL without a token
            // gets one and returns at once; only a URL that already carries ?token= or &token=
            // reaches the header-signing step. Every exception is swallowed, leaving the request
            // as modified so far.
            try
            {
                if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
                var request = eventArgs.Request;
                    //拦截静态资源，任何请求不对其改造
                    if (!IsStatic(request.Url) && (request.Method.ToUpper() == "POST" || request.Method.ToUpper() == "GET"))
                    {
                    // The three excluded hosts skip the token step only; their requests still get
                    // the signed headers below.
                    if (!request.Url.Contains("api.map.baidu.com") && !request.Url.Contains("piccdn.corp.example") &&
                        !request.Url.Contains("alipay.com"))
                    {
                        //如果没有带?,直接加?token
                        if (request.Url.Contains("?") == false && (request.Url.Contains("?token=") == false) && request.Url.Contains("&token=") == false)
                        {
                            // No '?' in the URL: "h/api/list" becomes
                            // "h/api/list?token=T&terminal=PC", and the request continues without
                            // signed headers.
                            request.Url = request.Url + "?token=" + AuthManager.AuthTicket;
                            if (!request.Url.Contains("terminal=PC"))
                            {
                                request.Url = request.Url + "&terminal=PC";
                            }
                            return;
                        }
                        //如果有?不带token,直接加&token
                        if (request.Url.Contains("?") && (request.Url.Contains("?token=") == false) && request.Url.Contains("&token=") == false)
                        {
                            // '?' present but no token: "h/api/list?a=1" becomes
                            // "h/api/list?a=1&token=T&terminal=PC". terminal=PC is added only when
                            // not already present.
                            request.Url = request.Url + "&token=" + AuthManager.AuthTicket;
                            if (!request.Url.Contains("terminal=PC"))
                            {
                                request.Url = request.Url + "&terminal=PC";
                            }
                            return;
                        }
                    }
                        //添加Headers
                        NameValueCollection headers = new NameValueCollection();
                        // Headers are rebuilt and replaced only when the request has a header
                        // collection; otherwise the request goes out unsigned.
                        if (request.Headers != null)
                        {
                            foreach (var key in request.Headers.AllKeys)
                            {
                                if (key?.ToLower() == "Content-Type".ToLower())
                                {
                                    // Any Content-Type containing application/json is normalized
                                    // to "application/json;charset=UTF-8"; other headers are
                                    // copied unchanged.
                                    var item = request.Headers[key].ToLower();
                                    if (item.Contains("application/json"))
                                        headers.Add(key, "application/json;charset=UTF-8");
                                    else
                                        headers.Add(key, request.Headers[key]);
                                }
                                else
                                    headers.Add(key, request.Headers[key]);
                            }
                            // Signing headers: user login, nonce, timestamp and checksum both
                            // built from the same nowDate, and the ticket. A null AuthUserInfo
                            // throws here and the catch drops all header changes.
                            headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                            headers.Add("nonce", ShaHelper.GetNonce());
                            var nowDate = DateTime.Now;
                            headers.Add("curTime", ShaHelper.GetTimeStamp(nowDate));
                            headers.Add("checkSum", ShaHelper.GetcheckSum(false, nowDate, ShaHelper.GetNonce()));
                            headers.Add("accessToken", AuthManager.AuthTicket);

                            //只计算POST的项
                            using (var postData = request.PostData)
                            {
                                //获取PostData值
                                if (postData != null)
                                {
                                    if (!request.PostData.IsDisposed)
                                    {
                                        IList<IPostDataElement> elements = postData.Elements;
                                        // Falls back to UTF-8 when the request declares no
                                        // charset.
                                        string charSet = request.GetCharSet() ?? "UTF-8";
                                        string cvalue = "";
                                        // Only byte elements count; their text is concatenated in
                                        // order, so two elements "a" and "b" give "ab". File
                                        // elements are ignored.
                                        foreach (var element in elements)
                                        {
                                            if (element.Type == PostDataElementType.Bytes)
                                            {
                                                if (string.IsNullOrEmpty(cvalue))
                                                {
                                                    cvalue = element.GetBody(charSet);
                                                }
                                                else
                                                {
                                                    cvalue = cvalue + element.GetBody(charSet);
                                                }
                                            }
                                        }
                                        // The digest is calculated over the plain body text. A GET
                                        // with no post data gets no digest header.
                                        headers.Add("digest", ShaHelper.GetRemark(cvalue));
                                    }
                                }
                            }
                            request.Headers = headers;
                        }
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 在接口请求前的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBeforeResourceLoadEvent(object sender, OnBeforeResourceLoadEventArgs e)
        {
            try
            {
                if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
                var request = e.Request;
                    //拦截静态资源，任何请求不对其改造
                    if (!IsStatic(request.Url) && (request.Method.ToUpper() == "POST" || request.Method.ToUpper() == "GET"))
                    {
                        //如果没有带?,直接加?token
                        if (request.Url.Contains("?") == false && (request.Url.Contains("?token=") == false) && request.Url.Contains("&token=") == false)
                        {
                            request.Url = request.Url + "?token=" + AuthManager.AuthTicket;
                            if (!request.Url.Contains("terminal=PC"))
                            {
                                request.Url = request.Url + "&terminal=PC";
                            }
                            return;
                        }
                        //如果有?不带token,直接加&token
                        if (request.Url.Contains("?") && (request.Url.Contains("?token=") == false) && request.Url.Contains("&token=") == false)
                        {
                            request.Url = request.Url + "&token=" + AuthManager.AuthTicket;
                            if (!request.Url.Contains("terminal=PC"))
                            {
                                request.Url = request.Url + "&terminal=PC";
                            }
                            return;
                        }
                        if (request.Url.Contains("NoSecret"))
                        {
                            isEncrypt = false;
                        }
                        else
                        {
                            isEncrypt = true;
                        }
                        //添加Headers
                        NameValueCollection headers = new NameValueCollection();
                        if (request.Headers != null)
                        {
                            foreach (var key in request.Headers.AllKeys)
                            {
                                if (key?.ToLower() == "Content-Type".ToLower())
                                {
                                    var item = request.Headers[key].ToLower();
                                    if (item.Contains("application/json"))
                                        headers.Add(key, "application/json;charset=UTF-8");
                                    else
                                        headers.Add(key, request.Headers[key]);
                                }
                                else
                                    headers.Add(key, request.Headers[key]);
                            }
                            headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                            headers.Add("nonce", ShaHelper.GetNonce());
                            var nowDate = DateTime.Now;
                            headers.Add("curTime", ShaHelper.GetTimeStamp(nowDate));
                            headers.Add("checkSum", ShaHelper.GetcheckSum(false, nowDate, ShaHelper.GetNonce()));
                            headers.Add("accessToken", AuthManager.AuthTicket);

                            //只计算POST的项
                            using (var postData = request.PostData)
                            {
                                //获取PostData值
                                if (postData != null)
                                {
                                    if (!request.PostData.IsDisposed)
                                    {
                                        IList<IPostDataElement> elements = postData.Elements;
                                        string charSet = request.GetCharSet() ?? "UTF-8";
                                        string cvalue = "";
                                        foreach (var element in elements)
                                        {
                                            if (element.Type == PostDataElementType.Bytes)
                                            {
                                                if (string.IsNullOrEmpty(cvalue))
                                                {
                                                    cvalue = element.GetBody(charSet);
                                                }
                                                else
                                                {
                                                    cvalue = cvalue + element.GetBody(charSet);
                                                }
                                            }
                                        }
                                        // The digest is taken from the plaintext before any
                                        // encryption, so it describes the original body and not
                                        // the envelope.
                                        headers.Add("digest", ShaHelper.GetRemark(cvalue));
                                        if (isEncrypt)
                                        {
                                            string contentType = "";
                                            // Reads Content-Type from the rebuilt headers, so the
                                            // normalized JSON value is seen; a request without
                                            // Content-Type leaves this empty and is not encrypted.
                                            foreach (var key in headers.AllKeys)
                                            {
                                                if (key?.ToLower() == "Content-Type".ToLower())
                                                {
                                                    contentType = headers[key];
                                                }
                                            }
                                            if (contentType.Contains("application/json"))
                                            {
                                                // Replaces the body with the JSON serialization of a
                                                // BodyRequest whose secret is the DES-encoded
                                                // original. For example, {"a":1} is sent with its
                                                // DES form in a secret property, encoded in the
                                                // request charset.
                                                BodyRequest req = new BodyRequest();
                                                req.secret = DesHelper.DesEncode(cvalue);
                                                postData.RemoveElements();
                                                var newElement = postData.CreatePostDataElement();
                                                newElement.Bytes = System.Text.Encoding.GetEncoding(charSet).GetBytes(JsonConvert.SerializeObject(req));
                                                postData.AddElement(newElement);
                                            }
                                        }
                                    }
                                }
                            }

                            // The new collection replaces all original headers, so only the copied
                            // ones and the added signing headers are sent.
                            request.Headers = headers;
                        }
                    }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }
        #endregion

        #region 关闭

        /// <summary>
        /// Synchronized locks on this instance. Closing a form whose browser was never created
        /// skips all cleanup, including hiding progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void FrmCefSharp_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            if (chromiumWebBrowser == null || chromiumWebBrowser.IsDisposed) return;
            try
            {
                lock (CloseLock)
                {
                    // Clears the load flag so script injection waits no longer treat the page as
                    // ready.
                    isLoadComplete = false;
                }

                if ((isShowProgress == true))
                {
                    Action action = () => { HideProgress(); };
                    NORRAREL.Framework.Client.CoreManager.FrmMainParent.GetFrmMain.Invoke(action);
                }

                chromiumWebBrowser.CloseDevTools();
                // Forced close, so page unload handlers cannot keep the browser open.
                chromiumWebBrowser.GetBrowser().CloseBrowser(true);
            }
            catch (Exception ex)
            {
                Logger.Write("FrmCefSharp_FormClosing错误：" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Opens the loading indicator through the main form when progress was requested;
        /// FrameLoadEnd hides it once the main frame loads.
        /// </summary>
        private void FrmCefSharp_Shown(object sender, EventArgs e)
        {
            try
            {
                if ((isShowProgress == true))
                {
                    Action action = () => { ShowProgressForm("加载中..."); };
                    NORRAREL.Framework.Client.CoreManager.FrmMainParent.GetFrmMain.Invoke(action);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmCefSharp_Shown错误：" + ex.Message);
                // On failure the indicator is hidden again so it is not left open.
                Action action = () => { HideProgress(); };
                NORRAREL.Framework.Client.CoreManager.FrmMainParent.GetFrmMain.Invoke(action);
            }
        }
    }
}
