/*
 * Shows a borderless, topmost pop-up with a Chromium page for switching the signed-in account,
 * then reloads the client for the new account. The page address comes from the "ChangeUserMenu"
 * service setting. LoginAuthInfo.AuthInfo is exposed to the page as QRcode, and its ChangeUser
 * event drives OnChangeUser. On a successful switch, OnChangeUser clears cached business data,
 * queues the init tasks on a new InitTaskManager bound to the main form, runs them, and raises
 * changeComplete when they finish. A WinHook attached to the main form's window hides the pop-up
 * on outside clicks, on moves and resizes, and when focus leaves the application.
 */
using CefSharp.WinForms;
using CefSharp.WinForms.Internals;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using CefSharp;
using System.Threading.Tasks;
using System.Threading;
using NORRAREL.Framework.Client;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 切换登录窗体
    /// </summary>
    public partial class FrmChangeUser : FrmBase
    {
        #region 菜单初始化任务

        /// <summary>
        /// 任务列表
        /// </summary>
        protected List<InitTaskBase> tasks;

        /// <summary>
        /// 任务管理器
        /// </summary>
        private InitTaskManager taskManager;

        #endregion

        /// <summary>
        /// 主界面切换菜单Window
        /// </summary>
        private ChromiumWebBrowser webBrowser = null;

        /// <summary>
        /// Created once in OnShown and attached to the main form's handle, so the main form's
        /// messages can hide this pop-up.
        /// </summary>
        private WinHook winHook;

        /// <summary>
        /// Read in the constructor before InitWebBrowser, because the browser is constructed with
        /// this address.
        /// </summary>
        private string pageUrl;

        /// <summary>
        /// Raised from taskManager_Complete once every queued init task has finished; the null
        /// check there covers the case of no subscribers.
        /// </summary>
        public event Action changeComplete;

        /// <summary>
        /// Set to true on a task continuation after the main frame loads; OnRedirect's background
        /// loop polls it before calling into the page.
        /// </summary>
        private bool isLoadComplete = false;

        public FrmChangeUser()
        {
            InitializeComponent();
            // The caller positions the form, and it has no border or taskbar button and stays on
            // top, so it behaves like a drop-down.
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.TopMost = true;

            pageUrl = ServiceConfigs.GetServiceElement("ChangeUserMenu").ServiceAddress;
            InitWebBrowser();
            this.Shown += OnShown;

            Controls.Add(this.webBrowser);

            // Each resize rebuilds the clipping region to match the new size; Closed detaches
            // OnDeactivate from the main form.
            this.Resize += OnResize;
            this.Closed += OnClosed;
        }

        private void OnResize(object sender, EventArgs e)
        {
            SetWindowRegion();
        }

        /// <summary>
        /// Clips the window to a 12-point polygon with square top corners and bottom corners cut by
        /// two 1-pixel steps. For Width 436 and Height 209, the right edge ends at (436,207) and
        /// steps through (435,207), (435,208) and (434,208) to (434,209); the bottom edge then runs
        /// to (2,209), and the left corner mirrors this back up to (0,207).
        /// </summary>
        public void SetWindowRegion()
        {
            Rectangle rect = new Rectangle(this.Location, new Size(this.Width, this.Height));

            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

            graphicsPath.AddArc(rect, 180, 90);

            List<Point> points = new List<Point>();
            int x = this.Width;
            int y = this.Height;
            points.Add(new Point(0, 0));
            points.Add(new Point(x, 0));
            points.Add(new Point(x, y - 2));
            points.Add(new Point(x - 1, y - 2));
            points.Add(new Point(x - 1, y - 1));
            points.Add(new Point(x - 2, y - 1));
            points.Add(new Point(x - 2, y));
            points.Add(new Point(2, y));
            points.Add(new Point(2, y - 1));
            points.Add(new Point(1, y - 1));
            points.Add(new Point(1, y - 2));
            points.Add(new Point(0, y - 2));

            Point[] poinsts = points.ToArray();

            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(poinsts);


            var oldRegion = this.Region;
            this.Region = new Region(path);
            oldRegion?.Dispose();
            path.Dispose();
            graphicsPath.Dispose();
        }

        /// <summary>
        /// Returns early if the main form is missing or disposed. If the browser, this form or the
        /// main form reports IsActiveControl, the pop-up hides only when the main form is not the
        /// foreground window. Otherwise it always hides.
        /// </summary>
        private void OnDeactivate(object sender, EventArgs e)
        {
            if (FrmMainParent.GetFrmMain == null || FrmMainParent.GetFrmMain.IsDisposed)
                return;
            else if (this.webBrowser.IsActiveControl() || this.IsActiveControl() || FrmMainParent.GetFrmMain.IsActiveControl())
            {
                if (Win32.GetForegroundWindow() != FrmMainParent.GetFrmMain.Handle || Win32.GetForegroundWindow() == IntPtr.Zero)
                {
                    this.Hide();
                }
            }
            else
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Receives the main form's window messages through AssignHandle and hides _tb in response
        /// to selected messages. Every message, handled or not, still reaches base.WndProc, so the
        /// main form keeps processing it.
        /// </summary>
        private class WinHook : NativeWindow
        {
            private readonly Form _tb = null;

            public WinHook(Form tbox)
            {
                this._tb = tbox;
            }

            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    case 0x00A1: // WM_NCLBUTTONDOWN
                    case 0x00A4: // WM_NCRBUTTONDOWN
                    case 0x00A7: // WM_NCMBUTTONDOWN
                    case 0x0201: // WM_LBUTTONDOWN
                    case 0x0203: // WM_LBUTTONDBLCLK
                    case 0x0204: // WM_RBUTTONDOWN
                    case 0x0206: // WM_RBUTTONDBLCLK
                    case 0x0207: // WM_MBUTTONDOWN
                    case 0x0209: // WM_MBUTTONDBLCLK

                        // Point(int) unpacks LParam into x from the low word and y from the high
                        // word. Client points are mapped to the screen (non-client ones already are) and tested against _tb's screen
                        // bounds; the pop-up hides only when the point falls outside them.
                        var skin = Control.FromHandle(this.Handle);

                        if (skin != null)
                        {
                            var p = m.Msg < 0x0200 ? new Point(m.LParam.ToInt32()) : skin.PointToScreen(new Point(m.LParam.ToInt32()));
                            var k = _tb.PointToScreen(new Point());
                            var rec = new Rectangle(k, _tb.Size);
                            if (!rec.Contains(p))
                            {
                                _tb.Hide();
                            }
                        }
                        break;
                    // 更改位置、大小等触发  最小化、最大化、还原窗体触发
                    case 0x0003: // WM_MOVE
                    case 0x0005: // WM_SIZE
                        _tb.Hide();
                        break;
                    // Hides the pop-up on application activation changes unless the main form is
                    // the foreground window.
                    case 0x001C: // WM_ACTIVATEAPP 应用程序激活消息
                        if (Win32.GetForegroundWindow() != FrmMainParent.GetFrmMain.Handle || Win32.GetForegroundWindow() == IntPtr.Zero)
                        {
                            this._tb.Hide();
                        }

                        break;
                    // 此处会被加载时候的拷贝Message影响
                    case 0x0210: // WM_PARENTNOTIFY

                        switch ((Int32)m.WParam)
                        {
                            case 0x00A1: // WM_NCLBUTTONDOWN
                            case 0x00A4: // WM_NCRBUTTONDOWN
                            case 0x00A7: // WM_NCMBUTTONDOWN
                            case 0x0201: // WM_LBUTTONDOWN
                            case 0x0203: // WM_LBUTTONDBLCLK
                            case 0x0204: // WM_RBUTTONDOWN
                            case 0x0206: // WM_RBUTTONDBLCLK
                            case 0x0207: // WM_MBUTTONDOWN
                            case 0x0209: // WM_MBUTTONDBLCLK
                                var form = Control.FromHandle(this.Handle);

                                if (form != null)
                                {
                                    var point = form.PointToScreen(new Point(m.LParam.ToInt32()));
                                    var origin = _tb.PointToScreen(new Point());
                                    var bounds = new Rectangle(origin, _tb.Size);
                                    if (!bounds.Contains(point))
                                    {
                                        _tb.Hide();
                                    }
                                }
                                break;
                        }

                        break;
                }
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// CamelCaseJavascriptNames is false, so the page sees .NET member names unchanged. The
        /// object is registered before the constructor adds the control to the form.
        /// </summary>
        public void InitWebBrowser()
        {
            webBrowser = new ChromiumWebBrowser(pageUrl);
            webBrowser.Dock = DockStyle.Fill;
            BindingOptions options = new BindingOptions();
            options.CamelCaseJavascriptNames = false;
            webBrowser.RegisterJsObject("QRcode", LoginAuthInfo.AuthInfo, options);
            LoginAuthInfo.AuthInfo.ChangeUser += OnChangeUser;
            webBrowser.KeyboardHandler = new KeyboardHandler(this);
            webBrowser.FrameLoadEnd += FrameLoadEnd;
            InitHotkeys();
        }

        /// <summary>
        /// Hides first so the pop-up is gone while the switch runs. If LHLoginTool.ChangeUser
        /// returns false, nothing else happens. On success, the tasks from GetTask run first and
        /// the four core tasks after them. Exceptions close progress and are reported through
        /// CommonUI.
        /// </summary>
        private void OnChangeUser(string fromUserCodeEncrypt, string toUserCodeEncrypt)
        {
            try
            {
                Hide();
                var result = LHLoginTool.ChangeUser(fromUserCodeEncrypt, toUserCodeEncrypt);
                if (result)
                {
                    clearLHData();
                    taskManager = new InitTaskManager();
                    taskManager.Complete += taskManager_Complete;
                    taskManager.Message += taskManager_Message;

                    tasks = new List<InitTaskBase>();
                    var splashTasks = GetTask();
                    if (splashTasks != null && splashTasks.Count > 0)
                    {
                        tasks?.AddRange(splashTasks);
                    }
                    tasks?.AddRange(new InitTaskBase[]
                    {
                        new InitSysInfoTask(),
                        new InitMenuTask(),
                        new InitViewTask(),
                        new InitIMTask()
                    });
                    // GetTask can return null entries when a type is missing or is not an
                    // InitTaskBase, so those entries are skipped.
                    foreach (var task in tasks)
                    {
                        if (task == null)
                            continue;

                        task.FrmMainBase = FrmMainParent.GetFrmMain;
                        taskManager.AddJob(task);
                    }

                    // Complete and Message are wired before the tasks run, so completion always
                    // reaches taskManager_Complete.
                    taskManager.Excute();
                }
            }
            catch (Exception ex)
            {
                HideProgress();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 切换账户后，清除缓存
        /// </summary>
        private void clearLHData()
        {
            try
            {
                // Loads an assembly by full path from the application base directory, creates a
                // type by name and invokes its parameterless ClearCache. A missing file, type or
                // method raises an exception, which is only logged, so the account switch
                // continues.
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                Assembly asmLogin = Assembly.LoadFile(baseDir + "Arhat.BLL.dll");
                object initTask = asmLogin.CreateInstance("Arhat.BLL.CommonBll");
                MethodInfo taskFunc = initTask.GetType().GetMethod("ClearCache");
                taskFunc.Invoke(initTask, null);
            }
            catch (Exception ex)
            {
                Logger.Write("清空clearLHData方法失败:" + ex.Message);
            }
        }

        private void InitHotkeys()
        {
            KeyboardHandler.AddHotKey(this, OpenDeveloperTools, Keys.F12);
        }

        private void OpenDeveloperTools()
        {
            webBrowser.ShowDevTools();
        }

        public override void OnRedirect(string url, string @params)
        {
            try
            {
                if (webBrowser != null)
                {
                    Task.Factory.StartNew(() =>
                    {
                        while (!isLoadComplete)
                        {
                            Thread.Sleep(100);
                        }

                        UIInvoke(() =>
                        {
                            webBrowser.ExecuteScriptAsync("onRedirect('" + EncodeScriptString(AuthManager.AuthUserInfo.Extend09) +"')");
                        });
                    });
                }
            }
            catch (Exception ex)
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
        /// Subframe loads are ignored. The flag is set only after GetSourceAsync completes, on that
        /// task's continuation thread.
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
        /// The background colour is parsed from the "MainColor" setting as an HTML colour string.
        /// The hook is created on the first show only, and is attached only if a main form exists.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            var color = ServiceConfigs.GetServiceElement("MainColor").ServiceAddress;
            this.BackColor = ColorTranslator.FromHtml(color);
            if (winHook == null)
            {
                winHook = new WinHook(this);
                var main = FrmMainParent.GetFrmMain;
                if (main != null)
                    winHook.AssignHandle(main.Handle);
            }
        }

        /// <summary>
        /// Pairs with OnClosed, which removes the same handler from the main form's Deactivate
        /// event.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            FrmMainParent.GetFrmMain.Deactivate += OnDeactivate;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            FrmMainParent.GetFrmMain.Deactivate -= OnDeactivate;
            LoginAuthInfo.AuthInfo.ChangeUser -= OnChangeUser;
            if (winHook != null)
            {
                winHook.ReleaseHandle();
                winHook = null;
            }
        }

        /// <summary>
        /// 获取菜单初始化任务
        /// </summary>
        /// <returns></returns>
        private IList<InitTaskBase> GetTask()
        {
            // Every assembly is loaded before anything is added, so a failed load leaves the list
            // empty and only the four core tasks run. A missing type yields a null entry instead.
            // The file names are resolved against the application base directory.
            List<InitTaskBase> list = new List<InitTaskBase>();

            try
            {
                Assembly asmLogin = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "C5.Common.Client.dll");
                InitTaskBase initSystemParamTask = asmLogin.CreateInstance("C5.Common.Client.SystemParamManagerTask") as InitTaskBase;
                InitTaskBase initLHParamTask = asmLogin.CreateInstance("C5.Common.Client.LHSysParamsTask") as InitTaskBase;

                Assembly asmMdm = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "C5.Mdm.Client.Service.dll");
                InitTaskBase initConcentratAreaTask = asmMdm.CreateInstance("C5.Mdm.Client.Service.InitConcentratAreaTask") as InitTaskBase;

                // The CRM assembly with the browser download task may be absent: then only its task is left out.
                Assembly asmCRM = System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "C5.CRM.Client.Common.dll") ? Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "C5.CRM.Client.Common.dll") : null;
                InitTaskBase initCefDll = asmCRM?.CreateInstance("C5.CRM.Client.Common.CefDownLoadTask") as InitTaskBase;

                // The tasks are passed to taskManager.AddJob in this order, each ahead of the core
                // tasks.
                list.Add(initLHParamTask);
                list.Add(initSystemParamTask);
                list.Add(initCefDll);
                list.Add(initConcentratAreaTask);
            }
            catch (Exception ex)
            {
                Logger.Write("切换账户加载登录任务程序集失败:" + ex);
            }

            return list;
        }

        private void taskManager_Complete()
        {
            if (changeComplete != null)
            {
                this.changeComplete();
            }
        }

        private void taskManager_Message(string message, bool stop)
        {
        }
    }
}
