/*
 * Acts as the main window of an instant-messaging client built on the NIM SDK, and holds the
 * caches, sub-window managers and SDK wiring for contacts, groups, sessions and notifications. The
 * constructor builds the controls, loads or creates the local INI settings and defers the rest
 * until the window handle exists. When the handle is created, the form sizes itself, parks
 * off-screen, registers connection and data callbacks, and then issues asynchronous queries for
 * friends, relationships, push state, its own name card and recent sessions. A user close only
 * hides the window off-screen, and logout removes the event subscriptions before cleaning up the
 * SDK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CCWin;
using CCWin.SkinControl;
using System.Collections.Concurrent;
using System.Net;
using System.Runtime.InteropServices;
using NIM;
using NIM.SysMessage;
using NIM.Session;
using NIM.Friend;
using NIM.User;
using NIM.Team;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using ESBasic.ObjectManagement.Forms;
using System.IO;
using System.Drawing;
using System.Reflection;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using System.Net.NetworkInformation;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net.WebApi;
using System.Threading;

namespace NORRAREL.Framework.Client.IM
{
    public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
    {
        #region [属性]
        /// <summary>
        /// Starts as offline for every new form instance.
        /// </summary>
        private UserStatus myStatus = UserStatus.OffLine;

        //表单管理  
        private FormManager<string, ChatForm> chatFormManager = new FormManager<string, ChatForm>();
        private FormManager<string, ChatGroupForm> groupChatFormManager = new FormManager<string, ChatGroupForm>();
        private FormManager<string, InformationForm> informationFormManager = new FormManager<string, InformationForm>();
        private FormManager<string, NewInformationForm> NewinformationFormManager = new FormManager<string, NewInformationForm>();
        /// <summary>
        /// Unlike the keyed managers above, this is a plain list, so lookups by key are not
        /// possible here.
        /// </summary>
        private List<Form> NewinformationWebManager = new List<Form>();
        private FormManager<string, UpDateInformationForm> userInformationFormManager = new FormManager<string, UpDateInformationForm>();
        private FormManager<string, InviteGroupForm> inviteFormManager = new FormManager<string, InviteGroupForm>();
        private FormManager<string, JoinGroupForm> joinFormManager = new FormManager<string, JoinGroupForm>();


        /// <summary>
        /// Keyed by a string identifier; holds the users behind the recent-session entries.
        /// </summary>
        private Dictionary<string, NorrarelUser> _RecentList = new Dictionary<string, NorrarelUser>();     //最近会话列表
        private Dictionary<string, NorrarelGroup> _GroupList = new Dictionary<string, NorrarelGroup>();     //聊天讨论组人员列表


        /// <summary>
        /// Maps a group key to the list of member users cached for that group.
        /// </summary>
        private Dictionary<string, List<NorrarelUser>> _chatGroupuser = new Dictionary<string, List<NorrarelUser>>();        //讨论组人员信息列表

        private List<NorrarelUser> _SearchUserList = new List<NorrarelUser>();  //查询到的人员信息列表

        private List<NorrarelUser> _SearchStationList = new List<NorrarelUser>();  //查询到的站点信息列表

        private List<String> _SearchList = new List<String>();         //查询到的全局列表

        /// <summary>
        /// Pairs each login name with its nickname for search results.
        /// </summary>
        Dictionary<string, string> _DicSearchList = new Dictionary<string, string>();     //对应登录名和昵称

        /// <summary>
        /// Keeps one long value per key for the last record that has been read.
        /// </summary>
        Dictionary<string, long> _lastreadList = new Dictionary<string, long>();   //缓存最后一条已读取记录   


        private NorrarelUser userme = new NorrarelUser();
        private UserNameCard usermecard = new UserNameCard();
        private UserInformationForm userInformationForm;

        /// <summary>
        /// Assigned only in the constructor; it stays null if InitializeComponent throws, because
        /// the catch block there swallows the error.
        /// </summary>
        private readonly InvokeActionWrapper _actionWrapper;
        /// <summary>
        /// Lock object that guards list access shared between threads.
        /// </summary>
        object locklist = new object();

        //用户是否被其他端踢掉
        private bool _beKicked = false;
        #endregion

        #region 接收通知（系统）/图片通知(群)
        /// <summary>
        /// 接收通知要在通知窗体展示
        /// </summary>
        public event Action<object[], string, string, string, string> ReceiveNotify;
        /// <summary>
        /// 接受消息图片
        /// </summary>
        public event Action<string> ReceiveImage;
        #endregion

        #region 系统通知

        /// <summary>
        /// A concurrent dictionary is used because notification entries can be touched from SDK
        /// callback threads as well as the UI thread; each key maps to a queue of pending system
        /// notices.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<string, List<GetSysInformation>> _NotifyCountList = new ConcurrentDictionary<string, List<GetSysInformation>>();//系统通知提示队列
        public Dictionary<string, NorrarelInformation> _NotifyList = new Dictionary<string, NorrarelInformation>();

        #endregion

        #region 消息推送设置

        /// <summary>
        /// 推送设置定时器
        /// </summary>
        private System.Threading.Timer timNotify = null;
        /// <summary>
        /// 推送设置list
        /// </summary>
        List<MessageSettingsInfo> listsettings = new List<MessageSettingsInfo>();
        /// <summary>
        /// 定义权限类型
        /// </summary>
        private IList<AuthMenuInfo> authMenuInfos = new List<AuthMenuInfo>();
        /// <summary>
        /// 消息推送设置
        /// </summary>
        private bool HasMessageSettings = false;

        #endregion

        #region [缓存消息]

        /// <summary>
        /// 缓存消息集合
        /// </summary>
        List<NIMReceiveMessageEventArgs> listMessageList = new List<NIMReceiveMessageEventArgs>();
        /// <summary>
        /// 缓存用户名片集合
        /// </summary>
        List<UserNameCard> userNameCardList = new List<UserNameCard>();
        /// <summary>
        /// 缓存我的群集合
        /// </summary>
        List<NIMTeamInfo> userTeamList = new List<NIMTeamInfo>();
        #endregion

        #region [消息，视窗管理器引导页面]

        /// <summary>
        /// 是否引导页面
        /// </summary>
        bool isGuide;
        /// <summary>
        /// 是否展开
        /// </summary>
        bool isShrink;

        #endregion

        #region [XinMessageBox]
        /// <summary>
        /// Win32 import that returns the active window of the calling thread.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetActiveWindow")]
        public static extern IntPtr GetActiveWindow();
        /// <summary>
        /// Win32 import that makes the given handle the active window and returns the one that was
        /// active before.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        public static extern IntPtr SetActiveWindow(IntPtr hwnd);
        #endregion

        /// <summary>
        /// 合并聊天窗口
        /// </summary>
        private ChatFormMerge _frmMerge = null;
        /// <summary>
        /// 判断是否合并聊天窗口
        /// </summary>
        private bool bMerge = true;
        /// <summary>
        /// 是否已初始化
        /// </summary>
        private bool IsInit;

        #region [控件]
        private System.ComponentModel.IContainer components;
        private SkinContextMenuStrip NotifyMenuStrip;
        private ToolStripMenuItem 查看ToolStripMenuItem;
        private ToolStripMenuItem hideFormToolStripMenuItem;
        private SkinPanel pnlTx;
        private SkinButton skinButton_headImage;
        private SkinLabel labelSignature;
        private SkinLabel labelName;
        private ToolTip toolTip;
        private SkinContextMenuStrip HistoryMenuStrip;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private SkinContextMenuStrip GroupMenuStrip;
        private ToolStripMenuItem 查看群信息ToolStripMenuItem;
        private ToolStripMenuItem 退出该群ToolStripMenuItem;
        private SkinContextMenuStrip GroupNewMenuStrip;
        private ToolStripMenuItem 修改个人信息ToolStripMenuItem;
        private ToolStripMenuItem 创建群ToolStripMenuItem;
        private ContextMenuStrip MainMenuStrip;
        private ToolStripMenuItem 消息管理器ToolStripMenuItem;
        private ToolStripMenuItem 版本信息ToolStripMenuItem;
        private SkinPictureBox imgLogo;
        private ToolStripMenuItem 解散讨论组ToolStripMenuItem;
        private ToolStripMenuItem 邀请加入讨论组ToolStripMenuItem;
        private System.Windows.Forms.Timer timZoom;
        private ImageList imageList;
        private ImageList imageListHead;
        private SkinPanel panelsearchlist;
        private Panel paneluser;
        private SkinLabel lbluser;
        private ChatListBox chatListUser;
        private SkinButton lblsearch;
        private TextBox txtSearch;
        private Label lblTxtSearch;
        private SkinPanel panelHistory;
        private ChatListBox chatListHistory;
        private PictureBox picGroup;
        private TwinkleNotifyIcon notifyIcon;
        private SkinButton btnClose;
        #endregion

        #region [构造函数]
        /// <summary>
        /// Performs only the work that does not need a window handle; SDK registration waits for
        /// HandleCreated.
        /// </summary>
        public IMMainForm()
        {
            try
            {
                // Must run first, because InitLocalSetting and the handler below rely on the
                // designer-built controls and settings being in place.
                InitializeComponent();
                InitLocalSetting();
                _actionWrapper = new InvokeActionWrapper(this);
                // Defers all SDK setup until a native handle exists, so that callbacks which
                // marshal onto the UI thread have a handle to target.
                this.HandleCreated += new EventHandler(FormMainList_HandleCreated);
            }
            catch (Exception ex)
            {
                // Any failure is logged and the form is still returned, possibly only partly
                // built.
                Logger.Write("IMMainForm初始化异常：" + ex.Message);
            }
        }
        #endregion
        #region [初始化]
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // One try block covers every step, so an exception at any step skips all the steps
            // after it.
            try
            {
                //读取系统名称
                Assembly assembly = Assembly.LoadFrom("NORRAREL.SecurityCenter.Core.dll");
                // Loads the security assembly by file name at run time and reads its SystemName
                // property through reflection instead of a compile-time reference.
                Type userGlobalType = assembly.GetType("NORRAREL.SecurityCenter.Core.UserGlobal");
                //得到当前类型的这个属性的值
                ChooseSystem.SystemName = (string)userGlobalType.GetProperty("SystemName").GetValue(userGlobalType, null);

                // Uses the shared default icon and hides the skin-drawn icon, so only the standard
                // form icon shows.
                this.Icon = ChatBaseSettings.Singleton.DefaultIcon;
                this.ShowIcon = true;
                this.ShowDrawIcon = false;

                //清除示例数据
                this.chatListHistory.Items[0].SubItems.Clear();

                // Hooks the notify icon's unhandled-message events before Initialize is called on
                // it, so that no event raised during setup is missed.
                this.notifyIcon.UnhandleMessageOccured += new ESBasic.CbGeneric<UnhandleMessageType, string>(notifyIcon_UnhandleMessageOccured);
                this.notifyIcon.UnhandleMessageGone += new ESBasic.CbGeneric<UnhandleMessageType, string>(notifyIcon_UnhandleMessageGone);
                // Passes this form both as the owner window and as the ITwinkleNotifySupporter
                // that the icon consults.
                this.notifyIcon.Initialize(this, this);

                //主窗体 最大化调整  
                this.MaximumSize = new Size(320, System.Windows.Forms.Screen.GetWorkingArea(this).Height);

                //主窗体最小化调整
                this.MinimumSize = new Size(260, 700);

                // WinForms clamps the stored size to the minimum and maximum set just above. For
                // example, a saved height of 500 becomes 700, and a width of 400 becomes 320.
                this.Size = ChatBaseSettings.Singleton.MainFormSize;

                //起初显示在屏幕外
                base.Location = new Point(-32000, -32000);
            }
            catch (Exception ex)
            {
                Logger.Write("Initialize初始化异常：" + ex.Message);
            }
        }
        #endregion
        #region [初始化软件本地配置文件]
        /// <summary>
        /// 初始化软件本地配置文件
        /// </summary>
        private void InitLocalSetting()
        {
            // Every setting falls back to a default, and each missing default is also written back
            // to the INI file so the next launch finds it.
            try
            {
                // Creates an empty INI file when none exists. The stream is closed at once so that
                // the INI helper can open the file afterwards.
                if (!INIFileHelper.ExistINIFile(ChatBaseSettings.Singleton.LocalSettingsPath))
                {
                    // 创建本地设置的ini文件
                    var fileStream = new FileStream(ChatBaseSettings.Singleton.LocalSettingsPath,
                        FileMode.Create, FileAccess.ReadWrite);
                    fileStream.Close();
                }
                ChatBaseSettings.Singleton.SoundChat = INIFileHelper.IniReadValue("System", "SoundChat",
                    ChatBaseSettings.Singleton.LocalSettingsPath);
                ChatBaseSettings.Singleton.SoundNotify = INIFileHelper.IniReadValue("System", "SoundNotify",
                    ChatBaseSettings.Singleton.LocalSettingsPath);
                var sendStateString = INIFileHelper.IniReadValue("System", "KeyDefault",
                    ChatBaseSettings.Singleton.LocalSettingsPath);
                var strLanguage = INIFileHelper.IniReadValue("System", "Language",
                    ChatBaseSettings.Singleton.LocalSettingsPath);
                // An empty KeyDefault means the key was never written: Enter is stored and
                // applied. The value "Enter" selects Enter, and any other string, for example
                // "CtrlEnter" or a typo, selects CtrlEnter.
                if (sendStateString == "")
                {
                    INIFileHelper.IniWriteValue("System", "KeyDefault", "Enter",
                        ChatBaseSettings.Singleton.LocalSettingsPath);
                    ChatBaseSettings.Singleton.DefaultSendState = SendState.Enter;
                }
                else if (sendStateString == "Enter")
                {
                    ChatBaseSettings.Singleton.DefaultSendState = SendState.Enter;
                }
                else
                {
                    ChatBaseSettings.Singleton.DefaultSendState = SendState.CtrlEnter;
                }

                // An empty language value leaves the UseLanguage setting as it already is.
                if (strLanguage != "")
                {
                    ChatBaseSettings.Singleton.UseLanguage = strLanguage;
                }

                //声音设置文件
                if (ChatBaseSettings.Singleton.SoundChat == "")
                {
                    INIFileHelper.IniWriteValue("System", "SoundChat", "1",
                        ChatBaseSettings.Singleton.LocalSettingsPath);
                    ChatBaseSettings.Singleton.SoundChat = "1";
                }

                if (ChatBaseSettings.Singleton.SoundNotify == "")
                {
                    INIFileHelper.IniWriteValue("System", "SoundNotify", "1",
                        ChatBaseSettings.Singleton.LocalSettingsPath);
                    ChatBaseSettings.Singleton.SoundNotify = "1";
                }
            }
            catch (Exception ex)
            {
                Logger.Write("InitLocalSetting初始化软件本地配置文件异常：" + ex.Message);
            }
        }
        #endregion
        #region [窗体创建句柄事件]
        /// <summary>
        /// 窗体创建句柄事件
        /// </summary>
        private void FormMainList_HandleCreated(object sender, EventArgs e)
        {
            // Runs when the native handle is created, so Initialize, the callback registration and
            // the queries below all happen on this event and not in the constructor.
            try
            {
                this.Initialize();

                // Resets the init flag and the push-settings flag before any callback registered
                // below can fire and read them.
                this.IsInit = false;
                //消息推送设置获取赋值为false
                HasMessageSettings = false;
                //连接状态的回调
                this.RegisterConnectCallback();

                //注册OnlineState改变的回调  
                NIM.NIMSubscribeApi.RegPushEventCb(new NIM.NIMSubscribeApi.PushEventDelegate(OnSubscribedEventChanged));
                NIM.NIMSubscribeApi.RegBatchPushEventCb(new NIM.NIMSubscribeApi.BatchPushEventDelegaet(OnBatchSubscribedEventChanged));

                //获取自己网易账号的好友列表
                NIM.Friend.FriendAPI.GetFriendsList(new NIM.Friend.Delegate.GetFriendsListResultDelegate(GetFriendResult));

                //获取自己网易账号的关系列表(黑名单)
                NIM.User.UserAPI.GetRelationshipList(new NIM.User.GetUserRelationshipResuleDelegate(GetUserRelationCompleted));

                //取消息推送设置
                NIM.ClientAPI.IsMultiportPushEnabled(new ConfigMultiportPushDelegate(InitMultipushState));

                //全局注册回调
                this.RegisterNimCallback();

                //获取自己网易账号的名片信息
                NIM.User.UserAPI.QueryUserNameCardOnline(new List<string>() { NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName }, new GetUserNameCardResultDelegate(QueryUserNameCardOnlineCompleted));

                //初始化云信,最近会话列表
                NimInitialize();

                //创建一个500毫秒的定时器，主要用来控制主窗口的显示
                this.timZoom.Interval = 500;
                // Ticks every 500 ms once enabled here; its handler is what brings the form from
                // its off-screen position into view.
                this.timZoom.Enabled = true;

                this.TopMost = true;
                //创建定时器  
                this.timNotify = new System.Threading.Timer(new TimerCallback(timNotify_Tick), null, 5000, -1);
                this.timNotify.Change(-1, -1);

                //获取菜单的权限
                authMenuInfos = NORRAREL.SecurityCenter.Core.AuthManager.AuthMenus;
            }
            catch (Exception ex)
            {
                Logger.Write("窗口初始化异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Queries all recent sessions first, then subscribes to session changes so that later
        /// updates arrive after the initial list.
        /// </summary>
        private void NimInitialize()
        {

            //获取最近会话列表
            NIM.Session.SessionAPI.QueryAllRecentSession(new NIM.Session.QueryRecentHandler(OnQuerySessionListCompleted));

            //注册最近会话改变的回调  
            NIM.Session.SessionAPI.RecentSessionChangedHandler += OnSessionChanged;
        }
        #endregion
        #region [设置文本框值]
        /// <summary>
        /// Has an empty body; calling it has no effect.
        /// </summary>
        private void SetTextBoxValue(object value)
        {

        }

        #endregion
        #region [窗体加载事件]
        private void FormMainList_Load(object sender, EventArgs e)
        {

        }
        #endregion
        #region [窗体显示的时候触发事件]
        /// <summary>
        /// Hides the user panel and places its label at one third of the panel width. For example,
        /// a 240-pixel panel puts the label at x = 80, y = 4.
        /// </summary>
        private void FormMainList_Shown(object sender, EventArgs e)
        {
            this.TopMost = true;

            this.paneluser.Visible = false;
            this.lbluser.Location = new Point(this.paneluser.Width / 3, 4);
            btnClose.Visible = false;
        }
        #endregion
        #region [窗体关闭事件]
        /// <summary>
        /// A close started by the user is cancelled and the window moves off-screen, so the app
        /// stays alive. Other close reasons, such as an application exit or a Windows shutdown,
        /// leave Cancel false and the form closes.
        /// </summary>
        private void FormMainList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                e.Cancel = e.CloseReason == CloseReason.UserClosing;
                this.Location = new Point(-32000, -32000);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.Write("关闭窗体异常:" + ex.Message);
            }
        }
        #endregion
        #region [窗体不在任务栏显示]
        /// <summary>
        /// Removing WS_EX_APPWINDOW and adding the tool-window style keeps the form off the taskbar
        /// and out of Alt+Tab; the tray notify icon stays as the entry point.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_APPWINDOW = 0x00040000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~WS_EX_APPWINDOW;
                cp.ExStyle |= 0x80;// WS_EX_TOOLWINDOW 
                return cp;
            }
        }
        #endregion

        #region [获取远程图片]
        /// <summary>
        /// 获取远程图片
        /// </summary>
        /// <param name="Imageurl"></param>
        /// <returns></returns>
        public Image GetNIMImage(string Imageurl)
        {
            Image bitmap = null;
            if (!string.IsNullOrEmpty(Imageurl))
            {
                WebRequest wr = null;
                Stream stream = null;
                try
                {
                    // The check runs on the unescaped text, while the request itself uses the
                    // original, still-escaped URL.
                    if (Uri.IsWellFormedUriString(Uri.UnescapeDataString(Imageurl), UriKind.RelativeOrAbsolute))
                    {
                        wr = WebRequest.Create(Imageurl);
                        using (stream = wr.GetResponse().GetResponseStream())
                        {
                            if (null != stream)
                            {
                                bitmap = Image.FromStream(stream);
                            }
                            stream.Close();
                        }
                    }
                }
                catch (Exception)
                {
                    return null;
                }
                finally
                {
                    // Setting the local to null releases only the reference; the stream is closed
                    // and disposed again even though the using block has already closed it.
                    if (wr != null)
                        wr = null;
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                }
            }
            return bitmap;
        }

        #endregion
        #region [service数据源注册回调函数]

        /// <summary>
        /// Subscribes to profile, relationship, name-card, message, system-notice and team events,
        /// and to recall, push-state, data-sync and message-status callbacks. Each += here has a
        /// matching -= in OnLogoutFinished.
        /// </summary>
        private void RegisterNimCallback()
        {
            try
            {
                //注册好友资料修改的回调方法
                NIM.Friend.FriendAPI.FriendProfileChangedHandler += OnFriendChanged;
                NIM.User.UserAPI.UserRelationshipListSyncHander += OnUserRelationshipSync;
                NIM.User.UserAPI.UserRelationshipChangedHandler += OnUserRelationshipChanged;
                NIM.User.UserAPI.UserNameCardChangedHandler += OnUserNameCardChanged;
                //接受消息推送设置
                NIM.ClientAPI.RegMulitiportPushEnableChangedCb(new NIM.ConfigMultiportPushDelegate(SyncMultipushState));

                // Incoming chat messages of every session arrive through this single handler.
                NIM.TalkAPI.OnReceiveMessageHandler += OnReceiveMessage;
                //撤销消息的监听
                NIM.TalkAPI.RegRecallMessageCallback(new NIM.RecallMessageDelegate(OnRecallMessage));

                // OnDataSyncCompleted is called when the SDK finishes a data-sync phase after
                // login.
                NIM.DataSync.DataSyncAPI.RegCompleteCb(new NIM.DataSync.DataSyncDelegate(OnDataSyncCompleted));
                //收到系统通知的回调
                NIM.SysMessage.SysMsgAPI.ReceiveSysMsgHandler += OnReceivedSysNotification;
                //监听群事件的回调
                NIM.Team.TeamAPI.TeamEventNotificationHandler += OnTeamEventNotify;

                NIM.Messagelog.MessagelogAPI.RegMsglogStatusChangedCb(new NIM.Messagelog.MsglogStatusChangedDelegate(OnMsglogStatusChanged));
            }
            catch (Exception ex)
            {
                Logger.Write("RegisterNimCallback初始化异常：" + ex.Message);
            }
        }
        #endregion

        #region [连接、登陆、踢掉等相关event]
        /// <summary>
        /// Disconnect, kick-out and automatic-relogin results are routed to dedicated handlers. The
        /// relogin callback passes null as its user data and forwards only the login result.
        /// </summary>
        private void RegisterConnectCallback()
        {
            NIM.ClientAPI.RegDisconnectedCb(() => { OnIMDisconnected(); });
            NIM.ClientAPI.RegKickoutCb(new NIM.ClientAPI.KickoutResultHandler(OnKickoutCallback));
            NIM.ClientAPI.RegAutoReloginCb(new NIM.ClientAPI.LoginResultDelegate((loginRes, msg) =>
            {
                OnAutoReloginFinished(loginRes);
            }), null);

            // Covers configuration, multiport push state and client type; these are registered
            // separately from the NIM delegates above.
            OtherCallBack.Register();//注册Config、客户端多端推送状态监听、及登录客户端类型
        }

        /// <summary>
        /// 断开与云信的连接与登录事件
        /// </summary>
        private void LogoutNim()
        {
            // Logs out with the change-account type, and the event cleanup runs only from the
            // SDK's completion callback.
            NIM.ClientAPI.Logout(NIM.NIMLogoutType.kNIMLogoutChangeAccout, new NIM.ClientAPI.LogoutResultDelegate((res) =>
            {
                this.OnLogoutFinished();
            }));
        }
        /// <summary>
        /// Removes every += subscription made in RegisterNimCallback and NimInitialize, so a later
        /// login does not call these handlers twice. It then cleans up the video-chat API and the
        /// client API.
        /// </summary>
        private void OnLogoutFinished()
        {
            try
            {
                NIM.Friend.FriendAPI.FriendProfileChangedHandler -= OnFriendChanged;
                NIM.User.UserAPI.UserRelationshipListSyncHander -= OnUserRelationshipSync;
                NIM.User.UserAPI.UserRelationshipChangedHandler -= OnUserRelationshipChanged;
                NIM.User.UserAPI.UserNameCardChangedHandler -= OnUserNameCardChanged;
                NIM.TalkAPI.OnReceiveMessageHandler -= this.OnReceiveMessage;
                NIM.SysMessage.SysMsgAPI.ReceiveSysMsgHandler -= this.OnReceivedSysNotification;
                NIM.Session.SessionAPI.RecentSessionChangedHandler -= OnSessionChanged;
                NIM.Team.TeamAPI.TeamEventNotificationHandler -= OnTeamEventNotify;
                NIM.VChatAPI.Cleanup();
                NIM.ClientAPI.Cleanup();
            }
            catch (Exception ex)
            {
                Logger.Write("断开与云信的连接与登录事件异常：" + ex.Message);
            }
        }
        #endregion

        #region [获取消息推送设置信息]
        /// <summary>
        /// 获取消息推送设置信息
        /// </summary>
        private void GetMessageSettings()
        {
            // Builds the request URL from the CommonService address and the settings API path,
            // then sends a token request through the encrypted HTTP helper.
            try
            {
                //获取消息推送设置信息
                string url = ServiceConfigs.GetServiceElement("CommonService").ServiceAddress + WebApiInterface.MessageSettings.GetMessageSettingsApi;
                GetTokenReqsInfo tokenReqsInfo = new GetTokenReqsInfo();
                BodyResponse<HttpMessageSettingsRespInfo> httpRespInfo = EncryptHttpHelper.OpenHttpRequest<HttpMessageSettingsRespInfo, GetTokenReqsInfo>(url, tokenReqsInfo);

                // A non-200 status throws with the server's message. A null response also ends in
                // the catch block once its status is read. Only a 200 status replaces listsettings
                // and sets HasMessageSettings to true.
                if (httpRespInfo == null || (httpRespInfo != null && httpRespInfo.status != "200"))
                {
                    if (httpRespInfo != null)
                        throw new Exception(httpRespInfo.message);
                }
                if (httpRespInfo.status == "200")
                {
                    listsettings = httpRespInfo.Data.configs;
                }
                HasMessageSettings = true;
            }
            catch (Exception ex)
            {
                HasMessageSettings = false;
                Logger.Write("获得消息推送设置信息:" + ex.Message);
            }
        }
        #endregion
    }

}
