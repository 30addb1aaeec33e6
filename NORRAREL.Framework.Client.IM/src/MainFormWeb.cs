/*
 * Hosts an embedded Chromium browser in a borderless, topmost tool window that serves as the chat
 * client's main panel. The constructor runs the designer layout, loads the CEF native library and
 * initializes CEF, reads or seeds the local INI settings, and builds the page address. Once the
 * window handle exists, MainForm_HandleCreated finishes setup (tray icon, size limits, menu
 * authorization) and starts a 500 ms timer, and the Load handler then creates the browser inside
 * the chat panel. Mouse moves call GuideFrm to snap the window to a screen edge and mark it
 * docked; each timer tick calls ZoomFrm, which slides a docked window out to a 3-pixel strip or
 * back depending on the cursor. Closing is turned into an off-screen move unless IMExit has set
 * canClose.
 */
using CCWin.SkinControl;
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Cef.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Cef.Core.Handlers;
using NORRAREL.SecurityCenter.Core;
using ESBasic;
using ESBasic.ObjectManagement.Managers;
using System.IO;
using System.Text;
using NIM;
using Microsoft.Win32;
using System.Media;
using NORRAREL.Framework.Client.CoreManager.ParamerModel;
using Font = System.Drawing.Font;
using Timer = System.Windows.Forms.Timer;
using static NORRAREL.Framework.Core.GlobalVar;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 主窗体，显示用户好友列表
    /// </summary>
    public class MainFormWeb : FrmBase, ITwinkleNotifySupporter
    {
        #region private fields
        /// <summary>
        /// Created in FormMainList_Load, so it is null until the Load event has run.
        /// </summary>
        ExtChromiumBrowser chromiumWebBrowser;
        /// <summary>
        /// Built in the constructor from the current working directory and handed to the browser in
        /// FormMainList_Load.
        /// </summary>
        string address;
        /// <summary>
        /// Static and shared by all instances, so the most recently constructed form decides the
        /// value that UIThreadContext returns.
        /// </summary>
        private static SynchronizationContext syncContext = null;

        /// <summary>
        /// Drag state for the title bar: set on left-button press and cleared on release, while
        /// FormLocation and mouseOffset hold the window position and the screen cursor position at
        /// the moment of the press.
        /// </summary>
        bool isMouseDown = false;
        Point FormLocation;
        Point mouseOffset;
        public static Color StyleCheckColor = Color.FromArgb(22, 129, 210);
        public static Color StyleBackColor = Color.FromArgb(24, 146, 237);
        /// <summary>
        /// Backing delegate for ReceiveNotify; the event accessors below replace it atomically
        /// instead of taking a lock.
        /// </summary>
        Action<object[], string, string, string, string> um = null;//消息通知事件
        Action<string> un = null;//图片

        //新消息提示相关
        /// <summary>
        /// 用于管理的计数都包含哪些用户:监听IM消息通知存放到集合中，key：rsDeptNo，val：IM消息集合
        /// </summary>
        ConcurrentDictionary<string, List<GetSysInformation>> _NotifyCountList = new ConcurrentDictionary<string, List<GetSysInformation>>();
        public Dictionary<string, NorrarelInformation> _NotifyList = new Dictionary<string, NorrarelInformation>();
        private readonly InvokeActionWrapper _actionWrapper;

        /// <summary>
        /// 标识窗体是引导窗体
        /// </summary>
        bool isGuide = false;

        /// <summary>
        /// 标识窗体是否收缩隐藏
        /// </summary>
        bool isShrink = false;

        /// <summary>
        /// 能否关闭窗口。
        /// 只有当主窗口的导航按钮被点击时，才会调用Close方法来关闭。
        /// 其它情况下，调用窗体的Close时，都不会真正关闭窗口。
        /// </summary>
        public bool canClose = false;
        
        bool IsInit = false;

        /// <summary>
        /// Starts as an empty list so it is never null before MainForm_HandleCreated replaces it
        /// with the authorized menus.
        /// </summary>
        private IList<AuthMenuInfo> authMenuInfos = new List<AuthMenuInfo>();

        /// <summary>
        /// Owns timZoom and notifyIcon, which are created with this container in
        /// InitializeComponent, so disposing it in Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Timer timZoom;
        private DevExpress.XtraEditors.PanelControl panelTitle;
        public DevExpress.XtraEditors.PictureEdit picBtnClose;
        private DevExpress.XtraEditors.PanelControl panelChat;
        /// <summary>
        /// Its events are wired in Initialize, and IMExit hides and disposes it.
        /// </summary>
        private TwinkleNotifyIcon notifyIcon;

        #endregion

        #region User32.dll
        /// <summary>
        /// Win32 call that returns the handle of the active window attached to the calling thread's
        /// message queue.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Win32 call that activates a top-level window attached to the calling thread's message
        /// queue and returns the previously active window's handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetActiveWindow(IntPtr hwnd);
        #endregion
       
        /// <summary>
        /// UI线程的同步机制
        /// </summary>
        public static SynchronizationContext UIThreadContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null if no MainFormWeb has been constructed yet, or if the constructor
                // failed before capturing the context.
                return syncContext;
            }
        }
        #region events
        public event Action<object[], string, string, string, string> ReceiveNotify
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: take a snapshot, build the combined delegate, and install it only
                // if the field still holds the snapshot. If another thread changed the field in
                // between, CompareExchange returns the newer value and the loop retries with it.
                Action<object[], string, string, string, string> action3;
                Action<object[], string, string, string, string> um = this.um;
                do
                {
                    action3 = um;
                    Action<object[], string, string, string, string> action4 = (Action<object[], string, string, string, string>)Delegate.Combine(action3, value);
                    um = Interlocked.CompareExchange<Action<object[], string, string, string, string>>(ref this.um, action4, action3);
                }
                while (um != action3);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same retry loop as add, using Delegate.Remove. Removing a handler that is not in
                // the list leaves it unchanged, and removing the last handler leaves the field
                // null.
                Action<object[], string, string, string, string> action3;
                Action<object[], string, string, string, string> um = this.um;
                do
                {
                    action3 = um;
                    Action<object[], string, string, string, string> action4 = (Action<object[], string, string, string, string>)Delegate.Remove(action3, value);
                    um = Interlocked.CompareExchange<Action<object[], string, string, string, string>>(ref this.um, action4, action3);
                }
                while (um != action3);
            }
        }

        public event Action<string> ReceiveImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same compare-and-swap retry loop as ReceiveNotify, applied to the image
                // delegate.
                Action<string> action3;
                Action<string> un = this.un;
                do
                {
                    action3 = un;
                    Action<string> action4 = (Action<string>)Delegate.Combine(action3, value);
                    un = Interlocked.CompareExchange<Action<string>>(ref this.un, action4, action3);
                }
                while (un != action3);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                Action<string> action3;
                Action<string> un = this.un;
                do
                {
                    action3 = un;
                    Action<string> action4 = (Action<string>)Delegate.Remove(action3, value);
                    un = Interlocked.CompareExchange<Action<string>>(ref this.un, action4, action3);
                }
                while (un != action3);
            }
        }
        #endregion
       
        #region constructor
        /// <summary>
        /// Synchronized makes the constructor body hold a lock on the new instance. Every step is
        /// inside one try, so a failure logs the error and leaves any later fields (_actionWrapper,
        /// address, syncContext) at their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public MainFormWeb()
        {
            try
            {
                // Must run first: it creates timZoom and notifyIcon, which MainForm_HandleCreated
                // and Initialize use later.
                InitializeComponent();
                // CEF has to be initialized before FormMainList_Load creates the browser.
                InitCefRunEnv();
                InitLocalSetting();
                _actionWrapper = new InvokeActionWrapper(this);
                // The rest of the setup is deferred until the window handle exists; see
                // MainForm_HandleCreated.
                this.HandleCreated += this.MainForm_HandleCreated;
                // Resolved against Environment.CurrentDirectory, not the application base
                // directory that InitCefRunEnv uses, so the page path depends on the working
                // directory the process was started with.
                address = Environment.CurrentDirectory.ToString().Replace(NORRAREL.Framework.Resources.Internationalization.GetString("System36"), NORRAREL.Framework.Resources.Internationalization.GetString("System37")) + NORRAREL.Framework.Resources.Internationalization.GetString("System38");
                // InitializeComponent has already created controls on this thread, so WinForms has
                // installed its UI SynchronizationContext by the time this value is captured.
                syncContext = SynchronizationContext.Current;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System39") + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 初始化环境
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCefRunEnv()
        {
            try
            {
                // All four CEF paths are resolved under the application base directory.
                var cefLibrary = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NORRAREL.Framework.Resources.Internationalization.GetString("System40"));
                var cefBrowser = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NORRAREL.Framework.Resources.Internationalization.GetString("System41"));
                var cefLocales = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NORRAREL.Framework.Resources.Internationalization.GetString("System42"));
                var cefRes = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NORRAREL.Framework.Resources.Internationalization.GetString("System43"));
                // If the native CEF library cannot be loaded, IsInvalid is true and CEF
                // initialization is skipped, leaving FrmBase.IsCefInitialized unchanged.
                var cefLoad = new CefLibraryHandle(cefLibrary);
                if (!cefLoad.IsInvalid)
                {
                    InitializeCef(cefBrowser, cefLocales, cefRes);
                    // Records in the shared base-class flag whether CEF actually came up.
                    FrmBase.IsCefInitialized = CefSharp.Cef.IsInitialized == true;
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, so form construction continues without CEF.
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System44") + e.Message);
            }
        }

        /// <summary>
        /// 配置文件初始化
        /// </summary>
        /// <param name="browser"></param>
        /// <param name="locales"></param>
        /// <param name="res"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeCef(string browser, string locales, string res)
        {
            try
            {
                // MultiThreadedMessageLoop lets CEF run its own message loop on a separate thread,
                // so the WinForms loop does not pump CEF work and browser callbacks can arrive off
                // the UI thread.
                var setting = new CefSettings()
                {
                    BrowserSubprocessPath = browser,
                    LocalesDirPath = locales,
                    ResourcesDirPath = res,
                    Locale = NORRAREL.Framework.Resources.Internationalization.GetString("System45"),
                    MultiThreadedMessageLoop = true,
                };
                // CEF can be initialized only once per process; a second call through the public
                // InitCefRunEnv fails and is logged by the catch below.
                CefSharp.Cef.Initialize(setting, true, false);
            }
            catch (Exception e)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System46") + e.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Initialize()
        {
            try
            {
                // Loads an assembly by file name, finds a type by name, and reads a static
                // property through reflection; the target argument to GetValue is ignored for
                // static properties. If the type or property is missing, the resulting exception
                // skips the rest of Initialize, so the tray icon is not wired and no size limits
                // are applied.
                var tdGlobalVariableType = Assembly.LoadFrom(NORRAREL.Framework.Client.CoreManager.ParamerModel.ParamerSetUtil.CorManaDllName).GetType(NORRAREL.Framework.Resources.Internationalization.GetString("System47"));
                ChooseSystem.SystemName = (string)tdGlobalVariableType.GetProperty(NORRAREL.Framework.Resources.Internationalization.GetString("System48")).GetValue(tdGlobalVariableType, null);
                // Global resources are initialized before the default icon is taken from
                // ChatBaseSettings.
                GlobalResourceManager.Initialize();
                this.Icon = ChatBaseSettings.Singleton.DefaultIcon;
                this.ShowIcon = true;
                // The handlers are attached before notifyIcon.Initialize, so they are in place for
                // anything the icon raises during initialization.
                notifyIcon.UnhandleMessageOccured += new CbGeneric<UnhandleMessageType, string>(this.notifyIcon_UnhandleMessageOccured);
                notifyIcon.UnhandleMessageGone += new CbGeneric<UnhandleMessageType, string>(this.notifyIcon_UnhandleMessageGone);
                notifyIcon.MouseClick += new MouseEventHandler(this.notifyIcon_MouseClick);
                notifyIcon.Initialize((Form)this, (ITwinkleNotifySupporter)this);
                // WinForms clamps Size to these limits. For example, a saved size of 400×900 on a
                // 1040-pixel-high working area becomes 320×900, and a saved 200×500 becomes
                // 260×700.
                this.MaximumSize = new Size(320, Screen.GetWorkingArea(this).Height); //窗口最大化高度
                this.MinimumSize = new Size(260, 700); //窗口最小化高度
                this.Size = ChatBaseSettings.Singleton.MainFormSize; //设置窗体大小           
                this.Location = ChatBaseSettings.Singleton.MainFormLocation;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System49") + ex.Message);
                return;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitLocalSetting()
        {
            try
            {

                // Creates an empty settings file if none exists, so the reads and writes below
                // have a file to work on; the using block only closes the new handle.
                if (!INIFileHelper.ExistINIFile(ChatBaseSettings.Singleton.LocalSettingsPath))
                {
                    using (FileStream fs = new FileStream(ChatBaseSettings.Singleton.LocalSettingsPath, FileMode.Create, FileAccess.ReadWrite))
                    {
                    }
                }

                ChatBaseSettings.Singleton.SoundChat = INIFileHelper.IniReadValue(NORRAREL.Framework.Resources.Internationalization.GetString("System50"), NORRAREL.Framework.Resources.Internationalization.GetString("System51"), ChatBaseSettings.Singleton.LocalSettingsPath);
                ChatBaseSettings.Singleton.SoundNotify = INIFileHelper.IniReadValue(NORRAREL.Framework.Resources.Internationalization.GetString("System52"), NORRAREL.Framework.Resources.Internationalization.GetString("System53"), ChatBaseSettings.Singleton.LocalSettingsPath);
                string sendState = INIFileHelper.IniReadValue(NORRAREL.Framework.Resources.Internationalization.GetString("System54"), NORRAREL.Framework.Resources.Internationalization.GetString("System55"), ChatBaseSettings.Singleton.LocalSettingsPath);
                string language = INIFileHelper.IniReadValue(NORRAREL.Framework.Resources.Internationalization.GetString("System56"), NORRAREL.Framework.Resources.Internationalization.GetString("System57"), ChatBaseSettings.Singleton.LocalSettingsPath);

                // A missing send-state value is written back as the default and treated as Enter.
                // A value equal to the configured key also means Enter, and any other non-empty
                // value means CtrlEnter.
                if (sendState == "")
                {
                    INIFileHelper.IniWriteValue(NORRAREL.Framework.Resources.Internationalization.GetString("System58"), NORRAREL.Framework.Resources.Internationalization.GetString("System59"), NORRAREL.Framework.Resources.Internationalization.GetString("System60"), ChatBaseSettings.Singleton.LocalSettingsPath);
                    ChatBaseSettings.Singleton.DefaultSendState = SendState.Enter;
                }
                else if (sendState == NORRAREL.Framework.Resources.Internationalization.GetString("System61"))
                {
                    ChatBaseSettings.Singleton.DefaultSendState = SendState.Enter;
                }
                else
                {
                    ChatBaseSettings.Singleton.DefaultSendState = SendState.CtrlEnter;
                }
                // An empty language value keeps whatever UseLanguage already held.
                if (language != "")
                {
                    ChatBaseSettings.Singleton.UseLanguage = language;
                }

                // The sound flags follow the same pattern: an empty value is replaced by a default
                // that is both written to the file and set in memory.
                if (ChatBaseSettings.Singleton.SoundChat == "")
                {
                    INIFileHelper.IniWriteValue(NORRAREL.Framework.Resources.Internationalization.GetString("System62"), NORRAREL.Framework.Resources.Internationalization.GetString("System63"), NORRAREL.Framework.Resources.Internationalization.GetString("System64"), ChatBaseSettings.Singleton.LocalSettingsPath);
                    ChatBaseSettings.Singleton.SoundChat = NORRAREL.Framework.Resources.Internationalization.GetString("System65");
                }
                if (ChatBaseSettings.Singleton.SoundNotify == "")
                {
                    INIFileHelper.IniWriteValue(NORRAREL.Framework.Resources.Internationalization.GetString("System66"), NORRAREL.Framework.Resources.Internationalization.GetString("System67"), NORRAREL.Framework.Resources.Internationalization.GetString("System68"), ChatBaseSettings.Singleton.LocalSettingsPath);
                    ChatBaseSettings.Singleton.SoundNotify = NORRAREL.Framework.Resources.Internationalization.GetString("System69");
                }
            }
            catch (Exception ex)
            {
                // Values already read before a failure stay in ChatBaseSettings; the remaining
                // ones keep their previous values.
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System70") + ex.Message);
                return;
            }
        }
        #endregion
        
        /// <summary>
        /// 初始化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_HandleCreated(object sender, EventArgs e)
        {
            // HandleCreated fires again if the handle is ever recreated, which would run
            // Initialize again and subscribe the tray-icon handlers a second time.
            try
            {
                this.Initialize();
                this.canClose = false;
                this.IsInit = false;
                // From here on, ZoomFrm runs every 500 ms for as long as the form exists.
                timZoom.Interval = 500; //窗口缩放时间间隔

                timZoom.Enabled = true;

                this.TopMost = true;
                 // The branch depends on ChooseSystem.SystemName, which Initialize set just above.
                 // In the first branch, a current app id that is not in GUID format throws, which
                 // skips the ShowInTaskbar line.
                 if (ChooseSystem.SystemName == ChooseSystem.C5System)
                {
                    authMenuInfos = AuthManager.GetAuthorizedMenu(new AuthMenuCriterion
                    {
                        ApplicationId = new Guid(NORRAREL.SecurityCenter.Core.AuthManager.CurrentAppId())
                    });
                }
                else
                {
                    authMenuInfos = NORRAREL.SecurityCenter.Core.AuthManager.AuthMenus;
                }
                // ShowInTaskbar is already false from InitializeComponent, so this does not change
                // the value; changing it after the handle exists would make WinForms recreate the
                // handle and run this handler again.
                this.ShowInTaskbar = false;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System71") + ex.Message);
                return;
            }
        }

        #region Method
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormMainList_Load(object sender, EventArgs e)
        {
            //注意URL加载路径
            chromiumWebBrowser = new ExtChromiumBrowser(address);
            // The request handler and keyboard handler are attached before the browser is added to
            // the panel.
            var requestEventHandler = new NORRAREL.Framework.Cef.Core.RequestEventHandler.RequestEventHandler();
            chromiumWebBrowser.RequestHandler = requestEventHandler;
            // RegisterJsObject has an empty body, so no objects are bound into the page.
            RegisterJsObject();
            chromiumWebBrowser.KeyboardHandler = new KeyboardHandler();//捕捉键盘事件
            this.panelChat.Controls.Add(chromiumWebBrowser);
            // Cef.Shutdown is subscribed only when no handler is attached yet, so loading several
            // forms does not queue more than one shutdown call.
            if (CefShutDown == null)
            {
                CefShutDown += CefSharp.Cef.Shutdown;
            }
        }
        /// <summary>
        /// 往页面中注册JS对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterJsObject()
        {
        }

        /// <summary>
        /// Reasserts TopMost once the window is first shown; MainForm_HandleCreated set it earlier
        /// as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormMainList_Shown(object sender, EventArgs e)
        {
            //保持窗口在所有窗口之上
            this.TopMost = true;
        }

        //关闭窗体
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormMainList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless IMExit has set canClose, the close is cancelled and the window is parked at
            // (-32000,-32000), off every screen. The form, timer and tray icon stay alive, and
            // notifyIcon_MouseClick brings the window back to its saved location.
            try
            {
                if (!this.canClose)
                {
                    this.Cursor = Cursors.WaitCursor;
                    e.Cancel = true;
                    this.Location = new System.Drawing.Point(-32000, -32000);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System72") + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Clearing WS_EX_APPWINDOW and setting WS_EX_TOOLWINDOW keeps the window off the taskbar
        /// and out of the Alt+Tab list, matching ShowInTaskbar being false.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~0x00040000;  // turn off WS_EX_APPWINDOW
                cp.ExStyle |= 0x00000080;   // turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNewChatForm(string friendID)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeFormSkin(string skinName)
        {

        }
        //退出程序
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IMExit()
        {
            // IMExit does not close the window itself; it only sets canClose so that a later Close
            // actually goes through.
            try
            {
                this.canClose = true;//此属性控制FormMainList_FormClosing方法中e.Cancel的赋值
                // The semaphore starts at 0 and is released by the logout callback, and WaitOne
                // blocks for at most 10 seconds. Its result is ignored, so cleanup runs even if
                // logout never reports back.
                Semaphore s = new Semaphore(0, 1);

                NIM.ClientAPI.Logout(NIMLogoutType.kNIMLogoutAppExit, r =>
                {
                    s.Release();
                });

                s.WaitOne(TimeSpan.FromSeconds(10));
                NIM.ClientAPI.Cleanup();
                NimLogin.LogoutNIM();
                // The tray icon is hidden before it is disposed, so it disappears from the
                // notification area at once.
                this.notifyIcon.Visible = false;
                this.notifyIcon.Dispose();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System74") + ex.Message);
                return;
            }
        }

        #endregion

        #region 标题栏事件

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picBtnClose_Click(object sender, EventArgs e)
        {
            // Goes through FormMainList_FormClosing, so unless canClose is set this only moves the
            // window off-screen.
            this.Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Tltle_MouseDown(object sender, MouseEventArgs e)
        {
            // //判断左键按下  
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Both the window position and the cursor position are screen coordinates, which
                // keeps the drag math in Tltle_MouseMove independent of the window moving under
                // the cursor.
                this.isMouseDown = true;
                //设置初始偏移变量  
                this.FormLocation = this.Location;
                this.mouseOffset = Control.MousePosition;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Tltle_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Tltle_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves the window by how far the cursor has travelled since the press. For
                // example, pressing at cursor (500,300) with the window at (100,50) and moving to
                // (520,310) gives _x=-20 and _y=-10, so the window moves to (120,60).
                int _x = 0, _y = 0;
                if (this.isMouseDown)
                {
                    Point pt = System.Windows.Forms.Control.MousePosition;
                    _x = this.mouseOffset.X - pt.X;
                    _y = this.mouseOffset.Y - pt.Y;
                    this.Location = new Point(this.FormLocation.X - _x, this.FormLocation.Y - _y);
                }
                //窗口引导设置
                GuideFrm();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System1") + ex.Message);
                return;
            }
        }


        #endregion

        #region 窗体隐藏事件

        /// <summary>
        /// 窗体左右隐藏处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GuideFrm()
        {
            try
            {
                ////窗口靠左隐藏
                if (this.Left < 10 && this.Left > -10)
                {
                    this.Left = 0;
                    this.isGuide = true;
                }
                else if (this.Top < 10 && this.Top > -10)
                {
                    //窗口靠顶端隐藏
                    this.Top = 0;
                    this.isGuide = true;
                }
                else if (this.Right < Screen.GetWorkingArea(this).Width + 10 && this.Right > Screen.GetWorkingArea(this).Width - 10)
                {
                    //窗口靠右隐藏 
                    this.Left = Screen.GetWorkingArea(this).Width - this.Width;
                    this.isGuide = true;
                }
                else
                {
                    // Away from all three edges, the window is marked undocked, so ZoomFrm will
                    // not hide it.
                    this.isGuide = false;
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System73") + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 窗口隐藏时， 鼠标划过窗口，窗口出来，离开窗口，窗口隐藏处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideFrm()
        {
            try
            {
                // Checks the edges in the same order as GuideFrm, so the window hides along the
                // edge it was snapped to and leaves a 3-px strip. A 300-px-wide window at Left=0
                // moves to Left=-297.
                if (this.Left == 0)
                {
                    this.Left = -(this.Width - 3);
                }
                else if (this.Top == 0)
                {
                    this.Top = -(this.Height - 3);
                }
                else if (this.Right == Screen.GetWorkingArea(this).Width)
                {
                    this.Left = Screen.GetWorkingArea(this).Width - 3;
                }
                // isShrink is set even when no branch matched. Clearing isGuide stops later ticks
                // from calling HideFrm again until GuideFrm re-marks the window as docked.
                this.isShrink = true;
                this.isGuide = false;
                this.TopMost = true;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System75") + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 鼠标划过窗口，窗口出来
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFrm()
        {
            try
            {
                // Each test undoes the matching HideFrm position. On the right edge the hidden
                // Left is width-3, so Right equals width+Width-3; for example 1920+300-3=2217
                // restores Left to 1620.
                if (this.Left == -(this.Width - 3))
                {
                    this.Left = 0;
                }
                else if (this.Top == -(this.Height - 3))
                {
                    this.Top = 0;
                }
                else if (this.Right == Screen.GetWorkingArea(this).Width + this.Width - 3)
                {
                    this.Left = Screen.GetWorkingArea(this).Width - this.Width;
                }
                // isGuide stays false here, so the window hides again only after a mouse move on
                // the title bar or form surface lets GuideFrm mark it docked once more.
                this.isShrink = false;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System76") + ex.Message);
                return;
            }

        }

        /// <summary>
        /// 鼠标离开窗口隐藏
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomFrm()
        {
            try
            {
                // Because the comparisons are strict, the inside test is effectively inclusive: X
                // from Left to Left+Width. A window hidden at Left=-297 and 300 px wide covers X
                // -297..3, so touching the screen edge at X=0 shows it.
                int posMouse_X = Control.MousePosition.X, posMouse_Y = Control.MousePosition.Y;
                int left = this.Location.X, top = this.Location.Y;
                ///鼠标划过窗口时，窗口出来
                if ((posMouse_X > left - 1 && posMouse_X < left + this.Width + 1) && (posMouse_Y > top - 1 && posMouse_Y < top + this.Height + 1))
                {
                    // Showing requires isShrink and hiding requires isGuide, so a window that is
                    // neither docked nor hidden is never moved by the timer.
                    if (this.isShrink)
                    {
                        this.ShowFrm();
                    }
                }
                else
                {
                    //否则窗口往左，上，右隐藏
                    if (this.isGuide)
                    {
                        this.HideFrm();
                    }
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System77") + ex.Message);
                return;
            }

        }
        /// <summary>
        /// Fires only when the cursor is over the form's own surface, not over child panels, which
        /// have their own handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IMMainForm_MouseMove(object sender, MouseEventArgs e)
        {
            //窗口引导设置
            GuideFrm();
        }

        /// <summary>
        /// 定时器计算窗体位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timZoom_Tick(object sender, EventArgs e)
        {
            // With a 500 ms interval, the window can take up to about half a second to slide in or
            // out after the cursor crosses its border.
            ZoomFrm();
        }
        #endregion

        //待处理消息消失
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void notifyIcon_UnhandleMessageGone(UnhandleMessageType type, string friendOrGroupID)
        {

        }

        //有待处理消息发生
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void notifyIcon_UnhandleMessageOccured(UnhandleMessageType type, string friendOrGroupID)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTwinkleState(ChatListBox listbox, string userID, bool twinkle)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Any mouse button on the tray icon restores the saved location, which also brings the
            // window back from the off-screen position set by FormMainList_FormClosing.
            this.Location = ChatBaseSettings.Singleton.MainFormLocation;
            this.BringToFront();
            this.Invalidate();
        }
        #region ITwinkleNotifySupporter 成员
        [MethodImpl(MethodImplOptions.NoInlining)]
        IChatForm ITwinkleNotifySupporter.GetChatForm(string friendID)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IChatForm ITwinkleNotifySupporter.GetExistedChatForm(string friendID)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IChatGroupForm GetChatGroupForm(string groupID)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IChatGroupForm GetExistedChatGroupForm(string groupID)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFriendName(string friendID)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetGroupName(string groupID)
        {
            return null;
        }

        /// <summary>
        /// 异步播放声音
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayAudioAsyn()
        {
            try
            {
                // The chat sound plays only when the SoundChat setting equals the enabled value
                // from the resource table; InitLocalSetting seeds SoundChat so it is not empty.
                if (ChatBaseSettings.Singleton.SoundChat == NORRAREL.Framework.Resources.Internationalization.GetString("System78"))
                {
                    SoundsHelper.PlayChatSound();
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System79") + ex.Message);
                return;
            }
        }

        //播放提示音
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlayNotifyAsyn(string musicname)
        {
            try
            {
                // Gated by the SoundNotify setting. A null or empty name plays the default notify
                // sound; otherwise the named sound is played.
                if (ChatBaseSettings.Singleton.SoundNotify == NORRAREL.Framework.Resources.Internationalization.GetString("System80"))
                {
                    if (string.IsNullOrEmpty(musicname))
                        SoundsHelper.PlayNotifySound();
                    else
                        SoundsHelper.PlayNotifySound(musicname);

                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(NORRAREL.Framework.Resources.Internationalization.GetString("System81") + ex.Message);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Icon GetHeadIcon(string userID)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Icon GetStatusIcon(UserStatus status)
        {
            return null;
        }
        public Icon Icon64
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both icon properties read ChatBaseSettings on each call, so they reflect the
                // current settings values.
                return ChatBaseSettings.Singleton.DefaultIcon;
            }
        }

        public Icon NoneIcon64
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ChatBaseSettings.Singleton.NoneIcon;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Icon GetGroupIcon(string userID)
        {
            return null;
        }
        #endregion

        #region Dispose
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposing the container releases timZoom and notifyIcon. The browser, as a child
            // control of panelChat, is disposed through the base form's control tree.
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a 300×892 borderless form with a 31-px title panel docked to the top, holding the
        /// close button, and a chat panel filling the rest. It wires the drag, timer, load, shown,
        /// closing and mouse-move handlers that the methods above rely on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timZoom = new System.Windows.Forms.Timer(this.components);
            this.panelTitle = new DevExpress.XtraEditors.PanelControl();
            this.picBtnClose = new DevExpress.XtraEditors.PictureEdit();
            this.panelChat = new DevExpress.XtraEditors.PanelControl();
            this.notifyIcon = new TwinkleNotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelChat)).BeginInit();
            this.SuspendLayout();
            // 
            // timZoom
            // 
            this.timZoom.Tick += new System.EventHandler(this.timZoom_Tick);
            // 
            // panelTitle
            // 
            this.panelTitle.Appearance.BackColor = System.Drawing.Color.White;
            this.panelTitle.Appearance.Options.UseBackColor = true;
            this.panelTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTitle.Controls.Add(this.picBtnClose);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(300, 31);
            this.panelTitle.TabIndex = 141;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Tltle_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Tltle_MouseMove);
            this.panelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Tltle_MouseUp);
            // 
            // picBtnClose
            // 
            this.picBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtnClose.EditValue = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_down;
            this.picBtnClose.Location = new System.Drawing.Point(255, 2);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.picBtnClose.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnClose.Properties.ShowMenu = false;
            this.picBtnClose.Size = new System.Drawing.Size(41, 23);
            this.picBtnClose.TabIndex = 34;
            this.picBtnClose.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.picBtnClose.Click += new System.EventHandler(this.picBtnClose_Click);
            // 
            // panelChat
            // 
            this.panelChat.Appearance.BackColor = System.Drawing.Color.White;
            this.panelChat.Appearance.Options.UseBackColor = true;
            this.panelChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChat.Location = new System.Drawing.Point(0, 31);
            this.panelChat.Name = "panelChat";
            this.panelChat.Size = new System.Drawing.Size(300, 861);
            this.panelChat.TabIndex = 142;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = null;
            this.notifyIcon.Visible = true;
            // 
            // MainFormWeb
            // 
            this.AllowDrop = true;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 892);
            this.Controls.Add(this.panelChat);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFormWeb";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainList_FormClosing);
            this.Load += new System.EventHandler(this.FormMainList_Load);
            this.Shown += new System.EventHandler(this.FormMainList_Shown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IMMainForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelChat)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
