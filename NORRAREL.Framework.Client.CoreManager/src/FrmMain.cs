using CefSharp;
using CefSharp.WinForms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// CurrentView, FrmBase, FrmForce and FrmLoginBase are used but not declared in this class,
    /// which is not partial, so they come from FrmMainBase. Every assignment of CurrentView in this
    /// class also sets FrmBase to the same form, and later code depends on that. For example, the
    /// selection handler sends scripts through FrmBase while it tests captions and URLs on
    /// CurrentView.
    /// </summary>
    public class FrmMain : FrmMainBase
    {
        /// <summary>
        /// Hit-test results returned from WndProc for WM_NCHITTEST. They tell the system which edge
        /// or corner of the borderless window is under the cursor.
        /// </summary>
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        /// <summary>
        /// 161 (0xA1) is WM_NCLBUTTONDOWN. Sending it with HTCAPTION makes the system start a
        /// window move, as if the title bar had been pressed.
        /// </summary>
        private const int VM_NCLBUTTONDOWN = 161;
        private const int HTCAPTION = 2;

        /// <summary>
        /// Native key-input import. The flags argument 0 means key-down, and in this class it is
        /// only called from FrmBase_Closing with the space key code 0x20.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        /// <summary>
        /// Native key-code translation. With map type 0 it turns a virtual-key code into a scan
        /// code, which FrmBase_Closing passes as bScan together with the space key.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
        private static extern byte MapVirtualKey(byte wCode, int wMap);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sends the message synchronously and returns the window procedure's result. The two drag
        /// handlers pair it with ReleaseCapture and ignore the returned value.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 浏览器
        /// </summary>
        private ChromiumWebBrowser webBrowser = null;

        //单点登录页面
        private ChromiumWebBrowser webOnceBrowser = null;
        /// <summary>
        ///根据Attr 存储对应的acase
        /// </summary>
        readonly Dictionary<string, string> _assemblyDictionary;

        /// <summary>
        /// InitViews passes each value of this dictionary to InitViewInfo after the entry assembly,
        /// and the keys are not read. _assemblyDictionary above works as a set of assembly names
        /// that have already been scanned: its values are always empty strings, and OnShowGpt also
        /// checks it to see whether the home assembly is registered.
        /// </summary>
        readonly Dictionary<string, string> _assemblyNames;
        /// <summary>
        /// 框架下视图与打开的DotNet窗体
        /// </summary>
        readonly Dictionary<string, ViewAttribute> _frmDictionary;

        /// <summary>
        /// 工作范围是否显示
        /// </summary>
        private bool _needShowWorkRange = false;
        /// <summary>
        /// 指定特定的关闭事件提示
        /// </summary>
        private static readonly Dictionary<string, string> dicSpecialNotice = new Dictionary<string, string>();
        /// <summary>
        /// 关闭提示标志，可能在关闭或卸载之前取消关闭提示（只取消本次，下次仍要提示，除非再次设为true）
        /// </summary>
        private static bool _cancelCloseNotify = false;

        private static bool _needCloseNotify = true;

        /// <summary>
        /// The IM main form is held as dynamic, so calls such as IMExit, CreateNewChatForm,
        /// refreshIM and UpdateHeadImage are bound at run time. A missing member or a null form
        /// only fails when the call runs. It is null until ShowIM has created the form.
        /// </summary>
        private dynamic _imform = null;
        /// <summary>
        /// Created in FrmMain_Load with a 10 s interval to drive Timer_OnExecute. FrmMain_Closed
        /// detaches the handler and stops it.
        /// </summary>
        private TimerHelper _Timer;
        /// <summary>
        /// The navigation page address, read from the HomeNavigat setting in the constructor.
        /// InitNavigation_Web uses it once when it creates the browser.
        /// </summary>
        private string pageUrl;
        /// <summary>
        /// Menu popup placed in screen coordinates by OnShow. The polling loop started in
        /// FrmMain_Shown hides it whenever neither it nor the main window is in front, and moving,
        /// resizing or minimizing the window hides it too.
        /// </summary>
        private FrmMenus frmMenus;
        /// <summary>
        /// Suggestion list under the search box. TxtSearch_OnShowSearch positions it the first time
        /// it is shown and feeds it JSON results through OnRedirect.
        /// </summary>
        private FrmSearchText frmSearchText;
        /// <summary>
        /// Account popup opened from lblEmp_Click. Its changeComplete event is wired to
        /// OnChangeComplete in FrmMain_Load, and that handler rebuilds the workspace for the new
        /// account.
        /// </summary>
        private FrmChangeUser frmChangeUser;
        /// <summary>
        /// Created by InitOnceLogin_Web only when the user's Extend10 value is non-empty. Each call
        /// closes the previous instance and builds a new 1x1 window that is shown and hidden at
        /// once.
        /// </summary>
        private FrmOnceLogin frmOnceLogin;
        //网点征信信息
        private creditResp creditInfo;
        //网点经理信息
        private ManagerInfoResp managerInfo;
        /// <summary>
        /// Usage record for the menu currently being tracked. An empty menuName means no record is
        /// open. setNewUseMenuInfo starts it, and RecordUseMenuTimeByUrl and CloseWriteUserTime
        /// stamp the end time and idle total, upload it, and clear or replace it.
        /// </summary>
        private NowUseMenuInfo useMenuInfo;

        /// <summary>
        /// HTML color string from the MainColor setting. The constructor applies it to the header
        /// controls, and the hover and leave handlers set it again as the sender's background.
        /// </summary>
        private string MainColor = "";
        /// <summary>
        /// Application base directory, set in FrmMain_Load before the monitoring assembly is loaded
        /// from it. OnShowYDCX declares a local variable of the same name, which hides this field
        /// there.
        /// </summary>
        private string baseDir = "";
        /// <summary>
        /// The monitoring assembly and its MainMonitor type, loaded by reflection during
        /// FrmMain_Load. FrmMain_Closed calls the type's static OnStop through _MainMonitorInfo. If
        /// loading failed at startup, that call fails as well and ends in its log-only catch.
        /// </summary>
        private Assembly _monitorInfo;
        private Type _MainMonitorInfo;
        /// <summary>
        /// Exit flag for the polling loop started in FrmMain_Shown. FrmMain_Closed sets it to true
        /// and nothing sets it back, so the loop ends once per form.
        /// </summary>
        private bool isClose = false;
        private Point lastLocation;
        /// <summary>
        /// Becomes true once the navigation page's main frame has loaded and its source has been
        /// fetched. LoadViewAfter and SetIMNewMsgToMenu wait on it in 100 ms steps, and the 10 ms
        /// loop will not send its settings script until it is true.
        /// </summary>
        private bool isLoadComplete = false;
        /// <summary>
        /// Static lock taken inside the UI-thread delegates of SetIMTabPageName and
        /// SetIMTabPageColor, so a rename and a recolor of the IM tab never run at the same time.
        /// </summary>
        private static readonly object setTabPageLock = new object();

        //失去焦点计时
        private Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Milliseconds of inactivity collected for the current usage record. Only inactive spans
        /// longer than 60 s are added, by FrmMain_Activated or at tab close, and the value goes
        /// back to 0 each time a record is uploaded.
        /// </summary>
        private long DeactivateTime = 0;
        /// <summary>
        /// Largest system idle time, in ms, that Timer_OnExecute has seen since the last upload,
        /// counted only above 60000. It is a maximum, not a sum: samples of 70000, then 130000,
        /// then 20000 leave 130000.
        /// </summary>
        private long freeTime = 0;
        /// <summary>
        /// The CallCenterType value that OnShowYDCX reads from the settings assembly. Empty or "0"
        /// lets the pasted text open the query page, and any other value does nothing.
        /// </summary>
        private string AutoAddIssue = "";
        /// <summary>
        /// The last clipboard text that Activated or Resize examined. A copy is examined only when
        /// its text differs from this value, and the field starts empty.
        /// </summary>
        private string LastClipboardText = "";

        /// <summary>
        /// Runs before the handle exists. It sets colors and window limits and publishes this form
        /// globally. Browsers, popups, IM and timers are created later, in FrmMain_Load.
        /// </summary>
        public FrmMain()
        {
            try
            {
                
                // Clears the clipboard so text copied before login does not trigger the waybill
                // routing on the first activation. Another process may hold the clipboard open, so
                // a failure is only logged.
                System.Windows.Forms.Clipboard.SetDataObject("");
            }
            catch(Exception ex)
            {
                Logger.Write("粘贴板获取失败");
            }
            

            // InitializeComponent must come first, because the next lines replace the logo and
            // recolor the controls that it creates.
            InitializeComponent();

            // One system value, ChooseSystem.C5System, gets its own logo image. Every other system
            // gets the default logo.
            picLogo.Image = ChooseSystem.SystemName == ChooseSystem.C5System ? Properties.Resources.login_logo_c5_new : Properties.Resources.login_logo_new;
            // The value must be a color string that ColorTranslator.FromHtml accepts, because the
            // next statement converts it. The constructor has no catch around that statement.
            MainColor = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("MainColor").ServiceAddress;

            // Every header part takes the configured MainColor, so the designer colors are only
            // defaults.
            picShrink.BackColor = picBtnClose.BackColor = picBtnHidden.BackColor = ucHelpCenter1.BackColor = ucMailControl1.BackColor = ucYjControl1.BackColor = panel2.BackColor = panel1.BackColor = panelTitle.BackColor = picLogo.BackColor = System.Drawing.ColorTranslator.FromHtml(MainColor);

            // Runtime setup is skipped in the designer.
            if (!DesignMode)
            {
                // The dictionaries are readonly, so the constructor is the only place they can be
                // assigned. They stay null when the form is opened in the designer.
                _assemblyDictionary = new Dictionary<string, string>();
                _assemblyNames = new Dictionary<string, string>();


                _frmDictionary = new Dictionary<string, ViewAttribute>();

                // Published globally before anything else runs, since other parts reach the main
                // form through FrmMainParent.
                FrmMainParent.GetFrmMain = this;
                pageUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("HomeNavigat").ServiceAddress;                

                //不要最大化遮住任务栏
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                // Maximized is applied after MaximumSize, so the first maximize fills the primary
                // screen's working area and leaves the taskbar visible.
                this.WindowState = FormWindowState.Maximized;

                // Shown starts the popup-hiding loop, Closing applies the one-shot cancel from
                // CancelCloseNotify, and Closed tears down IM, tabs, timers and popups.
                this.Shown += FrmMain_Shown;
                this.Closed += FrmMain_Closed;
                this.Closing += FrmMain_Closing;
            }
        }

        /// <summary>
        /// Teardown order:
        /// </summary>
        void FrmMain_Closed(object sender, EventArgs e)
        {
            try
            {
                // The IM form is told to exit before any tab is closed, including the docked IM
                // tab. The call is late-bound on the dynamic field.
                if (_imform != null) _imform.IMExit();
                if (mdiManager != null)
                {
                    // The pages are copied to a list first, so removing them does not change the
                    // collection being looped over.
                    var pages = mdiManager.Pages?.ToList();
                    if (pages?.Count > 0)
                    {
                        foreach (var item in pages)
                        {
                            // Each page leaves the tab manager before its form is closed. The
                            // FrmBase_Closing handler that LoadView attached still runs for each
                            // closing child and writes its usage record.
                            mdiManager.Pages.Remove(item);
                            var child = item.MdiChild as FrmBase;
                            child?.Close();
                        }
                    }
                }

                if (_Timer != null)
                {
                    // The handler is detached before Stop, so a tick that arrives during shutdown
                    // finds no handler to call.
                    _Timer.OnExecute -= Timer_OnExecute;
                    _Timer.Stop();
                }

                try
                {
                    //关闭安全sdk；
                    MethodInfo method = _MainMonitorInfo.GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | System.Reflection.BindingFlags.Static);
                    // OnStop is looked up with both instance and static flags but invoked with a
                    // null target, so only a static OnStop can run here.
                    method.Invoke(null, null);
                }
                catch(Exception ex)
                {
                    Logger.Write("关闭安全SDK采集电脑数据失败："+ex.Message);
                }
                

                CommonUI.CloseMsgBox();

                // After this the polling loop leaves on its next check. Work that it has already
                // queued may still run, which is why each queued pass tests frmMenus.IsDisposed
                // first.
                isClose = true;

                //取消快捷键注册
                KeyboardHandler.ClearHotKey();
                // The popups are closed after isClose is set. A queued pass of the polling loop
                // that runs later then finds frmMenus disposed and returns.
                frmMenus?.Close();
                frmSearchText.Close();
                frmChangeUser.Close();

                // The global reference is cleared before the login form is closed, so code that
                // reaches the main form through FrmMainParent no longer gets this disposed
                // instance.
                FrmMainParent.GetFrmMain = null;
                
                this.FrmLoginBase.isMainClose = true;
                this.FrmLoginBase?.Close();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        //关闭菜单
        void FrmMain_Shown(object sender, EventArgs e)
        {
            // Background loop that polls every 10 ms until FrmMain_Closed sets isClose. Each pass
            // is marshalled to the UI thread. It hides the menu popup when neither the main window
            // nor the popup is in front. While the popup is hidden and not in front, it calls the
            // page's settings script.
            Task.Factory.StartNew(() =>
            {
                while (!isClose)
                {
                    this.UIBeginInvoke(new Action(() =>
                    {
                        // The popup can be disposed while the loop is still queuing work, so every
                        // pass checks before touching its handle.
                        if (frmMenus.IsDisposed)
                            return;
                        // GetForegroundWindow is called separately for each comparison. The popup
                        // stays visible only while it or the main window is the foreground window,
                        // so switching to another application or to a separate dialog window hides
                        // it.
                        if (Win32.GetForegroundWindow() != frmMenus.Handle && Win32.GetForegroundWindow() != this.Handle)
                        {
                            frmMenus.Hide();
                        }
                        if (!frmMenus.Visible && Win32.GetForegroundWindow() != frmMenus.Handle)
                        {
                            // The script is only sent once the navigation browser exists, is
                            // initialized and its main frame has finished loading.
                            if (webBrowser != null && !webBrowser.IsDisposed && webBrowser.IsBrowserInitialized && isLoadComplete)
                            {
                                // This runs on every pass in which the popup is hidden and not in
                                // front, so window.localVue.settings() can be called up to about
                                // 100 times a second while the page is loaded.
                                webBrowser.ExecuteScriptAsync("window.localVue.settings()");
                            }
                        }
                    }));
                    // 10 ms is the polling period. Each pass queues one UIBeginInvoke, so this
                    // period sets the UI load.
                    Thread.Sleep(10);
                }
            });
        }

        /// <summary>
        /// A CancelCloseNotify request cancels exactly one close and then clears itself. The
        /// following close goes through.
        /// </summary>
        void FrmMain_Closing(object sender, CancelEventArgs e)
        {
            //如果取消关闭，则放弃执行关闭
            if (_cancelCloseNotify)
            {
                _cancelCloseNotify = false;
                e.Cancel = true;
            }
            else
                e.Cancel = false;
        }

        /// <summary>
        /// 允许关闭前提示
        /// </summary>
        /// <param name="need"></param>
        public static void NeedCloseNotify(bool need)
        {
            _needCloseNotify = need;
        }

        /// <summary>
        /// 取消关闭前提示
        /// </summary>
        public static void CancelCloseNotify()
        {
            _cancelCloseNotify = true;
        }

        /// <summary>
        /// 特定的关闭提示
        /// </summary>
        /// <param name="url"></param>
        /// <param name="message"></param>
        public static void AddSpecialNotice(string url, string message)
        {
            // The URL is lower-cased for both the check and the key, so "/A" and "/a" share one
            // entry and the first message stays. A null url throws from ToLower.
            if (!dicSpecialNotice.ContainsKey(url.ToLower()))
            {
                dicSpecialNotice.Add(url.ToLower(), message);
            }
        }
        /// <summary>
        /// 移除特定的关闭提示
        /// </summary>
        /// <param name="url"></param>
        public static void RemoveSpecialNotice(string url)
        { 
            // Lower-cases the URL the same way as AddSpecialNotice, so removal works whatever the
            // case of the URL passed in.
            if (dicSpecialNotice.ContainsKey(url.ToLower()))
            {
                dicSpecialNotice.Remove(url.ToLower());
            }
        }

        /// <summary>
        /// Only a Yes answer closes the window. Close then passes through FrmMain_Closing, where a
        /// pending CancelCloseNotify request still cancels it once.
        /// </summary>
        private void picBtnClose_Click(object sender, EventArgs e)
        {
            if (CommonUI.ShowQuestionMessageBox("您确定要退出应用程序吗？") == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void picShrink_Click(object sender, EventArgs e)
        {
            // The button toggles between Maximized and Normal. While the window is normal the icon
            // is icon_small, and while it is maximized the icon is icon_big.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                picShrink.Image = Properties.Resources.icon_small;
            }
            else
            {
                // Maximizes to the working area of the screen the window is on, not the primary
                // screen. The window then fits monitors of different sizes.
                Screen currScreen = Screen.FromControl(this);
                picShrink.Image = Properties.Resources.icon_big;
                this.MaximumSize = new Size(currScreen.WorkingArea.Width, currScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
            }
            OnHide();
            frmMenus?.Hide();
        }

        private void picBtnHidden_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            OnHide();
            frmMenus?.Hide();
        }


        //入口方法
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Startup:
            try
            {
                if (!DesignMode)
                {
                    ChangeSize();


                    this.Text = "网点管家";

                    // A missing setting or "No" keeps IM as a tab. Any other value makes it a
                    // floating window.
                    var pupsetting = StorageSettings.Instance().GetString("PopUPIM");
                    if (string.IsNullOrEmpty(pupsetting) || pupsetting == "No")
                    {
                        FrmMainParent.PopUPIM = false;
                    }
                    else
                    {
                        FrmMainParent.PopUPIM = true;
                    }

                    // Close buttons appear on every tab and in the header. NotAllowHomePageClose
                    // later hides them on the fixed pages.
                    mdiManager.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader;
                    // The search box raises three events: a waybill search, a menu picked by name,
                    // and a suggestion request carrying the current text.
                    txtSearch.SearchWayBillNo += TxtSearch_SearchWayBillNo;

                    txtSearch.OpenMenu += TxtSearch_OpenMenu;
                    txtSearch.OnShowSearch += TxtSearch_OnShowSearch;

                    // The current user code is stored before the account-switch flow can change
                    // it.
                    LoginAuthInfo.AuthInfo.oldUserCodde = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo?.UserCode;
                    // These events belong to LoginAuthInfo.AuthInfo, the object that
                    // InitNavigation_Web exposes to the navigation page as "QRcode". OpenMenu is
                    // attached through both OpenMenu and _OpenMenu, and MoveMenu toggles the
                    // navigation width through ShrinkMenu.
                    LoginAuthInfo.AuthInfo.OpenMenu += OpenMenu;
                    LoginAuthInfo.AuthInfo._OpenMenu += OpenMenu;
                    LoginAuthInfo.AuthInfo.MoveMenu += ShrinkMenu;
                    LoginAuthInfo.AuthInfo.OnShow += OnShow;
                    LoginAuthInfo.AuthInfo.OnShowChatForm += OnShowChat;
                    LoginAuthInfo.AuthInfo.OnShowGroupChatForm += OnShowGroupChat;
                    LoginAuthInfo.AuthInfo.OnShowGpt += OnShowGpt;
                    LoginAuthInfo.AuthInfo.OnGetGptConfig += OnGetGptConfig;
                    LoginAuthInfo.AuthInfo.OnHide += OnHide;
                    LoginAuthInfo.AuthInfo.OnMouseEnter += OnMouseEnter;
                    LoginAuthInfo.AuthInfo.OnCollection += OnCollection;

                    //绑定菜单中需要公用的web三方容器
                    InitNavigation_Web();

                    //初始化单点登录插件
                    InitOnceLogin_Web();


                    // The popups must exist before the polling loop started in Shown runs, because
                    // it reads frmMenus without a null check.
                    frmMenus = new FrmMenus();
                    frmSearchText = new FrmSearchText();
                    frmChangeUser = new FrmChangeUser();
                    // changeComplete fires from the account popup and runs OnChangeComplete, which
                    // closes and reopens the tabs for the new account.
                    this.frmChangeUser.changeComplete += OnChangeComplete;
                    // useMenuInfo must exist before the first tab selection, because
                    // mdiManager_SelectedPageChanged reads its menuName to decide whether a record
                    // is open.
                    useMenuInfo = new NowUseMenuInfo();
                    ucMailControl1.OnMail += OnMail;
                    ucHelpCenter1.OnHelperCenter += OnHelperCenter;
                    ucYjControl1.OnYJ += OnYJ;
                    try
                    {
                        baseDir = AppDomain.CurrentDomain.BaseDirectory;
                        // The monitoring library is loaded from the base directory with LoadFrom.
                        // A missing file, type or method throws and ends in the log-only catch
                        // below, and startup goes on without it.
                        _monitorInfo = Assembly.LoadFrom(baseDir + "NorrarelDataMonitorWin.dll");
    
                        _MainMonitorInfo = _monitorInfo.GetType("NorrarelDataMonitorWin.MainMonitor");


                        MethodInfo method = _MainMonitorInfo.GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | System.Reflection.BindingFlags.Static);
                        // OnStart is static and receives the login name, a fixed system tag and
                        // the station id. A failure only logs, and startup continues.
                        method.Invoke(null, new object[] { "", AuthManager.AuthUserInfo.LoginName, "express", AuthManager.AuthUserInfo.StationId, "", "" });
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("开启安全SDK采集电脑数据失败：" + ex.Message);
                    }
                    // During Load the handle already exists, so NIM_LoginComplete queues ShowIM
                    // with BeginInvoke. The IM form is then created after Load returns.
                    NIM_LoginComplete();

                    //如果不是共享网点；就把共享菜单移除
                    if (!GetServerHelper.ShareStation())
                    {
                        // This replaces the global menu list, so a shared-station menu is hidden
                        // from search, OpenMenu and JsOpenMenu as well.
                        AuthManager.AuthMenus = AuthManager.AuthMenus.Where(p => !p.Name.Contains("共享")).ToList();
                    }

                    //如果是网点经理 且编号为纯数字
                    if (ChooseSystem.SystemName == ChooseSystem.StationManager && Regex.IsMatch(AuthManager.AuthUserInfo.StationId, "^([0-9]*)$"))
                    {
                        // Only station-manager systems whose StationId is all digits reach this
                        // point. The pattern ^([0-9]*)$ also accepts an empty StationId. Both
                        // lookups run synchronously on the UI thread during Load.
                        creditInfo = GetServerHelper.getCreditInfo();
                        managerInfo = GetServerHelper.GetManagerInfo();
                        // The credit icon is hidden only when both sources are empty: no manager
                        // rows, and no credit level or jump link.
                        if ( ( managerInfo == null || managerInfo.data.Count <=0 ) && ( creditInfo == null || string.IsNullOrEmpty( creditInfo.levelName ) || string.IsNullOrEmpty( creditInfo.jumpUrl ) ) )
                        {
                            picCredit.Visible = false;
                        }
                        else
                        {
                            picCredit.Visible = true;
                            // This handler opens the credit link built in picCredit_MouseHover,
                            // which is why it is attached only when the icon is shown.
                            ToolTipCredit.HyperlinkClick += ToolTipCredit_HyperlinkClick;
                            ToolTipCredit.ShowShadow = true;
                        }
                    }
                    else
                    {
                        picCredit.Visible = false;
                    }



                    _Timer = new TimerHelper();
                    _Timer.Interval = 1000 * 10;
                    _Timer.Start();
                    // 10 000 ms interval. The handler is attached after Start, so the first tick
                    // may pass before it exists.
                    _Timer.OnExecute += Timer_OnExecute;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }

        }
        /// <summary>
        /// Runs every 10 s. It samples system idle time only while the window is active, because
        /// inactive time is already counted by the stopwatch.
        /// </summary>
        private void Timer_OnExecute()
        {
            try
            {
                //不在运行时
                if (!stopwatch.IsRunning)
                {
                    //获取上次操作时间
                    long last = GetInputHelper.GetLastInputTime();
                    //大于1分钟
                    if (last > 1 * 60 * 1000 && last > freeTime)
                    {
                        freeTime = last;
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Write("检测系统空闲状态异常：" + ex.Message);
            }
        }
        /// <summary>
        /// Opens a link clicked in the credit tooltip as a browser tab captioned 网点征信. If a tab
        /// with that caption is already open, LoadView redirects it to the new link instead of
        /// using the form created here.
        /// </summary>
        private void ToolTipCredit_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            object[] param = { e.Link };
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                Assembly cefAssembly = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                // CreateInstance with ignoreCase true and args { link } selects the browser form's
                // constructor that takes one argument. If the type is missing, or the result is
                // not a FrmBase, frm becomes null.
                FrmBase frm = cefAssembly.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;

                // This is the caption-matching overload, which always redirects an existing tab of
                // the same caption to the address.
                LoadView(frm, "网点征信", e.Link);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The popup uses screen coordinates and would be left behind when the window moves, so it
        /// is hidden instead.
        /// </summary>
        protected override void OnMove(EventArgs e)
        {
            if (frmMenus != null)
                frmMenus.Hide();
            base.OnMove(e);
        }

        /// <summary>
        /// The action is empty. Invoke only makes the caller wait for the UI thread.
        /// </summary>
        private void OnMouseEnter()
        {
            Action action = new Action(() =>
            {
            });

            this.Invoke(action);
        }

        /// <summary>
        /// Restores a minimized window, then sends an empty key event before SetForegroundWindow.
        /// The input event helps Windows accept the foreground change from this process.
        /// </summary>
        public static void ActivateWindow(IntPtr mainWindowHandle)
        {
            if (mainWindowHandle == Win32.GetForegroundWindow()) return;

            if (Win32.IsIconic(mainWindowHandle))
            {
                Win32.ShowWindow(mainWindowHandle, NativeConstants.SW_RESTORE);
            }
            Win32.keybd_event(0, 0, 0, 0);
            Win32.SetForegroundWindow(mainWindowHandle);
        }

        /// <summary>
        /// Sends the home page an empty redirect, if that page is open.
        /// </summary>
        private void OnCollection()
        {
            // The home form is found through the global FrmMainParent reference. FindView indexes
            // _frmDictionary directly, so the home view must already be registered or this call
            // throws.
            var frm = (FrmMainParent.GetFrmMain.FindView("/Main/FrmNewHomePage"));

            if (frm?.MdiChild != null)
            {

                FrmBase call = frm.MdiChild as FrmBase;
                if (call == null)
                {
                    return;
                }
                else
                {
                    (call as FrmBase).OnRedirect(null, null);
                }
            }
        }
        /// <summary>
        /// 查询框
        /// </summary>
        /// <param name="text"></param>
        /// <param name="isKeyDown"></param>
        public void TxtSearch_OnShowSearch(string text, bool isKeyDown)
        {
            // Both branches run the same menu search. The first branch also positions and shows
            // the list, because the list is not visible yet.
            if (!frmSearchText.Visible)
            {
                // Places the suggestion list just under the search box, in screen coordinates
                // built from the header layout.
                int x = this.Left + picLogo.Width + panel1.Location.X + txtSearch.Location.X;
                int y = this.Top + txtSearch.Location.Y + txtSearch.Height - 5;
                frmSearchText.Location = new System.Drawing.Point(x + 1, y);
                frmSearchText.Width = txtSearch.Width;
                frmSearchText.Show();
                frmSearchText.Visible = true;

                if (!string.IsNullOrEmpty(text))
                {
                    // Matches leaf menus by name, full pinyin or pinyin initials, and returns at
                    // most 10. Only id and name are sent to the list. An empty result is sent as
                    // an empty string.
                    List<AuthMenuInfo> menus = AuthManager.AuthMenus.Where(p => (p.Name.Contains(text.Trim()) || ExtensionUtils.ToPinYin(p.Name).Contains(text.ToLower()) || ExtensionUtils.ToSimplePinYin(p.Name).Contains(text.ToLower())) && p.Leaf).Take(10).ToList();
                    // haveVlue is true for any non-empty text, even when no menu matches and an
                    // empty string is sent.
                    frmSearchText.haveVlue = true;
                    var backList = menus.Select(p => new { p.Id, p.Name }).ToList();
                    frmSearchText.OnRedirect(null, menus.Count > 0 ? JsonConvert.SerializeObject(backList) : "");
                }
                else
                {
                    frmSearchText.haveVlue = false;
                    frmSearchText.OnRedirect(null, "");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(text))
                {
                    frmSearchText.haveVlue = true;
                    // The name test uses the trimmed text, while the two pinyin tests use the
                    // lower-cased text untrimmed. For example, "Ab " matches names that contain
                    // "Ab", but only pinyin strings that contain "ab " with the trailing space.
                    List<AuthMenuInfo> menus = AuthManager.AuthMenus.Where(p => (p.Name.Contains(text.Trim()) || ExtensionUtils.ToPinYin(p.Name).Contains(text.ToLower()) || ExtensionUtils.ToSimplePinYin(p.Name).Contains(text.ToLower())) && p.Leaf).Take(10).ToList();

                    var backList = menus.Select(p => new { p.Id, p.Name }).ToList();
                    frmSearchText.OnRedirect(null, menus?.Count > 0 ? JsonConvert.SerializeObject(backList) : "");
                }
                else
                {
                    frmSearchText.haveVlue = false;
                    frmSearchText.OnRedirect(null, "");
                }
            }
        }

        private void TxtSearch_OpenMenu(string menuName)
        {
            // The first menu with this exact name is used. Saving the search history runs in the
            // background, and the menu opens whether or not the save succeeds.
            AuthMenuInfo authMenu = AuthManager.AuthMenus.FirstOrDefault(p=>p.Name==menuName);
            // A name that is missing, or that belongs to a non-leaf menu, is ignored silently.
            // OpenMenu(string menuId) shows a no-permission message in the same case.
            if (authMenu != null && authMenu.Leaf)
            {
                Task.Factory.StartNew(() => 
                {
                    try
                    {
                        // The history request runs on a thread-pool task. isBranch is "1" for the
                        // C5System value and "2" for every other system, the same rule
                        // OnHelperCenter uses.
                        string url = ServiceConfigs.GetServiceElement("HistoryMenu").ServiceAddress;
                        Dictionary<string, string> param = new Dictionary<string, string>();
                        param.Add("id", authMenu.Id);
                        param.Add("name", authMenu.Name);
                        param.Add("isBranch", ChooseSystem.SystemName == ChooseSystem.C5System ? "1" : "2");
                        BNetHttpHelper.OpenHttpRequest<object, object>(url + "/v1/commonMenuConfig/addSerachHistoryConfig", param);
                    }catch(Exception ex)
                    {
                        Logger.Write("保存菜单信息失败："+ex);
                    }
                    
                });
                OpenMenu(authMenu.Id);
            }
        }

        /// <summary>
        /// Builds the three-level path used for tracking. When the leaf has no grandparent, the
        /// parent becomes the first level and the leaf fills both the second and third. For
        /// example, parent P with leaf L gives P / L / L. A non-leaf or unknown id shows the
        /// no-permission message.
        /// </summary>
        public void OpenMenu(string menuId)
        {
            AuthMenuInfo authMenu = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == menuId);

            if (authMenu != null && authMenu.Leaf)
            {
                // Both parent lookups return null when nothing matches. When the parent is
                // missing, the grandparent search compares ids with null.
                AuthMenuInfo twoMenuInfo = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == authMenu.ParentId);

                AuthMenuInfo oneMenuInfo = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == twoMenuInfo?.ParentId);

                WriteMenuInfo Info = null;

                if (oneMenuInfo == null)
                {
                    //说明没有一级
                    Info = new WriteMenuInfo();
                    Info.firMenuId = twoMenuInfo?.Id;
                    Info.firMenuName = twoMenuInfo?.Name;
                    Info.secMenuId = authMenu?.Id;
                    Info.secMenuName = authMenu?.Name;
                    Info.thiMenuId = authMenu?.Id;
                    Info.thiMenuName = authMenu?.Name;
                }
                else
                {
                    Info = new WriteMenuInfo();
                    Info.firMenuId = oneMenuInfo.Id;
                    Info.firMenuName = oneMenuInfo.Name;
                    Info.secMenuId = twoMenuInfo?.Id;
                    Info.secMenuName = twoMenuInfo?.Name;
                    Info.thiMenuId = authMenu.Id;
                    Info.thiMenuName = authMenu.Name;
                }
                // The menu and its level info are serialized to JSON. OpenMenu(menuJson,
                // levelinfo) and BeforeLoadView read them back, and so does LoadViewAfter.
                OpenMenu(JsonConvert.SerializeObject(authMenu), JsonConvert.SerializeObject(Info));
            }
            else
            {
                CommonUI.ShowMessageBox(@"您还没有这个菜单权限，快联系经理给你分配对应岗位权限哦~");
            }
        }

        /// <summary>
        /// Layout is recomputed only while visible. FrmMain_Load calls ChangeSize for the first
        /// layout.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (this.Visible)
            {
                ChangeSize();
            }
            base.OnResize(e);
        }

        /// <summary>
        /// Keeps the title bar from overlapping. The form width has a floor equal to the sum of the
        /// header widths plus fixed margins (110, 130 and 100). With the designer sizes this is
        /// 271+110+414+231+119+114+109+130+100 = 1598.
        /// </summary>
        private void ChangeSize()
        {
            int widthMin = picLogo.Width + 110 + txtSearch.Width + lblEmp.Width + ucMailControl1.Width + ucHelpCenter1.Width + ucYjControl1.Width + 130 + 100;
            if (this.Width < widthMin)
            {
                this.Width = widthMin;
            }
            // panel1 takes the form width minus 420. The search box gap is half of what exceeds
            // 760, with a minimum of 15. For example, width 1700 gives panel1 1280 and a gap of
            // 260.
            panel1.Size = new System.Drawing.Size(this.Width - 190 - 130 - 100, 50);
            int spaceing = (panel1.Width - 760) / 2;
            if (spaceing < 15)
            {
                spaceing = 15;
            }
            // Controls are laid out right to left, each placed from the X of the one to its right.
            // Moving one shifts everything to its left.
            ucHelpCenter1.Location = new Point(panel1.Width - ucHelpCenter1.Width - 8, 20);
            // The gaps between controls are 8, 8, 5 and 2 pixels, from right to left. The search
            // box leaves the computed spacing plus 3 pixels before the credit icon.
            ucMailControl1.Location = new Point(ucHelpCenter1.Location.X - ucMailControl1.Size.Width - 8, 20);
            ucYjControl1.Location = new Point(ucMailControl1.Location.X - ucYjControl1.Size.Width - 8, 20);
            lblEmp.Location = new Point(ucYjControl1.Location.X - lblEmp.Size.Width - 5, 20);
            picCredit.Location = new Point(lblEmp.Location.X - picCredit.Size.Width - 2, 20);
            // The search box sits at y 13 and the other header controls at y 20, so the taller
            // search box stays vertically centred.
            txtSearch.Location = new Point(picCredit.Location.X - txtSearch.Size.Width - spaceing - 3, 13);
        }

        /// <summary>
        /// Hovering over the logo, or over the empty title area below, hides the menu popup.
        /// </summary>
        private void picLogo_MouseEnter(object sender, EventArgs e)
        {
            frmMenus?.Hide();
        }

        private void panelTitle_MouseEnter(object sender, EventArgs e)
        {
            frmMenus?.Hide();
        }

        /// <summary>
        /// Does nothing unless the home assembly has been registered. The text "userCode@waybillNo"
        /// is passed to the home-GPT tab.
        /// </summary>
        private void OnShowGpt(string userCode, string waybillNo)
        {
            try
            {
                // This assembly name is the one InitMainForm passes when it opens the home view.
                // Finding it in _assemblyDictionary means the home view types have been
                // registered.
                if (!_assemblyDictionary.ContainsKey("C5.CRM.Client.Main"))
                {
                    return;
                }
                // ChangeView type 0 selects the tab captioned 首页-GPT. The notification then goes
                // to whichever tab is selected after that call.
                this.ChangeView("首页-GPT", 0);
                FrmBase call = (mdiManager.SelectedPage?.MdiChild) as FrmBase;
                if (call == null)
                {
                    return;
                }
                else
                {
                    (call as FrmBase).OnNotify(new object[] { userCode + "@" + waybillNo }, "1");
                }
            }
            catch (Exception ex)
            {
                Logger.Write("OnShowGpt异常:" + ex.Message);
            }
        }

        //定义地址检测列表
        private List<string> checkList = null;
        /// <summary>
        /// checkListGpt holds the GPT keywords, split on '|', and CheckClipboardText type 2 tests
        /// them. checkList above is filled by GetCheckList or GetCheckListNew and tested by type 1.
        /// </summary>
        private List<string> checkListGpt = null;
        /// <summary>
        /// Null until OnGetGptConfig parses valid settings. Its allToGpt, allToTrace, gptToTrace
        /// and pasteToGpt values choose where pasted numbers go.
        /// </summary>
        private changeGPTSetting gptsettings = null;
        //定义强制弹窗列表
        private Dictionary<string, string> forcelist = null;

        /// <summary>
        /// 获取GPT配置
        /// </summary>
        /// <param name="settings"></param>
        private void OnGetGptConfig(string settings)
        {
            // Replaces the GPT settings and rebuilds checkListGpt in place. For example, the
            // keyword "a|b" gives the entries "a" and "b". A null or unparsable settings string
            // only logs or returns, and the previous settings stay.
            try
            {
                gptsettings = DataConvert.JsonToType<changeGPTSetting>(settings);
                if (gptsettings == null)
                    return;


                if (checkListGpt == null)
                {
                    checkListGpt = new List<string>();
                }
                checkListGpt.Clear();
                if (!string.IsNullOrEmpty(gptsettings.keyword))
                {
                    string[] infoList = gptsettings.keyword.Split('|');
                    if (infoList.Length > 0)
                    {
                        foreach (string urlinfo in infoList)
                        {
                            checkListGpt.Add(urlinfo);
                        }
                    }
                }
                // When allToGpt is 0, checkList is reloaded from the server, because pasted
                // numbers may then go to the query page, which needs that list. For other values,
                // checkList keeps its current entries.
                if (gptsettings.allToGpt == 0)
                {
                    GetCheckList();
                }
            }
            catch(Exception ex)
            {
                Logger.Write("OnGetGptConfig异常:"+ex.Message);
            }
        }
        /// <summary>
        /// Joins the user code and the waybill number with '@' into the single string that
        /// CreateChatForm passes to the IM form.
        /// </summary>
        private void OnShowChat(string userCode, string waybillNo)
        {
            CreateChatForm(userCode + "@" + waybillNo);
        }

        /// <summary>
        /// Joins the group id and the waybill number with '@' for CreateNewTeamChatForm.
        /// </summary>
        private void OnShowGroupChat(string groupId, string waybillNo)
        {
            CreateNewTeamChatForm(groupId + "@" + waybillNo);
        }

        /// <summary>
        /// Opens the menu popup next to the navigation panel on the UI thread, sized from the
        /// current panel width. A non-empty menuId is passed on to the popup through OnRedirect.
        /// </summary>
        private void OnShow(string menuId)
        {
            UIInvoke(new Action(() =>
            {
                this.frmSearchText.Hide();
                this.frmChangeUser.Hide();
                //菜单栏缩放正常角度
                if (panelNavigation.Width == 190)
                {
                    // Expanded navigation: the popup starts 190 px from the form's left, below the
                    // logo, and is as tall as the navigation.
                    int x = this.Left + 190;
                    int y = this.Top + picLogo.Height;
                    int height = panelNavigation.Height;
                    // The width is the title panel width minus 215. With the designer's title
                    // width of 1427 this gives 1212, and the collapsed branch adds 145 for 1357.
                    int width = this.panelTitle.Width - 15 - 200;

                    frmMenus.Size = new Size(width, height);
                    //0731新增 菜单搜索功能
                    frmMenus.CloseSearch();

                    frmMenus.Show();
                    if (!string.IsNullOrEmpty(menuId))
                    {
                        frmMenus.OnRedirect(null, menuId);
                    }
                    // Location is set after Show, so the popup lands in the computed spot.
                    frmMenus.Location = new System.Drawing.Point(x, y);
                    frmMenus.BringToFront();
                }
                else
                {
                    //菜单栏缩放到45的时候，菜单位置需要重新计算
                    int x = this.Left + 45;
                    int y = this.Top + picLogo.Height;
                    int height = panelNavigation.Height;
                    int width = this.panelTitle.Width - 15 - 200 + 145;

                    frmMenus.Size = new Size(width, height);
                    //0731新增菜单搜索功能
                    frmMenus.CloseSearch();

                    frmMenus.Show();
                    if (!string.IsNullOrEmpty(menuId))
                    {
                        frmMenus.OnRedirect(null, menuId);
                    }
                    frmMenus.Location = new System.Drawing.Point(x, y);
                    frmMenus.BringToFront();
                }
            }));
        }

        /// <summary>
        /// Clears the search text and hides all three header popups. It runs before a menu opens,
        /// on the window buttons, on ShrinkMenu, on account switch, and when AuthInfo raises
        /// OnHide.
        /// </summary>
        public void OnHide()
        {
            if (txtSearch != null)
            {
                txtSearch.CLearSearchText();
            }
            frmMenus?.Hide();
            frmSearchText?.Hide();
            frmChangeUser?.Hide();
        }
        /// <summary>
        /// BeforeLoadView
        /// </summary>
        /// <param name="pamarms"></param>
        private void BeforeLoadView(object[] pamarms)
        {
            // pamarms holds the menu JSON, the level JSON and an empty string. ShowWorkRangeDialog
            // can open a modal window here, so the page opens only after it closes. The click
            // count is then sent on a background task with the level JSON, the empty element and
            // the menu name.
            try
            {
                if (CurrentView != null && CurrentView.Url != null)
                {
                    // The waybill query page gets a chance to close its overlay before another
                    // page takes focus.
                    if (CurrentView.Url.Contains("opOrders?"))
                    {
                        this.FrmBase.OnExecuteScript("waybillNoCloseOsd", "");
                    }
                }
                

                // A failure in any of these steps is only logged. OpenMenu goes on to open the
                // page anyway.
                AuthMenuInfo authMenu = JsonConvert.DeserializeObject<AuthMenuInfo>(pamarms[0].ToString());
                GetServerHelper.ShowExamDialog(pamarms[0].ToString());
                ShowWorkRangeDialog(pamarms[0].ToString());
                string[] listinfo = { pamarms[1].ToString(), pamarms[2].ToString(), authMenu.Name };
                Task.Factory.StartNew(() => {
                    GetServerHelper.WriteMenucount(listinfo);
                });
            }
            catch(Exception ex)
            {
                Logger.Write("菜单埋点BeforeLoadView错误:" + ex.Message);
            }
        }

        /// <summary>
        /// 显示网点工作范围
        /// </summary>
        private void ShowWorkRangeDialog(string levelinfo)
        {
            // The dialog opens only when WorkRangeTag is false, the station type is exactly
            // "BRANCH", it has not been shown yet, and the server says it is needed. WorkRangeTag
            // must parse as a boolean: any other text throws, is logged, and no dialog appears.
            try
            {
                string workRangeTag = ServiceConfigs.GetServiceElement("WorkRangeTag").ServiceAddress;
                bool _IsWorkRangeTag = System.Convert.ToBoolean(workRangeTag);
                string showStationType = "BRANCH"; //是否可以显示工作范围的网点类型
                string stationType = AuthManager.AuthUserInfo.StationType;

                if (!_IsWorkRangeTag && !string.IsNullOrEmpty(stationType) && stationType.Equals(showStationType) && !_needShowWorkRange)
                {
                    bool _needShow = GetServerHelper.NeedWorkRangeDialog(levelinfo);
                    if (_needShow)
                    {
                        _needShowWorkRange = true;

                        string workRangeTestsUrl = ServiceConfigs.GetServiceElement("WorkRangeAddress").ServiceAddress;
                        string url = workRangeTestsUrl + "?1=1&stationCode=" + AuthManager.AuthUserInfo.StationId;
                        FrmSecretChromeBrowser frm = new FrmSecretChromeBrowser(url, "工作范围设置")
                        {
                            FormBorderStyle = FormBorderStyle.None,
                            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                            ControlBox = false,
                            Size = new System.Drawing.Size(1200, 620)
                        };
                        frm.BringToFront();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ShowWorkRangeDialog错误:" + e.Message);
            }
        }

        /// <summary>
        /// Waits on a worker thread for the navigation page to load, then highlights the opened
        /// menu through openMenuBubble. The id is JSON-quoted before it is put into the script.
        /// </summary>
        private void LoadViewAfter(object[] pamarms)
        {
            try
            {
                if (webBrowser != null)
                {
                    Task.Factory.StartNew(() => 
                    {
                        // There is no time limit. The task waits until the first main-frame load
                        // has completed.
                        while (!isLoadComplete)
                        {
                            Thread.Sleep(100);
                        }
                        UIBeginInvoke(new Action(() => {
                            // pamarms[0] is the menu JSON that OpenMenu passed in. A menu without
                            // an Id leaves the navigation highlight unchanged.
                            string newMenu = pamarms[0].ToString();
                            AuthMenuInfo authMenu = JsonConvert.DeserializeObject<AuthMenuInfo>(newMenu);
                            if (authMenu != null && !string.IsNullOrEmpty(authMenu.Id))
                            {
                                if (webBrowser != null && !webBrowser.IsDisposed && webBrowser.IsBrowserInitialized && isLoadComplete)
                                {
                                    webBrowser.ExecuteScriptAsync("openMenuBubble(" + JsonConvert.SerializeObject(authMenu.Id) + ")");
                                }
                            }
                        }));
                        
                    });
                   
                }
            }catch(Exception ex)
            {
                Logger.Write("LoadViewAfter错误：" + ex.Message);
            }
        }
        #region 菜单初始化
        /// <summary>
        /// 注册导航菜单的快捷键
        /// </summary>
        private void InitHotkeys()
        {
            //F5刷新页面
            KeyboardHandler.AddHotKey(this, ReloadHtml, Keys.F5);

            //F12打开调试工具
            KeyboardHandler.AddHotKey(this, OpenDevTools, Keys.F12);
        }

        /// <summary>
        /// F12 handler. It opens the Chromium developer tools for the navigation page only, not for
        /// browser tabs.
        /// </summary>
        private void OpenDevTools()
        {
            webBrowser.ShowDevTools();
        }

        /// <summary>
        /// Reloads the menu data before the page, so the reloaded navigation shows the current
        /// permissions. Reload(true) bypasses the cache.
        /// </summary>
        public void ReloadHtml()
        {
            LHLoginTool.ReloadMenus();
            webBrowser.Reload(true);
        }

        /// <summary>
        /// 初始化单号栏web容器
        /// </summary>
        public void InitNavigation_Web()
        {
            
            // Builds the single navigation browser: load and initialization events, the F5 and F12
            // hotkeys, the script object, and docking into panelNavigation. This is the webBrowser
            // field that every navigation script later goes through.
            webBrowser = new ChromiumWebBrowser(pageUrl);
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.KeyboardHandler = new KeyboardHandler(this);
            webBrowser.FrameLoadEnd += WebBrowser_FrameLoadEnd;
            //跟浏览器通讯
            InitHotkeys();
            CefSharp.BindingOptions options = new CefSharp.BindingOptions();
            // With CamelCaseJavascriptNames false, the .NET member names keep their casing in
            // script, so the page must call them with their exact names.
            options.CamelCaseJavascriptNames = false;
            // The object is registered before the control is added and initialized. CefSharp's
            // legacy binding only applies to objects registered before the browser is created.
            webBrowser.RegisterJsObject("QRcode", LoginAuthInfo.AuthInfo, options);
            webBrowser.IsBrowserInitializedChanged += WebBrowser_IsBrowserInitializedChanged;
            panelNavigation.Controls.Add(webBrowser);
            // 190 replaces the designer width of 271. ShrinkMenu and OnShow compare against this
            // value to tell expanded from collapsed.
            panelNavigation.Width = 190;
        }
        /// <summary>
        /// 初始化单点登录
        /// </summary>
        public void InitOnceLogin_Web()
        {
            // Does nothing when there is no user info or when Extend10 is empty. Otherwise it
            // replaces any earlier sign-in window with one built from Extend10.
            if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo != null &&
                !string.IsNullOrEmpty(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.Extend10))
            {
                int x = this.Left + picLogo.Width - 10;
                int y = this.Top + txtSearch.Location.Y + txtSearch.Height;

                if (frmOnceLogin != null)
                    frmOnceLogin.Close();

                frmOnceLogin = new FrmOnceLogin(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.Extend10);
                                
                frmOnceLogin.Location = new System.Drawing.Point(x + 1, y);
                frmOnceLogin.Width = 1;
                frmOnceLogin.Height = 1;
                // Show followed at once by Hide creates the window and its handle without leaving
                // it on screen. At 1x1 pixels it is hardly drawn in between.
                frmOnceLogin.Show();
                frmOnceLogin.Hide();
            }
        }

        /// <summary>
        /// Refresh runs on the UI thread once the Chromium browser reports initialization.
        /// </summary>
        private void WebBrowser_IsBrowserInitializedChanged(object sender, IsBrowserInitializedChangedEventArgs e)
        {
            UIInvoke(new Action(() => 
            {
                webBrowser.Refresh();
            }));
        }

        /// <summary>
        /// isLoadComplete is set only after GetSourceAsync completes for the main frame. The
        /// waiting loops in LoadViewAfter and SetIMNewMsgToMenu rely on this. The flag is never
        /// cleared, not even by ReloadHtml.
        /// </summary>
        private void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            try
            {
                if (e.Frame.IsMain)
                {
                    // The continuation runs whether GetSourceAsync succeeds or fails, so the flag
                    // is set in either case.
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



        #endregion

        /// <summary>
        /// Toggles the navigation between 190 (expanded) and 45 (collapsed). OnShow positions the
        /// menu popup from these two widths.
        /// </summary>
        public override void ShrinkMenu()
        {

            // Any width other than 190 counts as collapsed, so a toggle from any other width
            // expands to 190.
            Action action = new Action(() =>
            {
                if (panelNavigation.Width == 190)
                {
                    panelNavigation.Width = 45;
                }
                else
                {
                    panelNavigation.Width = 190;
                }
                panelNavigation.Refresh();
                OnHide();
            });
            this.UIInvoke(action);
        }

        private bool IsMatchUrl(string url)
        {
            string urlExp = @"(ht|f)tp(s?)\:\/\/[0-9a-zA-Z](([-.\w]*[0-9a-zA-Z])*)(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)?";
            return Regex.IsMatch(url, urlExp);
        }

        /// <summary>
        /// Runs on the UI thread.
        /// </summary>
        public void OpenMenu(string menuJson, string levelinfo)
        {
            // The whole flow runs as one UI-thread action. Popups are hidden, BeforeLoadView runs
            // its dialogs and counting, the page opens according to OpenModel, Addition and Url,
            // and LoadViewAfter highlights the menu in the navigation page.
            Action action = new Action(() =>
            {
                this.OnHide();
                object[] pamarms = { menuJson, levelinfo, "" };
                BeforeLoadView(pamarms);

                AuthMenuInfo menu = JsonConvert.DeserializeObject<AuthMenuInfo>(menuJson);
                if (menu != null)
                {
                    // ShowDialog menus load an assembly from Addition and create the type named in
                    // Url. They return early, so the navigation highlight is skipped for them.
                    if (menu.OpenModel == "ShowDialog")
                    {
                        // Addition is used as an assembly path and Url as the full type name. A
                        // type that cannot be created as a FrmBase gives null, and nothing is
                        // shown.
                        Assembly cefAss = Assembly.LoadFrom(menu.Addition);
                        FrmBase frm = cefAss.CreateInstance(menu.Url) as FrmBase;
                        frm?.ShowDialog();
                        return;
                    }

                    // A non-empty Addition means the menu belongs to a plugin assembly. A web URL
                    // still opens in the embedded browser. Anything else is loaded as a view from
                    // that assembly.
                    if (!string.IsNullOrEmpty(menu.Addition))//addition用作标识为cef
                    {
                        //url为图片的话，无法以cef的方式打开
                        if (!string.IsNullOrEmpty(menu.Url) && IsMatchUrl(menu.Url))
                        {
                            try
                            {
                                object[] param = { menu.Url };
                                string path = AppDomain.CurrentDomain.BaseDirectory;
                                Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                                FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                                if (frm != null)
                                {
                                    frm.Url = menu.Url;
                                    LoadView(frm, menu.Name, menu.Url);
                                }
                            }
                            catch (Exception ex)
                            {
                                CommonUI.ShowMessageBox("页面加载失败：" + ex);
                            }
                        }
                        else
                        {
                            // This overload scans Addition's views with InitViewInfo first, then
                            // opens the view registered under Url with the menu name as caption.
                            LoadView(menu.Url, menu.Addition, menu.Name);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(menu.Url) && IsMatchUrl(menu.Url))
                        {
                            // These menus open in the external browser, with the login ticket
                            // appended as a token.
                            if (menu.Url.Contains("stlweb/stlaccountsubbranch/listAccountBalance.action") && menu.Name.Contains("应收账款账户查询管理"))
                            {
                                try
                                {
                                    string url =
                                        $@"https://jgportal.example/stlweb/stlaccountsubbranch/listAccountBalance.action?menuId=8a814fb24a7b6bf6014a7ba1060f041d&source=TORSADEX&token={AuthManager.AuthTicket}";
                                    System.Diagnostics.Process.Start(url);
                                }
                                catch (Exception ex1)
                                {
                                    CommonUI.ShowMessageBox("页面加载失败!" + ex1.Message);
                                }
                            }
                            else if (menu.Url.Contains("sound-pc/postIndex"))
                            {
                                try
                                {
                                    // "&token=" is appended directly, so the configured menu URL
                                    // must already contain a query string.
                                    System.Diagnostics.Process.Start(menu.Url + "&token=" + AuthManager.AuthTicket);
                                }
                                catch (Exception ex1)
                                {
                                    CommonUI.ShowMessageBox("页面加载失败!" + ex1.Message);
                                }
                            }
                            else if (menu.Url.Contains("h5-web/torsadex-digital") || menu.Url.Contains("h5-web-pre/torsadex-digital"))
                            {
                                try
                                {
                                    // This branch starts a new query string with '?', so these
                                    // menu URLs must not already contain one.
                                    System.Diagnostics.Process.Start(menu.Url + "?source=TORSADEX&token=" + AuthManager.AuthTicket);
                                }
                                catch (Exception ex1)
                                {
                                    CommonUI.ShowMessageBox("页面加载失败!" + ex1.Message);
                                }
                            }
                            else
                            {
                                try
                                {
                                    object[] param = { menu.Url  };
                                    
                                    string path = AppDomain.CurrentDomain.BaseDirectory;
                                    Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                                    FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                                    if (frm != null)
                                    {
                                        frm.Url = menu.Url;
                                        LoadView(frm, menu.Name, menu.Url);
                                    }
                                    else
                                    {
                                        LoadView(frm, menu.Name, menu.Url);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    CommonUI.ShowMessageBox("页面加载失败!" + ex.Message);
                                }
                            }
                        }
                        else
                        {
                            // A non-URL without Addition is treated as a registered view route.
                            LoadView(menu.Url, menu.Name);
                        }
                    }
                }
                // Only the ShowDialog branch returns early. The highlight step also runs when
                // menuJson deserialized to null or when a load failed.
                object[] param1 = { menuJson, levelinfo };
                LoadViewAfter(param1);
            });
            UIInvoke(action);
        }
        /// <summary>
        /// Registers every type that has exactly one ViewAttribute in the assembly, keyed by
        /// lower-cased Url. The first registration of a URL wins. The assembly is recorded only
        /// after a full scan, so a scan that throws is retried on the next call.
        /// </summary>
        public override void InitViewInfo(string assemblyName)
        {
            if (_assemblyDictionary.ContainsKey(assemblyName))
            {
                return;
            }
            // Assembly.Load takes a display name, not a path, so the assembly must be resolvable
            // by name from the application's probing paths.
            Assembly assembly = Assembly.Load(assemblyName);
            Type[] types = assembly.GetTypes();

            foreach (Type t in types)
            {
                // inherit is false, so only a ViewAttribute declared on the type itself counts. A
                // type with two such attributes is skipped.
                object[] views = t.GetCustomAttributes(typeof(ViewAttribute), false);
                if (views.Length == 1)
                {
                    ViewAttribute view = views[0] as ViewAttribute;
                    if (view != null)
                    {
                        // The Type is stored on the attribute object that goes into
                        // _frmDictionary, which maps each lower-cased URL to it. LoadView and
                        // FindView create and find forms from this entry, so URLs can be passed in
                        // any case.
                        view.Type = t;
                        //因为客户端虚拟路由,地址一律小写(部分服务端模块存在路由地址不一致情况)
                        if (!_frmDictionary.ContainsKey(view.Url.ToLower()))
                        {
                            _frmDictionary.Add(view.Url.ToLower(), view);
                        }
                    }
                }
            }

            _assemblyDictionary.Add(assemblyName, "");
        }
        /// <summary>
        /// The entry assembly is scanned first, so its views win any URL clash with _assemblyNames.
        /// </summary>
        public override void InitViews()
        {
            try
            {
                //执行程序集
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null) InitViewInfo(entryAssembly.FullName);
                foreach (KeyValuePair<string, string> pair in _assemblyNames)
                {
                    InitViewInfo(pair.Value);
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        public override void InitMenus()
        {
            try
            {
                // Fills the header labels: lblEmp gets "StationName/UserName" and lblVersion gets
                // the version number.
                lblEmp.Text = AuthManager.AuthUserInfo.StationName + "/" + AuthManager.AuthUserInfo.UserName;
                lblVersion.Text = @"版本号：" + GetVersionHelper.GetVersionNo();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }

        }
        /// <summary>
        /// Only one forced popup is shown at a time, modal and sized like the first tab's content.
        /// Requests that arrive while one is open are queued in forcelist by id. Pages[0] must
        /// exist here.
        /// </summary>
        public override void LoadViewForce(string url, string ForceId)
        {
            try
            {
                //判断是否有强制弹窗页面
                if (FrmForce == null || FrmForce.IsDisposed)
                {
                    object[] param = { url };
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                    FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                    // FrmForce is assigned before ShowDialog, so a request that arrives while this
                    // popup is open finds it alive and is queued.
                    FrmForce = frm;
                    frm.Url = url.ToString();
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.ShowInTaskbar = false;
                    frm.FormClosed += new FormClosedEventHandler(FrmBase_FormClosed);
                    frm.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    // Minimum, maximum and actual size are all fixed to the first tab's size, so
                    // the popup cannot be resized.
                    System.Drawing.Size frmsize = new System.Drawing.Size(mdiManager.Pages[0].MdiChild.Width, mdiManager.Pages[0].MdiChild.Height);
                    frm.Size = frmsize;
                    frm.MaximumSize = frmsize;
                    frm.MinimumSize = frmsize;
                    // ShowDialog(this) blocks this call until the popup closes. FrmBase_FormClosed
                    // queues the next request with BeginInvoke, so the next popup starts only
                    // after this call has disposed the current one.
                    frm.ShowDialog(this);
                    frm.Dispose();
                }
                else
                {
                    if(forcelist == null)
                    {
                        forcelist = new Dictionary<string, string>();
                    }
                    // Dictionary.Add throws on a repeated ForceId. The catch below turns that into
                    // the UI error handler.
                    forcelist.Add(ForceId, url);
                    
                }

            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// Closing the popup also drops every queued request. Close fires FormClosed first, which
        /// may already start the next queued popup.
        /// </summary>
        public override void closeViewForce()
        {
            try
            {
                if (FrmForce != null && !FrmForce.IsDisposed)
                {
                    FrmForce?.Close();
                    FrmForce.Dispose();
                    forcelist?.Clear();
                }
            }catch(Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// Opens a registered view without changing its caption.
        /// </summary>
        public override void LoadView(string url)
        {
            LoadView(url, "");
        }

        /// <summary>
        /// At most one tab per view type. A tab whose child Name equals the type name is reselected
        /// instead of creating another form. An unknown or empty URL is reported, and no form is
        /// created.
        /// </summary>
        public override void LoadView(string url, string menuName)
        {
            if (string.IsNullOrEmpty(url) || !_frmDictionary.ContainsKey(url.ToLower()))
            {
                CommonUI.HandleUIException(new Exception("没有找到指定的视图[" + url + "]"));
                return;
            }

            var view = _frmDictionary[url.ToLower()];
            var type = view.Type;

            foreach (XtraMdiTabPage XtTabPage in mdiManager.Pages)
            {
                if (XtTabPage == null) continue;
                if (XtTabPage.MdiChild.Name == type.Name)
                {
                    mdiManager.SelectedPage = XtTabPage;
                    var child = XtTabPage?.MdiChild as FrmBase;
                    CurrentView = FrmBase = child;
                    return;
                }
            }
            try
            {
                // The view type needs a public parameterless constructor. If creation throws, the
                // UI error handler reports it and no tab is added.
                FrmBase frm = Activator.CreateInstance(type) as FrmBase;
                if (frm != null)
                {
                    frm.Url = url;
                    // When this form closes, FrmBase_Closing writes its usage record and, for a
                    // user close, selects a neighbouring tab. Each LoadView overload that shows a
                    // new form attaches the same handler.
                    frm.FormClosing += FrmBase_Closing;
                    // The type name is used as the form Name, which is what the duplicate check
                    // above compares.
                    frm.Name = type.Name;
                    if (!string.IsNullOrEmpty(menuName))
                        frm.Text = menuName;
                    // Setting MdiParent before Show makes the form open as a tab, which raises
                    // mdiManager_PageAdded for the new page.
                    frm.MdiParent = this;
                    frm.Show();
                }
                // Runs after Show so the new page already exists when close buttons are hidden.
                NotAllowHomePageClose(url);
                CurrentView = frm;
                FrmBase = frm;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// When a forced popup closes, the first queued request is taken off the queue and shown
        /// next. So queued popups appear one after another.
        /// </summary>
        private void FrmBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (forcelist != null && forcelist.Count > 0 )
                {
                    string FormceId = forcelist.Keys.First();
                    string URl = forcelist[FormceId];
                    forcelist.Remove(FormceId);
                    Action action = new Action(() =>
                    {
                        LoadViewForce(URl, FormceId);
                    });
                    UIBeginInvoke(action);
                }
            }catch(Exception ex)
            {
                Logger.Write("FrmBase_FormClosed错误：" + ex.Message);
            }
            
        }
        /// <summary>
        /// 菜单关闭埋点记录
        /// </summary>
        /// <param name="frm"></param>
        private void CloseWriteUserTime(FrmBase frm)
        {
            // Nothing is written unless a menu is being tracked, that is, useMenuInfo.menuName was
            // set by RecordUseMenuTimeByUrl.
            if (!string.IsNullOrEmpty(useMenuInfo.menuName))
            {
                FrmBase form = frm;

                // A form with an empty Url writes nothing. The record then stays open until the
                // next tab change.
                if (!string.IsNullOrEmpty(form.Url))
                {//关闭特殊页面埋点
                    // Fixed pages (home, IM, workbenches) are recognized by URL fragment. Other
                    // pages count only if some authorized menu URL contains the form's URL.
                    AuthMenuInfo info = getSpecialMenu(form.Url);
                    if (!string.IsNullOrEmpty(info.Id))
                    {
                        //特殊页面关闭时埋点为当前时间 开始时间也为当前时间当开始时间等于操作时间时isOverTime大于60s
                        if (stopwatch.IsRunning)
                        {
                            // Inactivity that is still being measured at close time is added here,
                            // with the same 60 s threshold as FrmMain_Activated.
                            stopwatch.Stop();
                            if (stopwatch.ElapsedMilliseconds > 1000 * 60)
                            {
                                DeactivateTime += stopwatch.ElapsedMilliseconds;
                            }
                            stopwatch.Reset();
                        }
                        // Idle time sent = freeTime + DeactivateTime. For example, 130000 + 90000
                        // gives "220000". Both counters restart at 0 so the next menu starts
                        // clean.
                        if (DeactivateTime > 0 || freeTime > 0)
                        {
                            long totalTime = freeTime + DeactivateTime;
                            useMenuInfo.freeTime = totalTime.ToString();
                            DeactivateTime = 0;
                            freeTime = 0;
                        }
                        useMenuInfo.operatorEndTime = ShaHelper.GetTimeStamp(DateTime.Now);
                        // The upload reads the current useMenuInfo and user details through
                        // setWriteMenuUseTimeInfo. The record is cleared only after that call
                        // returns.
                        GetServerHelper.WriteMenuUseTime(setWriteMenuUseTimeInfo());
                        // Clearing menuName ends tracking. The next tab selection then starts a
                        // new record instead of closing this one again.
                        useMenuInfo.menuCode = "";
                        useMenuInfo.menuName = "";
                        useMenuInfo.operatorTime = "";
                        useMenuInfo.operatorEndTime = "";
                        useMenuInfo.freeTime = "";
                    }
                    else
                    {//关闭普通菜单埋点                        
                        // Here a menu matches when its Url contains the full form Url, query
                        // string included. RecordUseMenuTimeByUrl strips the query string first.
                        List<AuthMenuInfo> menus = NORRAREL.SecurityCenter.Core.AuthManager.AuthMenus.Where(x => x.Url.Contains(form.Url)).ToList();
                        if (menus != null && menus.Count > 0)
                        {
                            //特殊页面关闭时埋点为当前时间 开始时间也为当前时间当开始时间等于操作时间时isOverTime大于60s
                            if (stopwatch.IsRunning)
                            {
                                stopwatch.Stop();
                                if (stopwatch.ElapsedMilliseconds > 1000 * 60)
                                {
                                    DeactivateTime += stopwatch.ElapsedMilliseconds;
                                }
                                stopwatch.Reset();
                            }
                            if (DeactivateTime > 0 || freeTime > 0)
                            {
                                long totalTime = freeTime + DeactivateTime;
                                useMenuInfo.freeTime = totalTime.ToString();
                                DeactivateTime = 0;
                                freeTime = 0;
                            }
                            useMenuInfo.operatorEndTime = ShaHelper.GetTimeStamp(DateTime.Now);
                            GetServerHelper.WriteMenuUseTime(setWriteMenuUseTimeInfo());
                            useMenuInfo.menuCode = "";
                            useMenuInfo.menuName = "";
                            useMenuInfo.operatorTime = "";
                            useMenuInfo.operatorEndTime = "";
                            useMenuInfo.freeTime = "";
                        }
                    }
                }
            }
        }
        void FrmBase_Closing(object sender, FormClosingEventArgs e)
        {
            //记录菜单关闭时间
            CloseWriteUserTime((FrmBase)sender);

            // Tab hand-over runs only for user closes. Closes from code, such as an account switch
            // or the app exiting, skip it.
            if (mdiManager.SelectedPage != null && e.CloseReason == CloseReason.UserClosing)
            {
                Form f = (Form)sender;

                try
                {
                    // If the user closed a tab that is not the selected one, that tab is only
                    // selected here. The neighbour-selection logic below is skipped for it.
                    if (f.Text != mdiManager.SelectedPage.MdiChild.Text)
                    {
                        XtraMdiTabPage closingPage = mdiManager.Pages[sender as Form];
                        mdiManager.SelectedPage = closingPage;
                        return;
                    }

                    XtraMdiTabPage page = mdiManager.Pages[sender as Form];
                    // The tab to the left of the closing one is selected. Only the first tab hands
                    // over to the tab on its right. For example, closing index 3 of 5 selects
                    // index 2, and closing index 0 selects index 1.
                    int selected = mdiManager.Pages.IndexOf(page);
                    //转移选项卡
                    if (mdiManager.Pages.Count > 1)
                    {
                        if (selected > 0)
                        {
                            selected--;

                            mdiManager.SelectedPage = mdiManager.Pages[selected];
                        }
                        else if (++selected < mdiManager.Pages.Count + 1)
                        {
                            mdiManager.SelectedPage = mdiManager.Pages[selected];
                        }
                    }
                    // The short pause lets the tab switch settle. Then a space key-down is
                    // synthesized through keybd_event so focus returns to the main window after
                    // the child closes.
                    Thread.Sleep(100);
                    //切换主窗体：调用keybd_event函数实现抢夺焦点
                    keybd_event(0x20, MapVirtualKey(0x20, 0), 0, 0);
                }
                catch (Exception ex)
                {
                    Logger.Write("MdiFormClosing:" + string.Format("{0}{1}", f.Text, ex));
                }
            }
        }
        /// <summary>
        /// Removes IM tabs and returns to the home-GPT page. It runs before a new IM form is
        /// created.
        /// </summary>
        private void closeIMView()
        {
            try { 
                if (mdiManager.Pages != null && mdiManager.Pages.Count > 0)
                {
                    for (int i = 0; i < mdiManager.Pages.Count; i++)
                    {
                        var page = mdiManager.Pages[i];
                        if (page.MdiChild.Name == "IMMainForm" )
                        {
                            mdiManager.Pages.Remove(page);
                            this.ChangeView("首页-GPT", 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("NotAllowHomePageClose Error:" + ex);
            }
        }
        /// <summary>
        /// Hides the close button on tabs that must stay open: home, the IM forms, and the finance
        /// and customer-service workbenches. The URLs come from config, and "?isAdmin=1" is the
        /// admin variant.
        /// </summary>
        private void NotAllowHomePageClose( string url)
        {
            try {
                if (mdiManager.Pages != null && mdiManager.Pages.Count > 0)
                {
                    string financeUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("FinanceTerraceAddress")?.ServiceAddress;
                    string customUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                    // Every open tab is checked on each call, not only the new one, so tabs opened
                    // earlier lose their close button here as well.
                    for (int i = 0; i < mdiManager.Pages.Count; i++)
                    {
                        var page = mdiManager.Pages[i];
                        FrmBase frmbase = (page.MdiChild as FrmBase);
                        if (page.MdiChild.Name == "FrmNewHomePage" || page.MdiChild.Name == "IMMainForm" 
                            || page.MdiChild.Name == "IMMainFormTest" || frmbase.Url == financeUrl || frmbase.Url == customUrl || frmbase.Url == (customUrl+ "?isAdmin=1"))
                        {
                            // Hiding the button only affects the tab header. Closes from code,
                            // such as CloseTabPage, still close these forms.
                            page.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("NotAllowHomePageClose Error:"+ex);
            }
        }
        /// <summary>
        /// The payload goes to CurrentView after LoadView(url, menuName) has selected or created
        /// the tab.
        /// </summary>
        public override void LoadView(object[] append, string msgtype, string url, string assemblyName, string menuName)
        {
            this.LoadView(url, menuName);
            CurrentView?.OnNotify(append, msgtype);
        }
        /// <summary>
        /// reOpen always builds a new form instance and applies the per-name limit. Without it, the
        /// existing tab of that type is reused.
        /// </summary>
        public override void LoadView(object[] append, string msgtype, string url, string assemblyName, string menuName, bool reOpen, int number)
        {
            try
            {
                if (reOpen)
                {
                    if (string.IsNullOrEmpty(url) || !_frmDictionary.ContainsKey(url.ToLower()))
                    {
                        CommonUI.HandleUIException(new Exception("没有找到指定的视图[" + url + "]"));
                        return;
                    }

                    ViewAttribute view = _frmDictionary[url.ToLower()];
                    Type type = view.Type;

                    // LoadView(frmBase, code, number) counts tabs by this form's Name and captions
                    // it with menuName. With reOpen, an existing tab of the same type is not
                    // reused just because its type matches.
                    FrmBase frmBase = Activator.CreateInstance(type) as FrmBase;
                    LoadView(frmBase, menuName, number);
                    CurrentView?.OnNotify(append, msgtype);
                    
                }
                else
                {
                    LoadView(url, menuName);
                    CurrentView?.OnNotify(append, msgtype);
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// 运单查询界面
        /// </summary>
        /// <param name="waybillno">运单</param>
        public override void LoadOpOrder(string waybillno)
        {

            // Opens the waybill query for one number. The number is appended with "&waybillNo=",
            // so the configured WayBillNoClientAddress must already contain a query string.
            try
            {
                //菜单关闭记录
                if (CurrentView != null && CurrentView.Url != null)
                {
                    if (CurrentView.Url.Contains("opOrders?"))
                    {
                        this.FrmBase.OnExecuteScript("waybillNoCloseOsd", "");
                    }
                }
                string opOrdersUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("WayBillNoClientAddress").ServiceAddress;

                string url = opOrdersUrl + "&waybillNo=" + waybillno;
                object[] param = { url };

                string path = AppDomain.CurrentDomain.BaseDirectory;
                Assembly cefAss = Assembly.LoadFrom(path + "NORRAREL.Framework.Cef.Core.dll");
                FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;

                LoadView(frm, "运单查询", url, opOrdersUrl);
                // A minimized window is maximized again, and a window in normal state keeps its
                // size. Either way it is brought to the front.
                if(this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }                
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        public override void LoadViewNoIoc(string url)
        {
            this.LoadView(url, "");
        }
        /// <summary>
        /// The assembly's views are registered before the lookup, so a view from an assembly that
        /// has not been scanned yet can be opened. A load error goes to the UI handler.
        /// </summary>
        public override void LoadView(string url, string assemblyName, string menuName)
        {
            try
            {
                InitViewInfo(assemblyName);
                this.LoadView(url, menuName);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// A tab whose form Name equals frmBase.Name is reselected, and the form passed in is then
        /// neither shown nor attached.
        /// </summary>
        public override void LoadView(FrmBase frmBase)
        {

            foreach (XtraMdiTabPage XtTabPage in mdiManager.Pages)
            {
                if (XtTabPage.MdiChild.Name == frmBase.Name)
                {

                    mdiManager.SelectedPage = XtTabPage;
                    var child = XtTabPage?.MdiChild as FrmBase;
                    CurrentView = FrmBase = child;
                    return;
                }
            }
            if (frmBase != null)
            {
                frmBase.FormClosing += FrmBase_Closing;
                frmBase.Name = frmBase.Name;
                frmBase.MdiParent = this;
                frmBase.Show();
                CurrentView = FrmBase = frmBase;
            }
        }

        /// <summary>
        /// Limits how many forms with this Name can be open to `number`. A tab with the same
        /// caption and type is reused.
        /// </summary>
        public override void LoadView(FrmBase frmBase, string code, int number)//验单
        {
            int count = 0;
            foreach (var item in mdiManager.Pages)
            {
                var XtTabPage = item as XtraMdiTabPage;
                //已打开相同单号
                if (frmBase.Name == XtTabPage.MdiChild.Name)
                {
                    count++;
                }
                // A tab with the same caption and the same form type is treated as the same
                // document. FrmCefSharp tabs and forms with InsertAfterSelectedPage are only
                // reselected. Any other type has its old form closed and replaced by frmBase.
                if (XtTabPage.Text == code)
                {
                    string txt = XtTabPage.MdiChild.GetType().Name;
                    if (txt == frmBase.GetType().Name)
                    {
                        mdiManager.SelectedPage = XtTabPage;
                        if (txt == "FrmCefSharp")
                        {
                            return;
                        }
                        var child = XtTabPage.MdiChild as FrmBase;
                        if (child != null)
                        {
                            if (child.InsertAfterSelectedPage)
                            {
                                return;
                            }
                        }

                        XtTabPage.MdiChild.Close();
                        FrmBase = CurrentView = frmBase;
                        frmBase.FormClosing += FrmBase_Closing;
                        frmBase.Text = code;
                        frmBase.MdiParent = this;
                        frmBase.Show();
                        return;
                    }
                }

            }
            // count is the number of tabs whose form Name equals frmBase.Name. For example, with
            // number 3 and three such tabs open, a fourth is refused with a message.
            if (count < number)
            {
                FrmBase = CurrentView = frmBase;
                frmBase.FormClosing += FrmBase_Closing;
                frmBase.Text = code;
                frmBase.MdiParent = this;
                frmBase.Show();
            }
            else
            {
                CommonUI.ShowMessageBox("您当前打开的处理窗体已超过【" + number.ToString() + "】个,请先关闭部分，再进行处理！");
            }
        }
        /// <summary>
        /// The lookup uses the dictionary indexer, so an unregistered URL throws
        /// KeyNotFoundException instead of returning null.
        /// </summary>
        public override DevExpress.XtraTabbedMdi.XtraMdiTabPage FindView(string url)
        {
            var type = _frmDictionary[url.ToLower()].Type;

            foreach (XtraMdiTabPage t in mdiManager.Pages)
            {
                var XtTabPage = t;
                // Returns the first tab of that view type, or null when the view is registered but
                // not open.
                if (XtTabPage.MdiChild.Name == type.Name)
                {
                    return XtTabPage;
                }
            }
            return null;
        }
        //添加切换打开页面
        public override void ChangeView(string name, int type)
        {
            try
            {
                // type 0 matches by caption and type 1 by Url. With type 0 the loop does not stop,
                // so the last matching tab wins, and the name match is checked after the home-GPT
                // match.
                if (type == 0)
                {
                    foreach (XtraMdiTabPage item in mdiManager.Pages)
                    {
                        var page = item;
                        if (page.MdiChild.Text == "首页-GPT")
                        {
                            mdiManager.SelectedPage = page;
                        }
                        if (page.MdiChild.Text == name)
                        {
                            mdiManager.SelectedPage = page;
                        }
                    }
                }
                else
                {
                    foreach (XtraMdiTabPage item in mdiManager.Pages)
                    {
                        var page = item;
                        FrmBase frmbase = (page.MdiChild as FrmBase);
                        // The Url must equal name exactly, including case and query string. The
                        // first match wins.
                        if (frmbase.Url == name)
                        {
                            mdiManager.SelectedPage = page;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ChangeView name:" + name + ";type:" + type + ";Error:" + ex);
            }

        }
        /// <summary>
        /// 检查是否有
        /// </summary>
        /// <param name="view"></param>
        /// <param name="menuInfo"></param>
        /// <returns></returns>
        public override void LoadView(FrmBase frmBase, object menuName, object address, bool reload)
        {
            // More than 15 open pages refuses new or reused pages alike. This check appears in
            // each caption-based LoadView.
            if (mdiManager.Pages.Count > 15)
            {
                CommonUI.ShowMessageBox("当前已打开页面太多!请关闭一些");
                return;
            }
            if (mdiManager.Pages != null && mdiManager.Pages.Count > 0)
            {
                foreach (XtraMdiTabPage item in mdiManager.Pages)
                {
                    // Tabs are matched by caption, so two menus with the same name share one tab.
                    if (item.Text != menuName.ToString())
                    {
                        continue;
                    }
                    var page = item;
                    mdiManager.SelectedPage = page;
                    CurrentView = FrmBase = item.MdiChild as FrmBase;
                    if (CurrentView != null)
                    {
                        // reload decides whether an existing tab is sent to the address again or
                        // only brought to front.
                        if (reload)
                        {
                            FrmBase.OnRedirect(address.ToString());
                        }
                        CurrentView.Opened = true;
                    }
                    return;
                }
            }

            // When no tab matches, frmBase becomes the new tab, with address as its Url and
            // menuName as its caption. The reuse path never shows frmBase.
            FrmBase = CurrentView = frmBase;
            frmBase.Url = address.ToString();
            frmBase.FormClosing += FrmBase_Closing;
            frmBase.MdiParent = this;
            frmBase.Text = menuName.ToString();
            frmBase.Show();
        }
        /// <summary>
        /// 检查是否有
        /// </summary>
        /// <param name="view"></param>
        /// <param name="menuInfo"></param>
        /// <returns></returns>
        public override void LoadView(FrmBase frmBase, object menuName, object address)
        {
            if (mdiManager.Pages.Count > 15)
            {
                CommonUI.ShowMessageBox("当前已打开页面太多!请关闭一些");
                return;
            }
            if (mdiManager.Pages != null && mdiManager.Pages.Count > 0)
            {
                foreach (XtraMdiTabPage item in mdiManager.Pages)
                {
                    if (item.Text != menuName.ToString())
                    {
                        continue;
                    }
                    var page = item;
                    mdiManager.SelectedPage = page;
                    CurrentView = FrmBase = item.MdiChild as FrmBase;
                    if (CurrentView != null)
                    {
                        // This overload always redirects an existing tab to the new address.
                        FrmBase.OnRedirect(address.ToString());
                        CurrentView.Opened = true;
                    }

                    return;
                }
            }

            FrmBase = CurrentView = frmBase;
            frmBase.Url = address.ToString();
            frmBase.FormClosing += FrmBase_Closing;
            frmBase.MdiParent = this;
            frmBase.Text = menuName.ToString();
            frmBase.Show();
            // Only this overload and LoadView(url, menuName) hide the fixed pages' close buttons
            // after opening a tab.
            NotAllowHomePageClose(address.ToString());
        }

        /// <summary>
        /// Matches an existing tab when its URL contains baseAddr rather than by caption. So
        /// waybill queries for different numbers reuse one tab and are only redirected.
        /// </summary>
        public override void LoadView(FrmBase frmBase, string menuName, string addr, string baseAddr)
        {
            if (mdiManager.Pages.Count > 15)
            {
                CommonUI.ShowMessageBox("当前已打开页面太多!请关闭一些");
                return;
            }
            if (mdiManager.Pages != null && mdiManager.Pages.Count > 0)
            {
                foreach (XtraMdiTabPage item in mdiManager.Pages)
                {
                    var fm = item.MdiChild as FrmBase;
                    if (string.IsNullOrEmpty(fm.Url))
                    {
                        continue;
                    }
                    // Contains is case-sensitive and matches anywhere in the tab URL. The first
                    // tab that contains baseAddr wins.
                    if (fm.Url.Contains(baseAddr))
                    {
                        mdiManager.SelectedPage = item;
                        CurrentView = FrmBase = item.MdiChild as FrmBase;
                        if (CurrentView != null)
                        {
                            FrmBase.OnRedirect(addr.ToString());
                            CurrentView.Opened = true;
                        }
                        return;
                    }
                }
            }

            FrmBase = CurrentView = frmBase;
            frmBase.Url = addr.ToString();
            frmBase.FormClosing += FrmBase_Closing;
            frmBase.MdiParent = this;
            frmBase.Text = menuName.ToString();
            frmBase.Show();
        }

        public override void LoadView(FrmBase frmBase, object menuName, object address, string ScriptName, object param)
        {
            if (mdiManager.Pages.Count > 15)
            {
                CommonUI.ShowMessageBox("当前已打开页面太多!请关闭一些");
                return;
            }
            if (mdiManager.Pages != null && mdiManager.Pages.Count > 0)
            {
                foreach (XtraMdiTabPage item in mdiManager.Pages)
                {
                    if (item.Text != menuName.ToString())
                    {
                        continue;
                    }
                    var page = item;
                    mdiManager.SelectedPage = page;
                    CurrentView = FrmBase = item.MdiChild as FrmBase;
                    if (CurrentView != null)
                    {
                        CurrentView.Opened = true;
                    }

                    // An existing tab is not reloaded. The named script runs with param instead.
                    // For the pasted-waybill flow this feeds the new text into the open page.
                    FrmBase.OnExecuteScript(ScriptName, param.ToString());
                    return;
                }
            }

            FrmBase = CurrentView = frmBase;
            frmBase.Url = address.ToString();
            frmBase.FormClosing += FrmBase_Closing;
            frmBase.MdiParent = this;
            frmBase.Text = menuName.ToString();
            frmBase.Show();
        }
        public override void InitIM()
        {
            try
            {
                // The IM executable is loaded as an assembly and its NimLogin type is created by
                // name. If the type is missing, nimLogin is null and the event lookups below
                // throw.
                object nimLogin = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Client.IM.exe").CreateInstance("NORRAREL.Framework.Client.IM.NimLogin");
                // Load opens the IM window (NIM_LoginComplete) and a switch of user refreshes it in place: the login ends first.
                var ended = new ManualResetEvent(false);
                // LoginComplete and LoginError both set the event, so the wait ends on either
                // outcome. If neither fires, the wait ends after 30 s and InitIM returns anyway.
                nimLogin.GetType().GetEvent("LoginComplete").AddEventHandler(nimLogin, new Action(() => ended.Set()));
                nimLogin.GetType().GetEvent("LoginError").AddEventHandler(nimLogin, new Action<string>(code => ended.Set()));
                // LoginError also reaches NIM_LoginError by name, and that method shows the error
                // code to the user.
                AddEvent(nimLogin, "LoginError", "NIM_LoginError");
                DoEvent(nimLogin, "LoginNim");
                ended.WaitOne(TimeSpan.FromSeconds(30));
            }
            catch (Exception ex)
            {
                // Only the message is kept when rethrowing. The original exception type and stack
                // trace are lost.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Attaches the public instance method named this_EventName to the event by reflection. An
        /// event missing from the target is ignored. Other failures are rethrown with only the
        /// message kept.
        /// </summary>
        public void AddEvent(object p_Object, string p_EventName, string this_EventName)
        {
            try
            {
                EventInfo eif = p_Object.GetType().GetEvent(p_EventName);
                if (eif == null)
                {
                    return;
                }
                // GetMethod finds only public methods. The method's signature must fit the event's
                // delegate type, or CreateDelegate throws.
                MethodInfo mif = this.GetType().GetMethod(this_EventName);
                Delegate myd = Delegate.CreateDelegate(eif.EventHandlerType, this, mif);
                eif.AddEventHandler(p_Object, myd);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Calls a public parameterless method by name. A missing method is ignored.
        /// </summary>
        public void DoEvent(object pObject, string pEventName)
        {
            try
            {
                MethodInfo mfi = pObject.GetType().GetMethod(pEventName);
                if (mfi == null)
                {
                    return;
                }
                // An exception inside the invoked method arrives wrapped in
                // TargetInvocationException, so the rethrown message is that wrapper's generic
                // text.
                mfi.Invoke(pObject, null);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Attached to LoginError by name through AddEvent, so it must stay public and keep its
        /// single string parameter.
        /// </summary>
        public void NIM_LoginError(string errcode)
        {
            CommonUI.ShowErrorMessageBox("内部通讯工具登录失败,失败原因:" + errcode);
        }

        /// <summary>
        /// Recreates the IM form. The old one is closed and its tab removed first. It is then shown
        /// either floating or as the "圆钉" tab, depending on PopUPIM. Its ReceiveNotify event is
        /// wired to NIM_ReceiveNotify by name.
        /// </summary>
        private void ShowIM()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                Assembly cefAss = Assembly.LoadFile( path + "NORRAREL.Framework.Client.IM.exe" );
                //关闭容器中的IM主窗体
                if (FrmMainParent.GetFrmIM != null)
                {
                    FrmMainParent.GetFrmIM.Close();
                }
                //关闭首页IM的QtChromiumBrowser使用，不然会引起IM的WEB浏览器黑屏：IM第三次以后的问题
                closeIMView();
                //关闭容器中IM
                this._imform = null;
                // Created with no constructor arguments. If the result is not a Form, _imform is
                // null and the AddEvent call below throws into the log-only catch.
                _imform = cefAss.CreateInstance( "NORRAREL.Framework.Client.IM.IMMainForm", true, BindingFlags.Default, null, null, null, null ) as Form;
                AddEvent( _imform, "ReceiveNotify", "NIM_ReceiveNotify" );
                // Published through FrmMainParent.GetFrmIM, which NIM_LoginComplete and the next
                // ShowIM read.
                FrmMainParent.GetFrmIM = _imform;
                if ( FrmMainParent.PopUPIM )
                {
                    // A floating IM window has no MDI parent, so it opens as its own top-level
                    // window and gets no tab.
                    _imform.MdiParent = null;
                    
                    _imform.BringToFront();
                    _imform.Show( );
                }
                else
                {
                    _imform.MdiParent = this;
                    // The caption "圆钉" is how SetIMTabPageName and SetIMTabPageColor find this tab
                    // later.
                    _imform.Text = "圆钉";
                    _imform.Show();
                }

                // The home page is reselected only on the first IM load, so later reloads keep the
                // user's current tab.
                if (FrmMainParent.IsFirstLoadIM)
                {
                    this.ChangeView("首页-GPT", 0);
                    FrmMainParent.IsFirstLoadIM = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ShowIM Error:" + ex);
            }
        }

        /// <summary>
        /// 第三方嵌入单号栏IM
        /// </summary>
        public override void InitMainForm()
        {
            // Registers the home assembly's views and opens the home view captioned 首页-GPT, the
            // caption that ChangeView, OnShowGpt and the clipboard routing look for.
            LoadView("/Main/FrmNewHomePage", "C5.CRM.Client.Main", "首页-GPT");
        }
        /// <summary>
        /// Requires a created handle, because BeginInvoke needs one. Before that, the call does
        /// nothing. All three branches end in ShowIM.
        /// </summary>
        public override void NIM_LoginComplete()
        {
            try
            {
                if (IsHandleCreated)
                {
                    
                    Action action = new Action(() =>
                    {
                        if (FrmMainParent.GetFrmIM == null)
                        {
                            ShowIM();
                        }
                        else
                        {
                            if (FrmMainParent.GetFrmIM.IsDisposed)
                            {
                                ShowIM();
                            }
                            else
                            {
                                ShowIM();
                            }
                        }
                    });
                    this.BeginInvoke(action);
                }
            }
            catch(Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
            
        }
        /// <summary>
        /// An empty assemblyName means a web page, shown in an embedded browser tab keyed by
        /// menuName. Otherwise the assembly's views are registered and the native view opens with
        /// the payload.
        /// </summary>
        public void NIM_ReceiveNotify(object[] Append, string msgtype, string frmurl, string assemblyName, string menuName)
        {
            try
            {
                if (string.IsNullOrEmpty(assemblyName))
                {
                    object[] param = { frmurl };
                    string path = AppDomain.CurrentDomain.BaseDirectory;
                    Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                    try
                    {
                       
                        FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                        LoadView(frm, menuName, frmurl);
                        
                    }
                    catch (Exception ex)
                    {
                        CommonUI.ShowMessageBox("页面加载失败!"+ex);
                    }
                }
                else
                {
                    InitViewInfo(assemblyName);
                    LoadView(Append, msgtype, frmurl, assemblyName, menuName);
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// type 0 opens or queues a forced popup. Any other type asks the open popup to run its
        /// close script.
        /// </summary>
        public void NIM_ReceiveNotifyForce(int type, string url, string ForceId)
        {
            try
            {
                if (type == 0)
                {
                    LoadViewForce(url, ForceId);
                }
                else
                {
                    //执行强制弹窗监听脚本
                    if (FrmForce != null && !FrmForce.IsDisposed)
                    {
                        FrmForce.OnExecuteScript("closeForce", "");
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUI.ShowMessageBox("页面加载失败!" + ex);
            }
        }

        /// <summary>
        /// 检查网学是否弹窗
        /// </summary>
        public void InitNetworkCollege(bool NeedSleep)
        {
            // The status request runs on a worker task, optionally after a 2 s delay. The dialogs
            // are then shown on the UI thread through BeginInvoke.
            try
            {
                Task.Factory.StartNew(() =>
                {
                    if (NeedSleep)
                    {
                        Thread.Sleep(2000);
                    }
                    StudentRespInfo response = GetServerHelper.getStudentState();
                    Action action = new Action(() =>
                    {
                    if (response != null)
                    {
                        string message = response.alterMes;
                        string url = response.url;
                        //alterFlag=1普通弹窗      alterFlag=3强制弹窗
                        if (!string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(url))
                        {
                            // Long messages are cut to their first 80 characters. For a
                            // 100-character message, characters 81 to 100 are dropped.
                            if (message.Length > 80)
                            {
                                message = message.Substring(0, 80);
                            }
                            // alterFlag 1 offers a choice between going and skipping, while 3
                            // offers only going. Any other flag, or an empty message or url, shows
                            // nothing.
                            if (response.alterFlag == 1)
                            {
                                DialogResult res = CommonUI.ShowMsgBox(CommonUI.CreateCommonMsgBox(message, "立即前往", "跳过"));
                                if (res == DialogResult.OK)
                                {
                                    FrmSecretChromeBrowser browser = new FrmSecretChromeBrowser(url, false)
                                    {
                                        FormBorderStyle = FormBorderStyle.Sizable,
                                        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                                        ControlBox = true,
                                        ShowInTaskbar = true,
                                        Size = new System.Drawing.Size(1800, 900),
                                        TopMost = false,
                                        MaximizeBox = false,
                                        MinimizeBox = false,
                                        Text = "网络学院"
                                    };
                                    CefSharp.BindingOptions options = new CefSharp.BindingOptions();
                                    options.CamelCaseJavascriptNames = false;
                                    browser.ShowDialog();
                                }
                            }
                            else if (response.alterFlag == 3)
                            {
                                DialogResult res = CommonUI.ShowMsgBox(CommonUI.CreateForceMsgBox(message, "立即前往"));
                                if (res == DialogResult.OK)
                                {
                                    FrmSecretChromeBrowser browser = new FrmSecretChromeBrowser(url, false)
                                    {
                                        FormBorderStyle = FormBorderStyle.Sizable,
                                        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                                        ControlBox = true,
                                        ShowInTaskbar = true,
                                        Size = new System.Drawing.Size(1800, 900),
                                        TopMost = false,
                                        MaximizeBox = false,
                                        MinimizeBox = false,
                                        Text = "网络学院"
                                    };
                                    CefSharp.BindingOptions options = new CefSharp.BindingOptions();
                                    options.CamelCaseJavascriptNames = false;
                                    browser.AfterClose += FrmChromeBrowser_AfterClose;
                                    browser.ShowDialog();
                                }
                            }
                        }
                    }
                    });
                    this.BeginInvoke(action);
                });
            }
            catch (Exception ex)
            {
                CommonUI.ShowMessageBox("InitNetworkCollege加载失败!" + ex);
            }
        }

        private void FrmChromeBrowser_AfterClose()
        {
        }

        /// <summary>
        /// 使用第三方嵌入IM主窗体发起会话
        /// </summary>
        /// <param name="friendId"></param>
        public override void CreateChatForm(string friendId)
        {
            // The call is late-bound on the dynamic IM form. A null form, or one without this
            // method, throws, and the user sees the login-failure message.
            try
            {
                _imform.CreateNewChatForm(friendId);
            }
            catch (Exception)
            {
                CommonUI.ShowErrorMessageBox("内部通讯登录失败，无法发起聊天，请重新登录！");
            }
        }

        public override void CreateGptForm(string userCode, string waybillNo)
        {
            try
            {
                OnShowGpt(userCode, waybillNo);
            }
            catch (Exception ex)
            {
                Logger.Write("跳转gpt页面失败!");
            }
        }
        /// <summary>
        /// 发起讨论组
        /// </summary>
        /// <param name="groupName">群组名称</param>
        /// <param name="groupMemo">群组公告</param>
        /// <param name="groupUser">群组成员</param>
        public override void CreateNewTeam(string groupName, string groupMemo,
            List<string> groupUser)
        {
            try
            {
                this._imform.CreateNewTeam( groupName, groupMemo, groupUser );
            }
            catch (Exception)
            {
                CommonUI.ShowErrorMessageBox("内部通讯登录失败，无法发起聊天，请重新登录！");
            }
        }

        public override void CreateNewTeamChatForm(string groupID)
        {
            try
            {
                this._imform.CreateNewTeamChatForm(groupID);
            }
            catch (Exception)
            {
                CommonUI.ShowErrorMessageBox("内部通讯登录失败，无法发起聊天，请重新登录！");
            }
        }

        public override void CreateAutoSearch(string searchInfo)
        {
            try
            {
                this._imform.CreateAutoSearch(searchInfo);
            }
            catch (Exception)
            {
                CommonUI.ShowErrorMessageBox("内部通讯登录失败，无法发起聊天，请重新登录！");
            }
        }

        public override void CreateNewTeam(object[] groupUser)
        {
            try
            {
                this._imform.CreateNewTeam(groupUser);
            }
            catch (Exception )
            {
                CommonUI.ShowErrorMessageBox("内部通讯登录失败，无法发起聊天，请重新登录！");
            }
        }
        /// <summary>
        /// 更新IM头像
        /// </summary>
        /// <param name="filename">文件名</param>
        public void UpdateHeadImg(string filename, Image img)
        {
            try
            {
                _imform.UpdateHeadImage(filename);
            }
            catch (Exception ex)
            {
                Logger.Write("UpdateHeadImg失败:" + ex);
            }
        }
        /// <summary>
        /// 设置页面名称
        /// </summary>
        /// <param name="frmBase"></param>
        /// <param name="title"></param>
        public override void SetTabPageName(FrmBase frmBase, string title)
        {
            // "..." is a placeholder title and is ignored, so the previous caption stays.
            if (title == "...")
            {
                return;
            }
            if (mdiManager.Pages.Count > 0)
            {
                // Tabs are matched by reference to this exact form instance, not by Name or
                // caption.
                for (int i = 0; i < mdiManager.Pages.Count; i++)
                {
                    if (mdiManager.Pages[i].MdiChild == frmBase)
                    {
                        mdiManager.Pages[i].Text = title;
                    }
                }
            }
        }
       
        /// <summary>
        /// The IM tab is identified by its caption, either "圆钉" or its new-message form. The rename
        /// is queued to the UI thread with BeginInvoke. The lock keeps it from running at the same
        /// time as SetIMTabPageColor.
        /// </summary>
        public override void SetIMTabPageName(string title)
        {
            if (title == null || title == "...")
            {
                return;
            }
            MethodInvoker mi = new MethodInvoker(() => 
            {
                try
                {
                    lock (setTabPageLock)
                    {
                        if (mdiManager.Pages.Count > 0)
                        {
                            for (int i = 0; i < mdiManager.Pages.Count; i++)
                            {
                                // Once the tab is renamed to any other title it matches neither
                                // caption, so later renames and color changes no longer find it.
                                if (!string.IsNullOrEmpty(mdiManager.Pages[i].Text) && (mdiManager.Pages[i].Text == "圆钉" || mdiManager.Pages[i].Text == "圆钉-新消息"))
                                {
                                    mdiManager.Pages[i].Text = title;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("SetTabPageName title:" + title + ";Error:" + ex);
                }

            });
            BeginInvoke(mi);

        }

        /// <summary>
        /// Same caption match and lock as SetIMTabPageName. Only the header text color changes.
        /// </summary>
        public override void SetIMTabPageColor(System.Drawing.Color color)
        {
            MethodInvoker mi;
            bool lookup = false;
            mi = new MethodInvoker(() => 
            {
                try
                {
                    lock (setTabPageLock)
                    {
                        if (mdiManager.Pages.Count > 0)
                        {
                            for (int i = 0; i < mdiManager.Pages.Count; i++)
                            {
                                if (!string.IsNullOrEmpty(mdiManager.Pages[i].Text) && (mdiManager.Pages[i].Text == "圆钉" || mdiManager.Pages[i].Text == "圆钉-新消息"))
                                {
                                    mdiManager.Pages[i].Appearance.Header.ForeColor = color;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("SetIMTabPageColor title:" + color.ToString() + ";Error:" + ex);
                }
            });
            BeginInvoke(mi);
        }

        /// <summary>
        /// Waits on a worker thread until the navigation page has loaded, then calls its
        /// receivedMessage script on the UI thread. JsonConvert quotes both values, and null is
        /// sent as an empty string.
        /// </summary>
        public override void SetIMNewMsgToMenu(string scene,string id)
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
                        UIInvoke(new Action(() => {
                            webBrowser.ExecuteScriptAsync("receivedMessage(" + JsonConvert.SerializeObject(scene ?? "") + "," + JsonConvert.SerializeObject(id ?? "") + ")");
                        }));

                    });

                }
            }
            catch (Exception ex)
            {
                Logger.Write("SetIMNewMsgToMenu错误：" + ex.Message);
            }
        }

        /// <summary>
        /// MdiParent is cleared before Close, so the child leaves the tab manager before closing.
        /// </summary>
        public override void CloseTabPage()
        {
            // Closes the selected tab's form. A child that is not a FrmBase is left open.
            if (mdiManager?.Pages != null && mdiManager.Pages.Count > 0)
            {
                XtraMdiTabPage page = mdiManager.SelectedPage;
                FrmBase frmBase = page.MdiChild as FrmBase;
                if (frmBase != null)
                {
                    frmBase.PreviewImage = null;
                    frmBase.MdiParent = null;
                    frmBase.Close();
                    //自动触发Close方法
                }
            }
        }
        #region 供内部使用方法
        /// <summary>
        /// Index of the selected tab, or -1 when there is no manager or no selection.
        /// </summary>
        protected internal int CurrentIndex
        {
            get
            {
                int indx = -1;
                if (mdiManager != null && mdiManager.SelectedPage != null)
                {
                    indx = mdiManager.Pages.IndexOf(mdiManager.SelectedPage);
                }
                return indx;
            }
        }
        /// <summary>
        /// 搜索运单号
        /// </summary>
        /// <param name="waybillno"></param>
        private void TxtSearch_SearchWayBillNo(string waybillno)
        {
            // Hides the suggestion list and opens the query for the entered number on the UI
            // thread.
            UIInvoke(new Action(() => 
            {
                this.frmSearchText?.Hide();
                LoadOpOrder(waybillno);

            }));
        }

        private void picLogo_MouseDown( object sender, MouseEventArgs e )
        {
            // Mouse capture must be released first. Otherwise the control keeps the mouse and the
            // synthetic caption press does not start the move.
            ReleaseCapture();
            SendMessage( this.Handle , VM_NCLBUTTONDOWN, HTCAPTION, 0 );
        }

        private void panelTitle_MouseDown( object sender, MouseEventArgs e )
        {
            // Same drag as the logo. panel1, panel2 and lblVersion also route their MouseDown
            // here.
            ReleaseCapture();
            SendMessage( this.Handle , VM_NCLBUTTONDOWN, HTCAPTION, 0 );
        }

        #endregion

        #region 事件
        protected override void WndProc( ref Message m )
        {
            switch ( m.Msg )
            {
                // base.WndProc runs first so the default hit-test result exists. The code below
                // only overrides it near the edges.
                case 0x84:
                    base.WndProc( ref m );
                    // WM_NCHITTEST (0x84) carries the cursor position in screen coordinates, x in
                    // the low 16 bits and y in the high 16 bits. It is converted to client
                    // coordinates so the form's own size can be tested. With ClientSize 1700x1059,
                    // a point at x=1697, y=3 falls in the top-right corner.
                    Point p = new Point( (short)((long)m.LParam & 0xffff), (short)((long)m.LParam >> 16 & 0xffff) );
                    p = PointToClient( p );
                    // The form has no border (FormBorderStyle.None), so resizing is offered by
                    // hand. A 5-pixel band along each edge reports the matching HT* code, and the
                    // corners are checked before the plain edges. Points inside the band keep the
                    // result base.WndProc gave them.
                    if ( p.X <= 5 )
                        if ( p.Y <= 5 )
                            m.Result = (IntPtr)HTTOPLEFT;
                        else if ( p.Y >= ClientSize.Height - 5 )
                            m.Result = (IntPtr)HTBOTTOMLEFT;
                        else
                            m.Result = (IntPtr)HTLEFT;
                    else if ( p.X >= ClientSize.Width - 5 )
                        if ( p.Y <= 5 )
                            m.Result = (IntPtr)HTTOPRIGHT;
                        else if ( p.Y >= ClientSize.Height - 5 )
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else
                            m.Result = (IntPtr)HTRIGHT;
                    else if ( p.Y <= 5 )
                        m.Result = (IntPtr)HTTOP;
                    else if ( p.Y >= ClientSize.Height - 5 )
                        m.Result = (IntPtr)HTBOTTOM;
                    break;
                // Rewriting a client left-button-down as a non-client press on the caption lets
                // the system drag the borderless window from anywhere that reaches this WndProc.
                case 0x201: //按下左键：按标题栏处理以拖动窗口
                    m.Msg = VM_NCLBUTTONDOWN;
                    // lParam is set to zero, so the non-client message carries the point (0, 0)
                    // instead of the real cursor position.
                    m.LParam = IntPtr.Zero;
                    m.WParam = new IntPtr(HTCAPTION);
                    base.WndProc( ref m );
                    break;
                // 0x14 is WM_ERASEBKGND. It gets the default handling, the same as the default
                // case.
                case 0x14:
                    base.WndProc( ref m );
                    break;
                default:
                    base.WndProc( ref m );
                    break;
            }
        }

        /// <summary>
        /// A child that sets InsertAfterSelectedPage is moved to sit right after the selected tab
        /// instead of at the end. With no selection, CurrentIndex is -1 and the page goes to index
        /// 0.
        /// </summary>
        private void mdiManager_PageAdded( object sender, MdiTabPageEventArgs e )
        {
            FrmBase child = e.Page.MdiChild as FrmBase;
            if ( child != null )
            {
                int indx = CurrentIndex;

                if ( child.InsertAfterSelectedPage )
                {
                    mdiManager.Pages.Remove( e.Page );
                    // Removing and reinserting moves the page. For example, with the third tab
                    // (index 2) selected, the new page lands at index 3.
                    mdiManager.Pages.Insert( indx + 1, e.Page );
                }
                // Every new tab gets its icon from the child's PreviewImage.
                InitMdiFormPreview( e.Page, ( ( FrmBase ) e.Page.MdiChild ).PreviewImage );
            }
        }
        /// <summary>
        /// Runs on every tab change.
        /// </summary>
        private void mdiManager_SelectedPageChanged(object sender, EventArgs e)
        {
            // The order is: notify the page being left, record usage for the page being entered,
            // make the new page current, then notify it if it is one of the listed pages.
            try
            {

                //菜单关闭记录
                if (CurrentView!=null&&CurrentView.Url!=null)
                {
                    if (CurrentView.Url.Contains("opOrders?"))
                    {
                        this.FrmBase.OnExecuteScript("waybillNoCloseOsd","");
                    }
                    //各工作台菜单点击其他页面时销毁
                    if (this.mdiManager.SelectedPage?.MdiChild != null && (CurrentView.Text == "客服工作台" || CurrentView.Text == "订单调度" || CurrentView.Text == "实时监控-总部" || CurrentView.Text== "实时监控") && this.mdiManager.SelectedPage?.MdiChild.Text != CurrentView.Text)
                        this.FrmBase.OnExecuteScript("deactive","");
                }
                //如果SelectedPage不为空，那么进行判断
                if ( this.mdiManager.SelectedPage?.MdiChild is FrmBase )
                {
                    // IsEffect stays false when there was no current view, so the very first
                    // selection sends no "active" script.
                    bool IsEffect = false;
                    if (CurrentView != null)
                    {

                        FrmBase form = (FrmBase)this.mdiManager.SelectedPage?.MdiChild;
                        if (!string.IsNullOrEmpty(form.Url))
                        {//判断页面切换记录菜单使用时长                            
                            // The query string is removed before matching, so "a/b?x=1" and
                            // "a/b?x=2" count as the same menu and do not restart the record.
                            RecordUseMenuTimeByUrl(getSplitUrl(form.Url));
                        }
                        // IsEffect is true only when the caption actually changed. Reselecting the
                        // same page does not send "active" again.
                        if (this.mdiManager.SelectedPage?.MdiChild.Text != CurrentView.Text)
                            IsEffect = true;
                    }
                    // CurrentView and FrmBase are switched only after the old page has been
                    // notified, so both scripts reach the right page.
                    CurrentView= FrmBase = (FrmBase)mdiManager.SelectedPage.MdiChild;
                    // The four workbench captions get "active" when they are entered, and so does
                    // a page whose Url contains the newUrge path.
                    if(IsEffect&&(CurrentView.Text=="客服工作台"|| CurrentView.Text == "订单调度"|| CurrentView.Text == "实时监控-总部"|| CurrentView.Text == "实时监控"))
                        this.FrmBase.OnExecuteScript("active","");
                    if (CurrentView != null && CurrentView.Url != null)
                    {
                        if (IsEffect && CurrentView.Url.Contains("dutystation/appeal/newUrge"))
                        {
                            this.FrmBase.OnExecuteScript("active", "");
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                CommonUI.ShowMessageBox("mdiManager_SelectedPageChanged切换时出错:" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the part before the first '?'. For example, "a/b?x=1&amp;y=2" gives "a/b", and a
        /// URL without '?' comes back unchanged.
        /// </summary>
        private string getSplitUrl( string oldurl)
        {
            string[] infoList = oldurl.Split('?');            
            if (infoList.Length > 1)
            {
                return infoList[0];
            }
            else
            {
                return oldurl;
            }
        }

        /// <summary>
        /// Maps fixed pages without their own menu entry to synthetic ids. Checks run in order and
        /// the first match wins. An unmatched URL returns an info whose Id and Name are both empty.
        /// </summary>
        private AuthMenuInfo getSpecialMenu(string newMenu)
        {             
            AuthMenuInfo info = new AuthMenuInfo();
            info.Id = "";
            info.Name = "";
            string mainPage = "Main/FrmNewHomePage";
            string immainPage = "WebIM/IMMainForm";
            // The "h5-web/" and "h5-web-pre/" paths do not contain each other, so the live and
            // pilot workbench are told apart even though they share the rest of the path.
            string workbench = "h5-web/zhongcai/#/middleOffice";
            string workbenchPre = "h5-web-pre/zhongcai/#/middleOffice";
            string finance= "h5-web/finance/#/financeWork";
            string financePer = "h5-web-pre/finance/#/financeWork";
            // Contains matches anywhere in the URL, so the host and any query string do not affect
            // which page is recognized.
            if (newMenu.Contains(mainPage))
            {
                info.Id = "TORSADEX_PC_SPECIAL_HOMEPAGE";
                info.Name = "首页";

            }
            else if (newMenu.Contains(immainPage))
            {
                info.Id = "TORSADEX_PC_SPECIAL_IM";
                info.Name = "圆钉";
            }
            else if (newMenu.Contains(workbench))
            {
                info.Id = "TORSADEX_PC_SPECIAL_KFGZT";
                info.Name = "客服工作台";
            }
            else if (newMenu.Contains(workbenchPre))
            {
                info.Id = "TORSADEX_PC_SPECIAL_KFGZTPRE";
                info.Name = "客服工作台-试点";
            }
            else if (newMenu.Contains(finance))
            {
                info.Id = "TORSADEX_PC_SPECIAL_CWGZTPRE";
                info.Name = "财务工作台";
            }
            else if( newMenu.Contains(financePer)) {
                info.Id = "TORSADEX_PC_SPECIAL_CWGZTPRE";
                info.Name = "财务工作台-试点";
            }
            return info;
        }

        /// <summary>
        /// Tracks which menu is in use from the selected tab's URL, with the query string removed.
        /// On a change of menu, it writes the previous record (end time and idle total) and starts
        /// a new one.
        /// </summary>
        private void RecordUseMenuTimeByUrl( string newMenu)
        {
            try
            {
                AuthMenuInfo info = getSpecialMenu(newMenu);
                if (!string.IsNullOrEmpty(info.Id))
                {

                    // With no record open, a special page starts a new record without uploading
                    // anything.
                    if (string.IsNullOrEmpty(useMenuInfo.menuName))
                    {
                        setNewUseMenuInfo(info);
                    }
                    else
                    {
                        // Selecting a tab of the same menu keeps the running record. No write, no
                        // restart.
                        if (useMenuInfo.menuName.Equals(info.Name))
                            return;

                        //操作结束时间=当前时间
                        useMenuInfo.operatorEndTime = ShaHelper.GetTimeStamp(DateTime.Now);
                        if (DeactivateTime > 0 || freeTime > 0)
                        {
                            // The idle total of the finished record is freeTime + DeactivateTime.
                            // When both are 0, the record's freeTime stays empty, as
                            // setNewUseMenuInfo left it.
                            long totalTime = freeTime + DeactivateTime;
                            useMenuInfo.freeTime = totalTime.ToString();
                            DeactivateTime = 0;
                            freeTime = 0;
                        }
                        //记录当前菜单使用
                        GetServerHelper.WriteMenuUseTime(setWriteMenuUseTimeInfo());

                        setNewUseMenuInfo(info);

                    }
                }
                else
                {
                    // A plain menu matches when its URL contains the tab's URL. The first match in
                    // AuthMenus order is used. A URL that matches no menu leaves the current
                    // record running.
                    List<AuthMenuInfo> menus = NORRAREL.SecurityCenter.Core.AuthManager.AuthMenus.Where(x => x.Url.Contains(newMenu)).ToList();
                    if (menus != null && menus.Count > 0)
                    {
                        if (string.IsNullOrEmpty(useMenuInfo.menuName))
                        {
                            setNewUseMenuInfo(menus[0]);
                        }
                        else
                        {
                            if (useMenuInfo.menuName.Equals(menus[0].Name))
                                return;

                            useMenuInfo.operatorEndTime = ShaHelper.GetTimeStamp(DateTime.Now);

                            if (DeactivateTime > 0 || freeTime > 0)
                            {
                                long totalTime = freeTime + DeactivateTime;
                                useMenuInfo.freeTime = totalTime.ToString();
                                DeactivateTime = 0;
                                freeTime = 0;
                            }
                            //记录当前菜单使用
                            GetServerHelper.WriteMenuUseTime(setWriteMenuUseTimeInfo());

                            setNewUseMenuInfo(menus[0]);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Write("记录当前菜单使用时间异常;新菜单:"+ newMenu + "；异常内容：" + ex.Message);
            }

        }
        /// <summary>
        /// Builds the upload record from the tracked menu and the logged-in user. On failure, the
        /// partly filled request is still returned.
        /// </summary>
        private WriteMenuUseTimeInfo setWriteMenuUseTimeInfo()
        {
            WriteMenuUseTimeInfo request = new WriteMenuUseTimeInfo();
            try
            {
                request.menuCode = useMenuInfo.menuCode;
                request.menuName = useMenuInfo.menuName;
                request.operatorTime = useMenuInfo.operatorTime;
                request.operatorEndTime = useMenuInfo.operatorEndTime;
                // User and station fields are read from the logged-in user when the upload is
                // built, not when the record started.
                request.empCode = AuthManager.AuthUserInfo.UserCode;
                request.empName = AuthManager.AuthUserInfo.UserName;
                request.orgCode = AuthManager.AuthUserInfo.StationId;
                request.orgName = AuthManager.AuthUserInfo.StationName;
                request.freeTime = useMenuInfo.freeTime;
                return request;
            }
            catch(Exception ex)
            {
                Logger.Write("setNewUseMenuInfo异常:" + ex.Message);
                return request;
            }
        }
        /// <summary>
        /// operatorTime is stamped now. End time and idle time stay empty until the record is
        /// closed.
        /// </summary>
        private void setNewUseMenuInfo(AuthMenuInfo menuInfo)
        {
            try
            {
                useMenuInfo.menuCode = menuInfo.Id;
                useMenuInfo.menuName = menuInfo.Name;                
                useMenuInfo.operatorTime = ShaHelper.GetTimeStamp(DateTime.Now);
                useMenuInfo.operatorEndTime = "";
                useMenuInfo.freeTime = "";
            }
            catch (Exception ex)
            {
                Logger.Write("setNewUseMenuInfo异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 初始化页面预览图片
        /// </summary>
        /// <param name="page"></param>
        /// <param name="previewImage"></param>
        public override void InitMdiFormPreview( XtraMdiTabPage page, Image previewImage )
        {
            // Scales the preview to a 14-pixel-high tab icon, no wider than 20 pixels. For
            // example, a 100x50 image gives w = 28, capped to 20, and a 30x60 image gives w = 7. A
            // zero-width result gives no icon.
            if( page == null ) return;
            Image img = null;
            if( previewImage != null && previewImage.Height > 0 )
            {
                int w = 14 * previewImage.Width / previewImage.Height;
                if( w > 0 )
                {
                    if( w > 20 ) w = 20;
                    // new Bitmap(image, w, 14) makes a scaled copy, so the tab icon does not share
                    // the source image.
                    img = new Bitmap( previewImage, w, 14 );
                }
            }
            page.Image = img;
        }
        /// <summary>
        /// 初始化页面预览图片
        /// </summary>
        /// <param name="frmbase"></param>
        /// <param name="code"></param>
        /// <param name="previewImage"></param>
        public override void InitMdiFormPreview( FrmBase frmBase, string code, Image previewImage )
        {

            // Only the tab whose form name, caption and child type all match gets the preview. The
            // first such tab wins.
            foreach( XtraMdiTabPage XtTabPage in this.mdiManager.Pages )
            {
                if (XtTabPage.MdiChild.Name == frmBase.Name && XtTabPage.Text == code)
                {
                    string txt = XtTabPage.MdiChild.GetType().Name;
                    if ( txt == frmBase.GetType().Name )
                    {
                        this.InitMdiFormPreview( XtTabPage, previewImage );
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 邮箱登录
        /// </summary>
        private void OnMail()
        {
            // Opens the address from GetEmailUrl in the default browser. When no address comes
            // back, it opens a fixed mail page.
            string url = GetEmailUrl();
            if (url!=null)
            {
                System.Diagnostics.Process.Start(url);
            }
            else
                System.Diagnostics.Process.Start("http://mail.example/");
        }

        /// <summary>
        /// 帮助中心
        /// </summary>
        private void OnHelperCenter()
        {
            // Looks up help for the current tab and opens it in a tab captioned 页面帮助说明. Index 0 is
            // treated as the home page and is looked up by its fixed route. Any other tab must
            // match an authorized menu by its Url.
            FrmBase frmBase = this.CurrentView;
            if (this.CurrentIndex == 0)
            {
                string helpMenuHelpConentUrl = ServiceConfigs.GetServiceElement("HelpCenterURL").ServiceAddress + "/v1/helpcenter/getMenuHelpContentByMenuId";
                string helpCenterPageUrl = ServiceConfigs.GetServiceElement("HelpCenterPage").ServiceAddress;
                var model = new { menuUrl = "/Main/FrmNewHomePage", isBranch = ChooseSystem.SystemName == ChooseSystem.C5System ? "1" : "2" };
                // The request runs synchronously on the UI thread. Only a response with OK status
                // and an "id" entry in its data opens the help page.
                var response = BNetHttpHelper.OpenHttpRequest<IDictionary<string, string>, Object>(helpMenuHelpConentUrl, model);
                if (response != null && response.status == BaseConstants.HTTP_STATUS_OK)
                {
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    if (response.Data != null && response.Data.ContainsKey("id"))
                    {
                        param.Add("id", response.Data["id"]);
                        object[] parames = { helpCenterPageUrl };
                        string path = AppDomain.CurrentDomain.BaseDirectory;
                        Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                        FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, parames, null, null) as FrmBase;
                        LoadView(frm, "页面帮助说明", helpCenterPageUrl);
                        // After LoadView has made the help tab current, the help id is sent to it
                        // as the JSON {"id": ...}.
                        CurrentView?.OnRedirect(helpCenterPageUrl, JsonConvert.SerializeObject(param));
                    }
                    else
                    {
                        CommonUI.ShowMessageBox("首页-GPT没有使用说明");
                    }
                }
                else
                {
                    CommonUI.ShowMessageBox("首页-GPT没有使用说明");
                }
            }
            else
            {

                // Url equality is exact, so a tab whose Url carries extra query parameters finds
                // no menu and gets the no-help message.
                AuthMenuInfo getMenu = AuthManager.AuthMenus.FirstOrDefault(p => p.Url == frmBase.Url);
                if (getMenu != null)
                {
                    string helpMenuHelpConentUrl = ServiceConfigs.GetServiceElement("HelpCenterURL").ServiceAddress + "/v1/helpcenter/getMenuHelpContentByMenuId";
                    string helpCenterPageUrl = ServiceConfigs.GetServiceElement("HelpCenterPage").ServiceAddress;
                    var model = new { menuUrl = getMenu.Url, menuId = getMenu.Id, isBranch = ChooseSystem.SystemName == ChooseSystem.C5System ? "1" : "2" };
                    var response = BNetHttpHelper.OpenHttpRequest<IDictionary<string, string>, Object>(helpMenuHelpConentUrl, model);
                    if (response != null && response.status == BaseConstants.HTTP_STATUS_OK)
                    {
                        Dictionary<string, string> param = new Dictionary<string, string>();
                        if (response.Data != null && response.Data.ContainsKey("id"))
                        {
                            param.Add("id", response.Data["id"]);
                            object[] parames = { helpCenterPageUrl };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, parames, null, null) as FrmBase;
                            LoadView(frm, "页面帮助说明", helpCenterPageUrl);
                            CurrentView?.OnRedirect(helpCenterPageUrl, JsonConvert.SerializeObject(param));
                        }
                        else
                        {
                            CommonUI.ShowMessageBox("页面【"+ frmBase.Text + "】没有使用说明");
                        }
                    }
                    else
                    {
                        CommonUI.ShowMessageBox("页面【" + frmBase.Text + "】没有使用说明");
                    }

                }
                else
                {
                    CommonUI.ShowMessageBox("页面【" + frmBase.Text + "】没有使用说明");
                }

            }
        }

        /// <summary>
        /// 切换账号完成
        /// </summary>
        private void OnChangeComplete()
        {
            try
            {
                // The progress indicator shown here is hidden by DoOther at the end of the action,
                // or by the catch below.
                ShowProgress("切换账号中,请稍后......");
                Action action = new Action(() =>
                {
                    OnHide();
                    _imform.refreshIM();

                    //清空cef的cookie
                    Cef.GetGlobalCookieManager().DeleteCookies("", null, null);
                    //销毁重建页面
                    var pages = mdiManager?.Pages?.ToList();
                    // pages is a copied list, so removing entries from mdiManager.Pages does not
                    // disturb the loop. Every tab except the IM form is removed and closed.
                    if (pages?.Count > 0)
                    {
                        foreach (var item in pages)
                        {
                            // The IM tab is kept. It was refreshed in place above.
                            if (item.MdiChild == _imform)
                            {
                                continue; ;
                            }
                            mdiManager.Pages.Remove(item);
                            var child = item.MdiChild as FrmBase;
                            child?.Close();

                        }
                    }
                    // The home tab is reopened before the role-dependent workbenches are added.
                    InitMainForm();

                    // Station managers get the customer-service workbench when getRoleAll passes,
                    // or when the older role list holds "客服". getRole opens the finance platform.
                    // Other systems get the admin workbench variant.
                    if (ChooseSystem.SystemName == ChooseSystem.StationManager)
                    {
                        if (LHLoginTool.getRoleAll())
                        {
                            string customUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                            object[] param = { customUrl };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                            frm.Url = customUrl;
                            // The caption 客服工作台 is one of the four captions that receive the
                            // active and deactive scripts when tabs change.
                            LoadView(frm, "客服工作台", frm.Url);
                        }
                        else
                        {
                            var getrole = LHLoginTool.getRoleAllOld();
                            if (getrole != null && getrole.Count > 0)
                            {
                                if (getrole.Find(r => r.post == "客服") != null)
                                {
                                    string customUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                                    object[] param = { customUrl };
                                    string path = AppDomain.CurrentDomain.BaseDirectory;
                                    Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                                    FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                                    frm.Url = customUrl;
                                    LoadView(frm, "客服工作台", frm.Url);
                                }
                            }
                        }
                        if (LHLoginTool.getRole())//经理的话进入前端财务平台
                        {
                            string iFrameUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("FinanceTerraceAddress")?.ServiceAddress;
                            object[] param = { iFrameUrl };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                            frm.Url = iFrameUrl;
                            LoadView(frm, "财务平台", frm.Url);
                        }
                    }
                    else
                    {
                        if (LHLoginTool.getRoleAll())
                        {
                            string customUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("CustomerWorkbenchAddress")?.ServiceAddress;
                            // The admin variant adds "?isAdmin=1", and NotAllowHomePageClose also
                            // recognizes this URL.
                            object[] param = { customUrl + "?isAdmin=1" };
                            string path = AppDomain.CurrentDomain.BaseDirectory;
                            Assembly cefAss = Assembly.LoadFile(path + "NORRAREL.Framework.Cef.Core.dll");
                            FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                            frm.Url = customUrl + "?isAdmin=1";
                            LoadView(frm, "客服工作台", frm.Url);
                        }
                    }
                    //记录基础埋点
                    DoOther();

                });
                UIInvoke(action);
            }
            catch (Exception ex)
            {
                HideProgress();
                Logger.Write("OnChangeComplete切换用户失败,原因:" + ex.Message);
            }

        }

        /// <summary>
        /// 记录基础埋点
        /// </summary>
        public void DoOther()
        {
            try
            {
                if (_imform != null) _imform.IMChangeUser();
                // ReloadHtml reloads the menu data and the navigation page. The shared-station
                // filter and the credit check below then run again for the new account, as they
                // did at startup.
                ReloadHtml();
                InitOnceLogin_Web();

                //如果不是共享网点；就把共享菜单移除
                if (!GetServerHelper.ShareStation())
                {
                    AuthManager.AuthMenus = AuthManager.AuthMenus.Where(p => !p.Name.Contains("共享")).ToList();
                }
                //如果是网点经理 且编号为纯数字
                if (ChooseSystem.SystemName == ChooseSystem.StationManager && Regex.IsMatch(AuthManager.AuthUserInfo.StationId, "^([0-9]*)$"))
                {
                    creditInfo = GetServerHelper.getCreditInfo();
                    managerInfo = GetServerHelper.GetManagerInfo();
                    if ((managerInfo == null || managerInfo.data.Count <= 0) && (creditInfo == null || string.IsNullOrEmpty(creditInfo.levelName) || string.IsNullOrEmpty(creditInfo.jumpUrl)))
                    {
                        picCredit.Visible = false;
                    }
                    else
                    {
                        picCredit.Visible = true;
                    }
                }
                else
                {
                    picCredit.Visible = false;
                }
                //记录上次登录
                StorageSettings.Instance().SetValue("LastLoginUser", AuthManager.AuthUserInfo.LoginName);
                StorageSettings.Instance().SetValue("StationCode", AuthManager.AuthUserInfo.StationId);
                var pages = mdiManager?.Pages?.ToList();
                // The page moved is whichever tab comes first after the rebuild. That is the kept
                // IM tab when IM is docked, because every other tab was reopened after it.
                if (pages?.Count > 0)
                {
                    // Removing the first page and adding it back puts it at the end of the tab
                    // strip.
                    var firpage = pages[0];
                    mdiManager?.Pages?.Remove(firpage);
                    mdiManager?.Pages?.Add(firpage);
                }
                HideProgress();
            }       
            catch (Exception ex)
            {
                HideProgress();
                Logger.Write("DoOther失败,原因:" + ex.Message);
            }
        }


        /// <summary>
        /// YJ
        /// </summary>
        private void OnYJ()
        {
            try
            {
                // Opens the YJAddress page in a browser tab captioned IT支持. An open tab with that
                // caption is redirected there instead.
                string yjAddress = ServiceConfigs.GetServiceElement("YJAddress").ServiceAddress;
                object[] param = { yjAddress};
                Assembly yjAss = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Cef.Core.dll");
                FrmBase yjFrm = yjAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                LoadView(yjFrm, "IT支持", yjAddress);
            }
            catch (Exception ex)
            {
                Logger.Write("picYJ_Click错误:" + ex.Message);
            }
        }

        /// <summary>
        /// 新方法获取审核名单
        /// </summary>
        private void GetCheckListNew()
        {
            // Replaces checkList with the '|'-separated entries of the response message. The list
            // is created before the request, so a failure leaves it empty.
            try
            {
                checkList = new List<string>();
                getAllMsgInfoResp response = GetServerHelper.getCheckList();
                if (response != null && !string.IsNullOrEmpty( response.message) )
                {
                    string[] infoList = response.message.Split('|');
                    if (infoList.Length > 0)
                    {
                        foreach (string urlinfo in infoList)
                        {
                            checkList.Add(urlinfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("GetCheckListNew调用失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取检查地址列表
        /// </summary>
        private void GetCheckList()
        {
            // The list is replaced with an empty one before the request, so a failed request
            // leaves checkList empty, and the type 1 clipboard check then matches nothing.
            try
            {
                checkList = new List<string>();
                string jxConfigAddress = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("JxKeywordAddress").ServiceAddress;
                string url = jxConfigAddress + "/jx/config/queryPc";
                AuthMessageRequestInfo requestinfo = new AuthMessageRequestInfo();
                var response = NORRAREL.Framework.Client.Net.EncryptHttpHelper.OpenHttpRequest<List<CheckListInfo>, AuthMessageRequestInfo>(url, requestinfo);
                if (response == null || response.status != BaseConstants.HTTP_STATUS_OK)
                {
                    if (response != null)
                    {
                        Logger.Write("GetCheckList接口返回失败:" + response.message);
                        return;
                    }
                }
                // The patterns of all returned entries are joined into one list. For example,
                // entries "A|B" and "C" give A, B and C.
                List<CheckListInfo> authData = response.Data;
                foreach (CheckListInfo info in authData)
                {
                    string[] infoList = info.regex.Split('|');
                    if (infoList.Length > 0)
                    {
                        foreach (string urlinfo in infoList)
                        {
                            checkList.Add(urlinfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("GetCheckList调用失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 获取邮箱登录地址
        /// </summary>
        private string GetEmailUrl()
        {

            try
            {
                // Asks the help-center service for a mail login address. Only the IsDebug value
                // "produce" sends the user's own address, and any other value sends a fixed test
                // address.
                string getEmailUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("HelpCenterURL").ServiceAddress + "/aliYun/getLoginUrl";
                string isdebug = ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress;
                object request;
                if (isdebug == "produce")
                {
                    request = new { email = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName + "@mail.example" };
                    
                }
                else
                {
                    request = new { email = "ssotest@sso-test.example" };
                }
                var response = NORRAREL.Framework.Client.Net.EncryptHttpHelper.OpenHttpRequest<IDictionary<string, string>, Object>(getEmailUrl, request);
                if ( response == null || response.status != BaseConstants.HTTP_STATUS_OK )
                {
                    if ( response != null )
                        return null;
                }
                    

                if (response != null && response.status == BaseConstants.HTTP_STATUS_OK)
                {
                    // The address is the "data" entry of the response. Anything else returns null,
                    // and OnMail then falls back to its fixed page.
                    if (response.Data.Keys.Contains("data"))
                    {
                        return response.Data["data"];
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        #endregion

        #region 菜单样式
        /// <summary>
        /// Sets the hovered control's background to MainColor. The header buttons and the form
        /// itself use this handler.
        /// </summary>
        private void OnMouseHover(object sender, EventArgs e)
        {
            Control ischeck = sender as Control;
            Color globalColor = System.Drawing.ColorTranslator.FromHtml(MainColor);

            if (ischeck != null)
                ischeck.BackColor = globalColor;

        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            Control ischeck = sender as Control;
            Color globalColor = System.Drawing.ColorTranslator.FromHtml(MainColor);

            if (ischeck != null)
                ischeck.BackColor = globalColor;

        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {
            //修改多屏操作cef崩溃问题
            try { 
                CommonUI.FocusMsgBox();
                // Minimized activations return here and leave the inactivity stopwatch running.
                if( this.WindowState != FormWindowState.Maximized && this.WindowState != FormWindowState.Normal)
                    return;
                // Inactive spans count as idle only when longer than 60 s. For example, 45 s away
                // adds nothing and 90 s away adds 90000 ms to DeactivateTime. The stopwatch is
                // reset, so each span is counted once.
                if (stopwatch.IsRunning)
                {
                    stopwatch.Stop();
                    if (stopwatch.ElapsedMilliseconds > 1000 * 60)
                    {
                        DeactivateTime += stopwatch.ElapsedMilliseconds;
                    }
                    stopwatch.Reset();
                }
                // Clipboard detection stays off until the GPT settings arrive through
                // OnGetGptConfig.
                if (gptsettings == null)
                    return;
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    string ClipboardText = (string)iData.GetData(DataFormats.Text);
                    // The last clipboard text is remembered, so the same copy triggers at most
                    // once across Activated and Resize.
                    if (!string.Equals(ClipboardText, LastClipboardText))
                    {
                        LastClipboardText = ClipboardText;
                        // Pattern set for waybill numbers in several formats. It uses Match, not a
                        // whole-string check, so a waybill number inside longer text also
                        // triggers.
                        Regex regex = new Regex("((?:DD|DB|JY)[0-9]{10})|([125678CDMGVLB][0-9]{11})|(YT[DG0-9][0-9]{12})" +
                            "|(M[0-9]{14})|(D[D8][0-9]{16})|([6789][0-9]{17})|((?:TEYOH|TEYOL|BCQ|TEYOG)[0-9]{9})|((?:CQH|CQ|HF|TEYO)[0-9]{10})" +
                            "|(CQ[0-9]{8})|(F[0-9]{15})|((?:DZB|DWB)[0-9]{7})|((?:BQ|ML|ZB|WB|HQ)[0-9]{8})|((?:BZB|DZB|A|DWB)[0-9]{9})" +
                            "|((?:ZB|WB)[0-9]{10})|((?:Z)[0-9]{11})|(HB[0-9]{13})|(PBL[0-9]{16})|(H(?:[0-9]{2})?[0-9]{10})");
                        // Match searches anywhere in the text. For example, "order DD1234567890
                        // ok" succeeds through the first alternative, DD followed by ten digits.
                        Match match = regex.Match(ClipboardText);
                        // Nothing is opened when no tab is selected. LastClipboardText has already
                        // been updated, so that copy is not retried.
                        if (mdiManager?.SelectedPage != null && mdiManager?.SelectedPage?.MdiChild != null)
                        {
                            if (match.Success)
                            {
                                // The routing is queued with UIBeginInvoke, so it runs after the
                                // activation handler has returned.
                                this.UIBeginInvoke(new Action(() => {
                                    // Routing:
                                    if (gptsettings.allToGpt == 1)
                                    {
                                        if (CheckClipboardText(ClipboardText, 2))
                                        {
                                            // GPT receives the trimmed clipboard text and the
                                            // pasteToGpt setting, joined by '@'. OnShowGpt passes
                                            // the result on as the waybill part.
                                            OnShowGpt("gpt", ClipboardText.TrimEnd().TrimStart() + "@" + gptsettings.pasteToGpt.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // With allToGpt 0 and allToTrace 1, a number pasted on the
                                        // home-GPT tab goes to GPT only when gptToTrace is 1 and a
                                        // keyword matches. Otherwise, and on every other tab, it
                                        // goes to OnShowYDCX. With allToTrace 0, nothing happens.
                                        if (gptsettings.allToTrace == 1)
                                        {
                                            if (mdiManager?.SelectedPage?.MdiChild.Text == "首页-GPT")
                                            {
                                                if (gptsettings.gptToTrace == 1)
                                                {
                                                    if (CheckClipboardText(ClipboardText, 2))
                                                    {
                                                        OnShowGpt("gpt", ClipboardText.TrimEnd().TrimStart() + "@" + gptsettings.pasteToGpt.ToString());
                                                    }
                                                }
                                                else
                                                {
                                                    OnShowYDCX(ClipboardText);
                                                }
                                            }
                                            else
                                            {
                                                OnShowYDCX(ClipboardText);
                                            }
                                        }
                                    }

                                }));
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain_Activated-Error:"+ex.Message);
            }
        }

        /// <summary>
        /// 粘贴单号查询运单
        /// </summary>
        /// <param name="ClipboardText"></param>
        private void OnShowYDCX(string ClipboardText)
        {
            // Requires a type 1 keyword match. It then opens the smart-issue address captioned
            // 运单查询, or runs smartParsing with the text in an open tab that has that caption.
            if (!CheckClipboardText(ClipboardText, 1))
                return;

            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // CallCenterType is read through the CRMSettings type of an assembly loaded from the
            // base directory. Only an empty value or "0" opens the page.
            Assembly config = Assembly.LoadFrom(baseDir + "C5.CRM.dll");
            Settings CrmSetiny = config.CreateInstance("C5.CRM.Client.Config.CRMSettings") as Settings;
            AutoAddIssue = CrmSetiny.GetString("CallCenterType");
            if (string.IsNullOrEmpty(AutoAddIssue) || AutoAddIssue == "0")
            {
                //智能问题件地址
                string iframeUsrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("SmartIssueAddress").ServiceAddress;
                // Uri.EscapeDataString encodes the text, so spaces and '&' in it cannot break the
                // query. For example, "A B&C" becomes "A%20B%26C".
                iframeUsrl = iframeUsrl + "&autoAnalysisDesc=" + Uri.EscapeDataString(ClipboardText);
                object[] param = { iframeUsrl };
                string smartUrl = AppDomain.CurrentDomain.BaseDirectory;
                Assembly cefAss = Assembly.LoadFrom(smartUrl + "NORRAREL.Framework.Cef.Core.dll");
                FrmBase frm = cefAss.CreateInstance("NORRAREL.Framework.Cef.Core.FrmCefSharp", true, BindingFlags.Default, null, param, null, null) as FrmBase;
                LoadView(frm, "运单查询", iframeUsrl, "smartParsing", ClipboardText);
            }

        }
        /// <summary>
        /// 检查粘贴板单号是否关键词
        /// </summary>
        /// <param name="ClipboardText"></param>
        /// <returns></returns>
        private bool CheckClipboardText(string ClipboardText, int type)
        {
            // Type 1 tests checkList and type 2 tests checkListGpt, and the result is true when
            // the text contains any entry. Any other type returns false, and a null list is logged
            // and also returns false.
            try
            {
                bool iscom = false;
                if (type == 1)
                {
                    foreach (string urlinfo in checkList)
                    {
                        if (ClipboardText.Contains(urlinfo))
                        {
                            iscom = true;
                            break;
                        }
                    }
                }
                else if (type == 2)
                {
                    foreach (string urlinfo in checkListGpt)
                    {
                        if (ClipboardText.Contains(urlinfo))
                        {
                            iscom = true;
                            break;
                        }
                    }
                }

                return iscom;
            }
            catch (Exception ex)
            {
                Logger.Write("CheckClipboardText-Error:" + ex.Message);
                return false;
            }
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // Same clipboard routing as FrmMain_Activated, triggered by Resize, so restoring
                // from minimized also picks up a copied number. Unlike Activated, it does not
                // require a selected tab.
                if (gptsettings == null)
                    return;
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    string ClipboardText = (string)iData.GetData(DataFormats.Text);
                    if (!string.Equals(ClipboardText, LastClipboardText))
                    {
                        LastClipboardText = ClipboardText;
                        Regex regex = new Regex("((?:DD|DB|JY)[0-9]{10})|([125678CDMGVLB][0-9]{11})|(YT[DG0-9][0-9]{12})" +
                            "|(M[0-9]{14})|(D[D8][0-9]{16})|([6789][0-9]{17})|((?:TEYOH|TEYOL|BCQ|TEYOG)[0-9]{9})|((?:CQH|CQ|HF|TEYO)[0-9]{10})" +
                            "|(CQ[0-9]{8})|(F[0-9]{15})|((?:DZB|DWB)[0-9]{7})|((?:BQ|ML|ZB|WB|HQ)[0-9]{8})|((?:BZB|DZB|A|DWB)[0-9]{9})" +
                            "|((?:ZB|WB)[0-9]{10})|((?:Z)[0-9]{11})|(HB[0-9]{13})|(PBL[0-9]{16})|(H(?:[0-9]{2})?[0-9]{10})");
                        Match match = regex.Match(ClipboardText);
                        // Resize fires on minimize, restore and maximize. Because
                        // LastClipboardText was updated above, the same copy is routed at most
                        // once across all these events.
                        if (match.Success)
                        {
                            this.UIBeginInvoke(new Action(() => {
                                if (gptsettings.allToGpt == 1)
                                {
                                    if (CheckClipboardText(ClipboardText, 2))
                                    {
                                        OnShowGpt("gpt", ClipboardText.TrimEnd().TrimStart() + "@" + gptsettings.pasteToGpt.ToString());
                                    }
                                }
                                else
                                {
                                    if (gptsettings.allToTrace == 1)
                                    {
                                        if (mdiManager?.SelectedPage?.MdiChild.Text == "首页-GPT")
                                        {
                                            if (gptsettings.gptToTrace == 1)
                                            {
                                                if (CheckClipboardText(ClipboardText, 2))
                                                {
                                                    OnShowGpt("gpt", ClipboardText.TrimEnd().TrimStart() + "@" + gptsettings.pasteToGpt.ToString());
                                                }
                                            }
                                            else
                                            {
                                                OnShowYDCX(ClipboardText);
                                            }
                                        }
                                        else
                                        {
                                            OnShowYDCX(ClipboardText);
                                        }
                                    }
                                }

                            }));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain_Resize-Error:" + ex.Message);
            }
        }

        /// <summary>
        /// （js）打开菜单
        /// </summary>
        /// <param name="menuId"></param>
        public override void JsOpenMenu(string menuId)
        {
            // Behaves like OpenMenu(string menuId): it builds the same three-level info and shows
            // the same no-permission message for an unknown or non-leaf id.
            AuthMenuInfo authMenu = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == menuId);
            if(authMenu != null && authMenu.Leaf)
            {
                AuthMenuInfo twoMenuInfo = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == authMenu.ParentId);

                AuthMenuInfo oneMenuInfo = AuthManager.AuthMenus.FirstOrDefault(p => p.Id == twoMenuInfo?.ParentId);

                WriteMenuInfo Info = null;

                if (oneMenuInfo == null)
                {
                    //说明没有一级
                    Info = new WriteMenuInfo();
                    Info.firMenuId = twoMenuInfo?.Id;
                    Info.firMenuName = twoMenuInfo?.Name;
                    Info.secMenuId = authMenu?.Id;
                    Info.secMenuName = authMenu?.Name;
                    Info.thiMenuId = authMenu?.Id;
                    Info.thiMenuName = authMenu?.Name;
                }
                else
                {
                    Info = new WriteMenuInfo();
                    Info.firMenuId = oneMenuInfo.Id;
                    Info.firMenuName = oneMenuInfo.Name;
                    Info.secMenuId = twoMenuInfo?.Id;
                    Info.secMenuName = twoMenuInfo?.Name;
                    Info.thiMenuId = authMenu.Id;
                    Info.thiMenuName = authMenu.Name;
                }
                OpenMenu(JsonConvert.SerializeObject(authMenu), JsonConvert.SerializeObject(Info));
            }
            else
            {
                CommonUI.ShowMessageBox("您还没有这个菜单权限，快联系经理给你分配对应岗位权限哦~");
            }
        }
        /// <summary>
        /// 获取菜单宽度
        /// </summary>
        /// <returns></returns>
        public override int getMenuWidth()
        {
            // Returns 190 when the navigation is expanded and 45 when it is collapsed, once
            // InitNavigation_Web has run.
            return this.panelNavigation.Width;
        }

        private bool IsTipOpen = false;

        /// <summary>
        /// IsTipOpen keeps the hint from rebuilding on repeated hover events until the mouse
        /// leaves. The credit level becomes a clickable link only when some menu has OpenModel
        /// "private". The markup relies on AllowHtmlText being on.
        /// </summary>
        private void picCredit_MouseHover(object sender, EventArgs e)
        {
            if (!IsTipOpen)
            {
                string hintInfo = "";
                this.ToolTipCredit.HideHint();
                //网点征信
                if (creditInfo != null && !string.IsNullOrEmpty(creditInfo.levelName) && !string.IsNullOrEmpty(creditInfo.jumpUrl))
                {
                    var col = AuthManager.AuthMenus.Where(x => x.OpenModel == "private").ToList();
                    if (col.Count <= 0)
                    {
                        hintInfo = "网点征信：" + creditInfo.levelName;
                    }
                    else
                    {
                        hintInfo = "网点征信：" + "<href=" + creditInfo.jumpUrl +"&NoSecret=1"+ ">" + creditInfo.levelName + "</href>";
                    }
                }
                //网点经理
                if (managerInfo != null && managerInfo.data.Count > 0)
                {
                    // Only the first manager row is shown, as the user name followed directly by
                    // the employee code, with no separator.
                    string employeeCode = managerInfo.data[0].employeeCode;
                    string userName = managerInfo.data[0].userName;                    
                    if (string.IsNullOrEmpty(hintInfo))
                    {
                        hintInfo = "网点经理：" + userName + employeeCode;
                    }
                    else
                    {
                        hintInfo = hintInfo + "<br><br>" + "网点经理：" + userName + employeeCode;
                    }
                }
                ToolTipCredit.ShowHint(hintInfo);
                ToolTipCredit.AutoPopDelay = 2000;
                IsTipOpen = true;
            }

        }

        private void picCredit_MouseLeave(object sender, EventArgs e)
        {
            IsTipOpen = false;
            ToolTipCredit.HideHint();
        }
        /// <summary>
        /// 失去焦点,程序计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Deactivate( object sender, EventArgs e )
        {
            // The stopwatch measures how long the main window is inactive. FrmMain_Activated stops
            // it, and the menu-usage records read it.
            stopwatch.Start();
        }

        private void lblEmp_Click(object sender, EventArgs e)
        {
            // The literal string "null" also counts as no alternate account, just like null or
            // empty.
            if (NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.Extend09 != null && !string.IsNullOrEmpty(NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.Extend09) && NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.Extend09!="null")
            {
                // A second click while the popup is open only refreshes its content through
                // OnRedirect and does not move it.
                if (!frmChangeUser.Visible)
                {
                    // The account popup aligns with the credit icon and is as wide as the icon and
                    // the label together.
                    int x = this.Left + picLogo.Width + panel1.Location.X + picCredit.Location.X;
                    int y = this.Top + txtSearch.Location.Y + txtSearch.Height;
                    frmChangeUser.Location = new Point(x + 1, y);
                    frmChangeUser.Width = lblEmp.Width + picCredit.Width + 5;
                    frmChangeUser.Show();
                    frmChangeUser.Visible = true;
                    frmChangeUser.OnRedirect(null, "");
                }
                else
                {
                    frmChangeUser.OnRedirect(null, "");
                }
            }
        }

        private void lblEmp_MouseHover(object sender, EventArgs e)
        {
            // Highlights the user label with a fixed color. MouseLeave sets it back to white.
            System.Drawing.Color backColor = System.Drawing.ColorTranslator.FromHtml("#7B68EE");
            Control ischeck = sender as Control;
            lblEmp.ForeColor = backColor;
        }

        private void lblEmp_MouseLeave(object sender, EventArgs e)
        {
            lblEmp.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelAll;
        private System.Windows.Forms.PictureBox picLogo;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager mdiManager;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PictureEdit picBtnClose;
        private DevExpress.XtraEditors.PictureEdit picShrink;
        private DevExpress.XtraEditors.PictureEdit picBtnHidden;
        private System.Windows.Forms.Label lblVersion;
        private UcSearchTextbox txtSearch;
        private UcYjControl ucYjControl1;
        private UcMailControl ucMailControl1;
        private UcHelpCenter ucHelpCenter1;
        private System.Windows.Forms.Label lblEmp;
        public DevExpress.XtraEditors.PictureEdit picCredit;
        private DevExpress.Utils.ToolTipController ToolTipCredit;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelNavigation;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelonceLoginUrl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The header (logo, plus a title panel with the search box, user label,
        /// icons and window buttons) is docked on top, a 10-pixel white strip sits below it, and
        /// the navigation panel and a 10-pixel spacer are docked on the left. The MDI tab area
        /// fills the rest. It also wires the drag, hover, Activated, Deactivate, Load and Resize
        /// handlers of this class.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panelAll = new System.Windows.Forms.Panel();
            this.panelonceLoginUrl = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picCredit = new DevExpress.XtraEditors.PictureEdit();
            this.ucYjControl1 = new UcYjControl();
            this.ucMailControl1 = new UcMailControl();
            this.ucHelpCenter1 = new UcHelpCenter();
            this.lblEmp = new System.Windows.Forms.Label();
            this.txtSearch = new UcSearchTextbox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picBtnClose = new DevExpress.XtraEditors.PictureEdit();
            this.picShrink = new DevExpress.XtraEditors.PictureEdit();
            this.picBtnHidden = new DevExpress.XtraEditors.PictureEdit();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.mdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.ToolTipCredit = new DevExpress.Utils.ToolTipController(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelNavigation = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelAll.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCredit.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShrink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnHidden.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAll
            // 
            this.panelAll.Controls.Add(this.panelonceLoginUrl);
            this.panelAll.Controls.Add(this.panelTitle);
            this.panelAll.Controls.Add(this.picLogo);
            this.panelAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAll.Location = new System.Drawing.Point(1, 2);
            this.panelAll.Margin = new System.Windows.Forms.Padding(0);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(1698, 79);
            this.panelAll.TabIndex = 11;
            // 
            // panelonceLoginUrl
            // 
            this.panelonceLoginUrl.Location = new System.Drawing.Point(28, 25);
            this.panelonceLoginUrl.Name = "panelonceLoginUrl";
            this.panelonceLoginUrl.Size = new System.Drawing.Size(1, 1);
            this.panelonceLoginUrl.TabIndex = 69;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.panelTitle.Controls.Add(this.lblVersion);
            this.panelTitle.Controls.Add(this.panel1);
            this.panelTitle.Controls.Add(this.panel2);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Location = new System.Drawing.Point(271, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1427, 79);
            this.panelTitle.TabIndex = 60;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            this.panelTitle.MouseEnter += new System.EventHandler(this.panelTitle_MouseEnter);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersion.Location = new System.Drawing.Point(4, 31);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(122, 24);
            this.lblVersion.TabIndex = 52;
            this.lblVersion.Tag = "";
            this.lblVersion.Text = "V10.10.10.10";
            this.lblVersion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(79, 121, 169);
            this.panel1.Controls.Add(this.picCredit);
            this.panel1.Controls.Add(this.ucYjControl1);
            this.panel1.Controls.Add(this.ucMailControl1);
            this.panel1.Controls.Add(this.ucHelpCenter1);
            this.panel1.Controls.Add(this.lblEmp);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(155, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.MinimumSize = new System.Drawing.Size(1086, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1086, 79);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            // 
            // picCredit
            // 
            this.picCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCredit.EditValue = Properties.Resources.icon_credit;
            this.picCredit.Location = new System.Drawing.Point(443, 33);
            this.picCredit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picCredit.Name = "picCredit";
            this.picCredit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picCredit.Properties.Appearance.Options.UseBackColor = true;
            this.picCredit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picCredit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picCredit.Properties.ShowMenu = false;
            this.picCredit.Size = new System.Drawing.Size(34, 31);
            this.picCredit.TabIndex = 68;
            this.picCredit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.picCredit.MouseLeave += new System.EventHandler(this.picCredit_MouseLeave);
            this.picCredit.MouseHover += new System.EventHandler(this.picCredit_MouseHover);
            // 
            // ucYjControl1
            // 
            this.ucYjControl1.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.ucYjControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucYjControl1.ForeColor = System.Drawing.Color.White;
            this.ucYjControl1.Location = new System.Drawing.Point(707, 33);
            this.ucYjControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.ucYjControl1.Name = "ucYjControl1";
            this.ucYjControl1.Size = new System.Drawing.Size(109, 31);
            this.ucYjControl1.TabIndex = 67;
            // 
            // ucMailControl1
            // 
            this.ucMailControl1.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.ucMailControl1.FrmBase = null;
            this.ucMailControl1.Location = new System.Drawing.Point(829, 33);
            this.ucMailControl1.Margin = new System.Windows.Forms.Padding(6);
            this.ucMailControl1.Name = "ucMailControl1";
            this.ucMailControl1.Size = new System.Drawing.Size(119, 33);
            this.ucMailControl1.TabIndex = 66;
            // 
            // ucHelpCenter1
            // 
            this.ucHelpCenter1.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.ucHelpCenter1.Location = new System.Drawing.Point(960, 33);
            this.ucHelpCenter1.Margin = new System.Windows.Forms.Padding(6);
            this.ucHelpCenter1.Name = "ucHelpCenter1";
            this.ucHelpCenter1.Size = new System.Drawing.Size(114, 28);
            this.ucHelpCenter1.TabIndex = 65;
            // 
            // lblEmp
            // 
            this.lblEmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmp.ForeColor = System.Drawing.Color.White;
            this.lblEmp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEmp.Location = new System.Drawing.Point(474, 35);
            this.lblEmp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(231, 27);
            this.lblEmp.TabIndex = 63;
            this.lblEmp.Tag = "";
            this.lblEmp.Text = "000000/00000000/测试用户";
            this.lblEmp.Click += new System.EventHandler(this.lblEmp_Click);
            this.lblEmp.MouseLeave += new System.EventHandler(this.lblEmp_MouseLeave);
            this.lblEmp.MouseHover += new System.EventHandler(this.lblEmp_MouseHover);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.txtSearch.Location = new System.Drawing.Point(14, 20);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(6);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(414, 44);
            this.txtSearch.TabIndex = 62;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.picBtnClose);
            this.panel2.Controls.Add(this.picShrink);
            this.panel2.Controls.Add(this.picBtnHidden);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(1241, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2.MaximumSize = new System.Drawing.Size(186, 0);
            this.panel2.MinimumSize = new System.Drawing.Size(186, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(186, 79);
            this.panel2.TabIndex = 0;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown);
            // 
            // picBtnClose
            // 
            this.picBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtnClose.CausesValidation = false;
            this.picBtnClose.EditValue = Properties.Resources.login_close;
            this.picBtnClose.Location = new System.Drawing.Point(127, 16);
            this.picBtnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(79, 121, 169);
            this.picBtnClose.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnClose.Properties.ShowMenu = false;
            this.picBtnClose.Size = new System.Drawing.Size(49, 49);
            this.picBtnClose.TabIndex = 62;
            this.picBtnClose.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.picBtnClose.Click += new System.EventHandler(this.picBtnClose_Click);
            this.picBtnClose.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.picBtnClose.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // picShrink
            // 
            this.picShrink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picShrink.EditValue = Properties.Resources.icon_big;
            this.picShrink.Location = new System.Drawing.Point(70, 16);
            this.picShrink.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picShrink.Name = "picShrink";
            this.picShrink.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(79, 121, 169);
            this.picShrink.Properties.Appearance.Options.UseBackColor = true;
            this.picShrink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picShrink.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picShrink.Properties.ShowMenu = false;
            this.picShrink.Size = new System.Drawing.Size(49, 49);
            this.picShrink.TabIndex = 61;
            this.picShrink.Click += new System.EventHandler(this.picShrink_Click);
            this.picShrink.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.picShrink.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // picBtnHidden
            // 
            this.picBtnHidden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtnHidden.EditValue = Properties.Resources.login_min;
            this.picBtnHidden.Location = new System.Drawing.Point(13, 16);
            this.picBtnHidden.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBtnHidden.Name = "picBtnHidden";
            this.picBtnHidden.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(79, 121, 169);
            this.picBtnHidden.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnHidden.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnHidden.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnHidden.Properties.ShowMenu = false;
            this.picBtnHidden.Size = new System.Drawing.Size(49, 49);
            this.picBtnHidden.TabIndex = 60;
            this.picBtnHidden.Click += new System.EventHandler(this.picBtnHidden_Click);
            this.picBtnHidden.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.picBtnHidden.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLogo.Image = Properties.Resources.login_logo_c5_new;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Margin = new System.Windows.Forms.Padding(0);
            this.picLogo.MaximumSize = new System.Drawing.Size(271, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.picLogo.Size = new System.Drawing.Size(271, 79);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 12;
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLogo_MouseDown);
            this.picLogo.MouseEnter += new System.EventHandler(this.picLogo_MouseEnter);
            // 
            // mdiManager
            // 
            this.mdiManager.Appearance.BackColor = System.Drawing.Color.White;
            this.mdiManager.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mdiManager.Appearance.Options.UseBackColor = true;
            this.mdiManager.Appearance.Options.UseFont = true;
            this.mdiManager.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mdiManager.AppearancePage.Header.Options.UseFont = true;
            this.mdiManager.MdiParent = this;
            this.mdiManager.SelectedPageChanged += new System.EventHandler(this.mdiManager_SelectedPageChanged);
            this.mdiManager.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.mdiManager_PageAdded);
            // 
            // ToolTipCredit
            // 
            this.ToolTipCredit.AllowHtmlText = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(1, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1698, 10);
            this.panel3.TabIndex = 61;
            // 
            // panelNavigation
            // 
            this.panelNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelNavigation.Location = new System.Drawing.Point(1, 91);
            this.panelNavigation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelNavigation.MaximumSize = new System.Drawing.Size(271, 0);
            this.panelNavigation.Name = "panelNavigation";
            this.panelNavigation.Size = new System.Drawing.Size(271, 966);
            this.panelNavigation.TabIndex = 62;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(272, 91);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 966);
            this.panel4.TabIndex = 63;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            this.ClientSize = new System.Drawing.Size(1700, 1059);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelNavigation);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.LookAndFeel.SkinName = "Office 2010 Silver";
            this.Margin = new System.Windows.Forms.Padding(9, 13, 9, 13);
            this.MinimumSize = new System.Drawing.Size(1190, 674);
            this.Name = "FrmMain";
            this.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.Deactivate += new System.EventHandler(this.FrmMain_Deactivate);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.panelAll.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCredit.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShrink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnHidden.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdiManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
