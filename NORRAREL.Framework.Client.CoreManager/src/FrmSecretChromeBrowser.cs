/*
 * Hosts a Chromium browser in a borderless form and rewrites same-host, non-static GET and POST
 * requests before they load. The constructor builds the browser with a request handler,
 * OnBeforeResourceLoadEventNoSecret. That handler first appends token and terminal query
 * parameters. On URLs that already carry a token it adds identity and checksum headers and, for
 * JSON bodies, replaces the body with an encrypted wrapper. The shared LoginAuthInfo.AuthInfo
 * object is exposed to page script as jsEvent, and its CloseForm event closes the form. OnClosed
 * unsubscribes that event, removes the F5/F12 hotkeys added on Load, and raises AfterClose.
 */
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 网页弹出窗口。禁止设定页面大小。
    /// </summary>
    public partial class FrmSecretChromeBrowser : FrmBase
    {
        /// <summary>
        /// Created in InitWebBrowser and docked inside panelAll; the request handler checks it for
        /// null or disposal.
        /// </summary>
        private ChromiumWebBrowser webBrowser;

        public event Action AfterClose;

        public ChromiumWebBrowser WebBrowser
        {
            get { return webBrowser; }
        }
        /// <summary>
        /// Extension suffixes checked by IsStatic. It stays null until Initkeyword runs after
        /// InitWebBrowser; a lookup in that window throws, is caught and reports not static.
        /// </summary>
        List<string> strkeyword = null;
        /// <summary>
        /// Starting address for the browser and the reference host for IsPageHost, so it must be
        /// set before InitWebBrowser.
        /// </summary>
        private string pageUrl;
        private bool popup;
        private bool isEncrypt;

        /// <summary>
        /// 构造函数。禁止设定页面大小。
        /// </summary>
        /// <param name="url"></param>
        public FrmSecretChromeBrowser(string url,string title)
        {
            InitializeComponent();
            pageUrl = url;
            // With panelTop 1300 wide from the designer, this puts the close button at x = 1260.
            this.picBtnClose.Location = new System.Drawing.Point(this.panelTop.Size.Width - 40, 0);
            this.lblTitle.Text = title;
            // pageUrl is assigned first because InitWebBrowser passes it to the browser.
            InitWebBrowser();
            Initkeyword();
            // OnClosed undoes the CloseForm subscription and hotkeys made during setup.
            this.Closed += OnClosed;
        }

        /// <summary>
        /// 弹出窗口
        /// </summary>
        public FrmSecretChromeBrowser(string url, bool popup) : this(url, "")
        {
            this.popup = popup;
        }
        private void Initkeyword()
        {
            try
            {
                strkeyword= new List<string>();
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
                Logger.Write("Initkeyword错误："+ex.Message);
            }
        }
        /// <summary>
        /// Case-sensitive suffix match on the whole URL, so "app.js" is static but "app.js?v=2" and
        /// "LOGO.PNG" are not. Any exception is logged and counts as not static.
        /// </summary>
        private bool IsStatic(string url)
        {
            try
            {
                bool isstatic = false;
                foreach (string skeyword in strkeyword)
                {
                    if (url.EndsWith(skeyword))
                    {
                        isstatic = true;
                        break;
                    }
                }
                return isstatic;
            }
            catch (Exception ex)
            {
                Logger.Write("IsStatic错误：" + ex.Message);
                return false;
            }
        }

        private bool IsPageHost(string url)
        {
            Uri target;
            Uri home;
            if (!Uri.TryCreate(url, UriKind.Absolute, out target) || !Uri.TryCreate(pageUrl, UriKind.Absolute, out home))
                return false;
            return string.Equals(target.Host, home.Host, StringComparison.OrdinalIgnoreCase);
        }

        private void OnClosed(object sender, EventArgs e)
        {
            KeyboardHandler.RemoveHotKey(this.Handle);
            // Detaches from the shared AuthInfo so its CloseForm event no longer reaches this
            // closed form.
            LoginAuthInfo.AuthInfo.CloseForm -= onCloseForm;
            if (AfterClose != null) AfterClose();
        }
        /// <summary>
        /// register javascript object
        /// </summary>
        /// <param name="name"></param>
        /// <param name="objectToBind"></param>
        public void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = false)
        {
            BindingOptions op = new BindingOptions();
            op.CamelCaseJavascriptNames = camelCaseJavascriptNames;
            webBrowser.RegisterJsObject(name, objectToBind, op);
        }
        /// <summary>
        /// 初始化WebBrowser控件信息
        /// </summary>
        public void InitWebBrowser()
        {
            webBrowser = new ChromiumWebBrowser(pageUrl);
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.KeyboardHandler = new KeyboardHandler(this);
            DefaultRequestHandler requestHandler = new DefaultRequestHandler();
            requestHandler.OnBeforeResourceLoadEvent += OnBeforeResourceLoadEventNoSecret;
            webBrowser.RequestHandler = requestHandler;
            this.panelAll.Controls.Add(webBrowser);

            // The same AuthInfo object is exposed below to page script as jsEvent, and its
            // CloseForm event closes this form through onCloseForm.
            LoginAuthInfo.AuthInfo.CloseForm += onCloseForm;
            webBrowser.RegisterJsObject("jsEvent", LoginAuthInfo.AuthInfo);
        }

        public void onCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Guard order: a missing or disposed browser, a static file, a foreign host, or a method
        /// other than GET/POST each continue untouched. Only requests that pass all four checks get
        /// token parameters or signed headers.
        /// </summary>
        private CefReturnValue OnBeforeResourceLoadEventNoSecret(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            if (webBrowser == null || webBrowser.IsDisposed)
                return CefReturnValue.Continue;

            if (IsStatic(request.Url))
                return CefReturnValue.Continue;
            if (!IsPageHost(request.Url))
                return CefReturnValue.Continue;
            if (request.Method.ToUpper() != "POST" && request.Method.ToUpper() != "GET")
                return CefReturnValue.Continue;
            if (!request.Url.Contains("?") && !request.Url.Contains("?token=") && !request.Url.Contains("&token="))
            {
                request.Url = request.Url + "?token=" + AuthManager.AuthTicket;
                if (!request.Url.Contains("terminal=PC"))
                {
                    request.Url = request.Url + "&terminal=PC";
                }
                return CefReturnValue.Continue;
            }
            if (request.Url.Contains("?") && !request.Url.Contains("?token=") && !request.Url.Contains("&token="))
            {
                request.Url = request.Url + "&token=" + AuthManager.AuthTicket;
                if (!request.Url.Contains("terminal=PC"))
                {
                    request.Url = request.Url + "&terminal=PC";
                }
                return CefReturnValue.Continue;
            }
            if (request.Url.Contains("NoSecret"))
            {
                isEncrypt = false;
            }
            else
            {
                isEncrypt = true;
            }
            NameValueCollection headers = new NameValueCollection();
            if (request.Headers != null)
            {
                foreach (string key in request.Headers.AllKeys)
                {
                    // Content-Type is matched case-insensitively. Any value containing
                    // application/json is normalised to "application/json;charset=UTF-8", which
                    // the JSON check below then finds.
                    if (key != null && key.ToLower() ==
                        "Content-Type".ToLower())
                    {
                        string value = request.Headers[key].ToLower();
                        headers.Add(key, value.Contains("application/json") ? "application/json;charset=UTF-8" : request.Headers[key]);
                    }
                    else
                        headers.Add(key, request.Headers[key]);
                }
                // These headers, and the assignment back to the request, are added only when the
                // request already had a header collection.
                headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                var nonce = ShaHelper.GetNonce();
                headers.Add("nonce", nonce);
                // One timestamp feeds both curTime and checkSum, so the two are built from the
                // same moment.
                var nowTime = DateTime.Now;
                headers.Add("curTime", ShaHelper.GetTimeStamp(nowTime));
                headers.Add("checkSum", ShaHelper.GetcheckSum(false, nowTime, nonce));
                headers.Add("accessToken", AuthManager.AuthTicket);
                using (var postData = request.PostData)
                {
                    if (postData != null)
                    {
                        if (!request.PostData.IsDisposed)
                        {
                            var elements = postData.Elements;
                            var charSet = request.GetCharSet() ?? "UTF-8";
                            var bodyStr = "";
                            // Only Bytes elements contribute. They are decoded in the request
                            // charset, or UTF-8 when none is given, and concatenated in order.
                            foreach (var element in elements)
                            {
                                if (element.Type == PostDataElementType.Bytes)
                                {
                                    if (string.IsNullOrEmpty(bodyStr))
                                    {
                                        bodyStr = element.GetBody(charSet);
                                    }
                                    else
                                    {
                                        bodyStr += element.GetBody(charSet);
                                    }
                                }
                            }
                            // The digest is taken over the plain body before any encryption
                            // replaces it. A body with no Bytes elements gets the digest of "".
                            headers.Add("digest", ShaHelper.GetRemark(bodyStr));
                            if (isEncrypt)
                            {
                                var contentType = "";
                                foreach (string key in headers.AllKeys)
                                {
                                    if (key != null && key.ToLower() ==
                                   "Content-Type".ToLower())
                                    {
                                        contentType = headers[key];
                                    }
                                }

                                // Only JSON bodies are wrapped; other content types are sent as
                                // they are even when isEncrypt is true.
                                if (contentType.Contains("application/json"))
                                {
                                    // The original body becomes the DES-encoded secret field of a
                                    // BodyRequest. That object is serialized and written back as a
                                    // single Bytes element in the same charset.
                                    NORRAREL.Framework.Client.Net.BodyRequest body = new NORRAREL.Framework.Client.Net.BodyRequest();
                                    body.secret = DesHelper.DesEncode(bodyStr);
                                    postData.RemoveElements();
                                    var postDataElement = postData.CreatePostDataElement();
                                    postDataElement.Bytes = System.Text.Encoding.GetEncoding(charSet).GetBytes(JsonConvert.SerializeObject(body));
                                    postData.AddElement(postDataElement);
                                }
                            }
                        }
                    }
                }
                request.Headers = headers;
            }
            return CefReturnValue.Continue;
        }

        private void InitHotkeys()
        {
            // Registered on Load; OnClosed removes them through the form's handle.
            KeyboardHandler.AddHotKey(this, Reload, Keys.F5);//刷新页面
            KeyboardHandler.AddHotKey(this, OpenDevTools, Keys.F12);//开发者工具
        }

        private void OpenDevTools()
        {
            this.webBrowser.ShowDevTools();
        }
        private void Reload()
        {
            this.webBrowser.Reload();
        }

        private void FrmSecretChromeBrowser_Load(object sender, EventArgs e)
        {
            InitHotkeys();
            this.WindowState = FormWindowState.Normal;
        }

        private void picBtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
