/*
 * Turns the search page into a borderless, always-on-top popup that hides itself whenever the user
 * interacts with the main window outside it. The constructor builds the Chromium browser, binds
 * AuthInfo to page script and registers an F12 hotkey for developer tools. When first shown, the
 * popup hooks the main form's window messages through WinHook, and on load it listens to the main
 * form's Deactivate event. These are the two paths that hide it. OnRedirect waits until
 * FrameLoadEnd has marked the main frame loaded, then passes search parameters into the page's
 * onSearch function.
 */
using CefSharp;
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using Logger = NORRAREL.Framework.Core.Logger;
using NORRAREL.Framework.Client;

namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class FrmSearchText : FrmBase
    {
        public FrmSearchText()
        {
            InitializeComponent();
            // With a manual start position, the caller decides where the popup appears.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            pageUrl = ServiceConfigs.GetServiceElement("SearchMenu").ServiceAddress;
            InitWebBrowser();
            Shown += OnShown;
            this.Controls.Add(webBrowser);
            this.Resize += OnResize;
            this.Closed += OnClosed;
        }

        void OnResize(object sender, EventArgs e)
        {
            SetWindowRegion();
        }

        /// <summary>
        /// The region follows the form's own client coordinates. It keeps the top corners square
        /// and cuts a two-step notch into each bottom corner. For a 414×440 form, the bottom-right
        /// corner runs (414,438) → (413,438) → (413,439) → (412,439) → (412,440).
        /// </summary>
        public void SetWindowRegion()
        {
            Rectangle rect = new Rectangle(Location, new Size(Width, Height));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect, 180, 90);
            path.Dispose();
            //圆角宽度

            List<Point> pts = new List<Point>();
            int W = Width;
            int H = Height;
            pts.Add(new Point(0, 0));
            pts.Add(new Point(W, 0));
            pts.Add(new Point(W, H - 2));
            pts.Add(new Point(W - 1, H - 2));
            pts.Add(new Point(W - 1, H - 1));
            pts.Add(new Point(W - 2, H - 1));
            pts.Add(new Point(W - 2, H));
            pts.Add(new Point(2, H));
            pts.Add(new Point(2, H - 1));
            pts.Add(new Point(1, H - 1));
            pts.Add(new Point(1, H - 2));
            pts.Add(new Point(0, H - 2));
            Point[] point = pts.ToArray();
            GraphicsPath region = new GraphicsPath();
            // 填充多边形
            region.AddPolygon(point);
            Region oldRegion = Region;
            Region = new Region(region);
            region.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        public bool haveVlue { get; set; }

        /// <summary>
        /// Attached to the main form's Deactivate in OnLoad. If the browser, this popup or the main
        /// form is active, the popup hides only when the foreground window is not the main form or
        /// there is none; in every other case it hides at once.
        /// </summary>
        private void OnDeactivate(object sender, EventArgs e)
        {
            //因为存在父窗体导致子窗体的Deactivate事件被触发，要减去FormMainEmpty的影响
            if (FrmMainParent.GetFrmMain == null || FrmMainParent.GetFrmMain.IsDisposed)
                return;
            if (webBrowser.IsActiveControl() || this.IsActiveControl()
                || FrmMainParent.GetFrmMain.IsActiveControl())
            {
                if (Win32.GetForegroundWindow() != FrmMainParent.GetFrmMain.Handle || Win32.GetForegroundWindow() == IntPtr.Zero)
                {
                    Hide();
                }
            }
            else
            {
                Hide();
            }
        }

        public void InitWebBrowser()
        {

            this.webBrowser = new ChromiumWebBrowser(pageUrl);
            webBrowser.Dock = DockStyle.Fill;
            BindingOptions bindingOptions = new BindingOptions();
            bindingOptions.CamelCaseJavascriptNames = false;
            // Binds synchronously under the name "QRcode" with .NET member names unchanged.
            webBrowser.RegisterJsObject("QRcode", LoginAuthInfo.AuthInfo, bindingOptions);
            // The handler is given this form so that hotkeys registered through AddHotKey, such as
            // F12 for developer tools, can reach it.
            webBrowser.KeyboardHandler = new KeyboardHandler(this);
            this.webBrowser.FrameLoadEnd += FrameLoadEnd;
            InitHotkeys();
            
        }

        private void InitHotkeys()
        {
            KeyboardHandler.AddHotKey(this, OpenDeveloperTools, Keys.F12);
        }

        private void OpenDeveloperTools()
        {
            webBrowser.ShowDevTools();
        }

        /// <summary>
        /// Starts a background task so the caller is not blocked while the page is still loading.
        /// The try only covers starting that task.
        /// </summary>
        public override void OnRedirect(string url, string @params)
        {
            try
            {
                if (webBrowser != null)
                {
                    //判断界面是否加载完成
                    Task.Factory.StartNew(() =>
                    {
                        // Polls every 100 ms until FrameLoadEnd has set isLoadComplete. If the
                        // main frame never finishes loading, the task keeps waiting.
                        while (!isLoadComplete)
                        {
                            Thread.Sleep(100);
                        }
                        // The script call is made on the UI thread. haveVlue is passed as the
                        // string "True" or "False", not as a boolean.
                        UIInvoke(() =>
                        {
                            //执行JS返回值
                            webBrowser.ExecuteScriptAsync("window.localVue.onSearch", @params, haveVlue? "True" : "False");
                        });
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Write("OnRedirect错误：" + ex.Message);
            }
        }

        private void FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            try
            {
                // Only the main frame counts. The flag is set once the page source has been read
                // back, from the continuation's thread.
                if (e.Frame.IsMain)
                {
                    webBrowser.GetSourceAsync().ContinueWith((task) =>
                    {
                        isLoadComplete = true;
                    });
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        //窗体失焦的处理
        private WinHook winHook;
        private ChromiumWebBrowser webBrowser;
        private string pageUrl;
        /// <summary>
        /// Only ever set to true, never reset, so later navigations do not make OnRedirect wait
        /// again.
        /// </summary>
        private bool isLoadComplete=false;
        private void OnShown(object sender, EventArgs e)
        {

            // The hook is created only on the first Shown, so showing the popup again reuses the
            // subclassed main window. If there is no main form, the hook is created but attached
            // to nothing.
            if (winHook == null)      //确定HOOK对象为空 
            {
                winHook = new WinHook(this);    //实例化HOOK对象 
                FrmMainBase form = FrmMainParent.GetFrmMain;
                if (form != null) winHook.AssignHandle(form.Handle);     //把主窗体作为HOOK对象的句柄 
            }
        }

        //自己封装的一个HOOK类 
        private class WinHook : NativeWindow
        {
            /// <summary>
            /// Standard Win32 message identifiers used to notice clicks, moves, resizes and
            /// application switches on the main window.
            /// </summary>
            private const int WM_MOVE = 0x0003;
            private const int WM_SIZE = 0x0005;
            private const int WM_ACTIVATEAPP = 0x001C;
            private const int WM_NCLBUTTONDOWN = 0x00A1;
            private const int WM_NCRBUTTONDOWN = 0x00A4;
            private const int WM_NCMBUTTONDOWN = 0x00A7;
            private const int WM_LBUTTONDOWN = 0x0201;
            private const int WM_LBUTTONDBLCLK = 0x0203;
            private const int WM_RBUTTONDOWN = 0x0204;
            private const int WM_RBUTTONDBLCLK = 0x0206;
            private const int WM_MBUTTONDOWN = 0x0207;
            private const int WM_MBUTTONDBLCLK = 0x0209;
            private const int WM_PARENTNOTIFY = 0x0210;

            private readonly Form _tb;

            public WinHook(Form tbox)
            {
                _tb = tbox;
            }

            protected override void WndProc(ref Message m)
            {
                // For a mouse press, LParam packs x in the low word and y in the high word. The
                // point is converted to screen coordinates and tested against the popup's screen
                // rectangle, and any press outside it hides the popup.
                if (m.Msg == WM_NCLBUTTONDOWN ||
                    m.Msg == WM_NCRBUTTONDOWN ||
                    m.Msg == WM_NCMBUTTONDOWN ||
                    m.Msg == WM_LBUTTONDOWN ||
                    m.Msg == WM_LBUTTONDBLCLK ||
                    m.Msg == WM_RBUTTONDOWN ||
                    m.Msg == WM_RBUTTONDBLCLK ||
                    m.Msg == WM_MBUTTONDOWN ||
                    m.Msg == WM_MBUTTONDBLCLK)
                {  //判断鼠标是否在窗体内

                    Form parent = _tb.FindForm();
                    if (parent != null)
                    {
                        Point p = new Point((int)m.LParam);
                        Control mainForm = Control.FromHandle(Handle);
                        if (m.Msg != WM_NCLBUTTONDOWN && m.Msg != WM_NCRBUTTONDOWN && m.Msg != WM_NCMBUTTONDOWN && mainForm != null)
                            p = mainForm.PointToScreen(p);
                        Point pLocal = _tb.PointToScreen(new Point(0, 0));
                        Rectangle rc = new Rectangle(pLocal, _tb.Size);
                        if (!rc.Contains(p))
                        {
                            _tb.Hide();
                            
                        }
                    }
                }
                else if (m.Msg == WM_MOVE || m.Msg == WM_SIZE)
                {
                    // Moving or resizing the main window hides the popup instead of leaving it in
                    // a stale position.
                    _tb.Hide();
                }
                else if (m.Msg == WM_ACTIVATEAPP)
                {
                    //当界面失效时要让子窗体消失
                    if (Win32.GetForegroundWindow() != FrmMainParent.GetFrmMain.Handle || Win32.GetForegroundWindow() == IntPtr.Zero)
                    {
                        // Hides the popup when activation moves away and the main form is not the
                        // foreground window.
                        _tb.Hide();
                    }
                }
                else if (m.Msg == WM_PARENTNOTIFY)
                {
                    // WM_PARENTNOTIFY carries a child control's mouse event. WParam is compared
                    // with the same press messages, so clicks on child controls outside the popup
                    // also hide it.
                    switch ((int)m.WParam)
                    {
                        case WM_NCLBUTTONDOWN:
                        case WM_NCRBUTTONDOWN:
                        case WM_NCMBUTTONDOWN:
                        case WM_LBUTTONDOWN:
                        case WM_LBUTTONDBLCLK:
                        case WM_RBUTTONDOWN:
                        case WM_RBUTTONDBLCLK:
                        case WM_MBUTTONDOWN:
                        case WM_MBUTTONDBLCLK:
                            Form parent = _tb.FindForm();
                            if (parent != null)
                            {
                                Point p = new Point((int)m.LParam);
                                Control mainForm = Control.FromHandle(Handle);
                                if (mainForm != null)
                                    p = mainForm.PointToScreen(p);
                                Point pLocal = _tb.PointToScreen(new Point(0, 0));
                                Rectangle rc = new Rectangle(pLocal, _tb.Size);
                                if (!rc.Contains(p))
                                {
                                    _tb.Hide();
                                }
                            }
                            break;
                    }
                }
                // Every message, handled or not, still goes on to the main form's normal
                // processing.
                base.WndProc(ref m);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Paired with OnClosed, which removes this handler so the main form does not keep
            // calling a closed popup.
            FrmMainParent.GetFrmMain.Deactivate += OnDeactivate;
             
        }

        private void OnClosed(object sender, EventArgs e)
        {
            FrmMainParent.GetFrmMain.Deactivate -= OnDeactivate;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) {
                    components.Dispose();
                }
                if (winHook != null)
                {
                    // Detaches the hook from the main form's window, so that window's messages
                    // stop passing through WinHook once the popup is disposed.
                    winHook.ReleaseHandle();
                }
            }
            base.Dispose(disposing);
        }
    }
}
