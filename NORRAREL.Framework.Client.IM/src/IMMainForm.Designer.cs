#region using

using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;

#endregion

namespace NORRAREL.Framework.Client.IM
{
    public partial class IMMainForm : CCSkinMain, ITwinkleNotifySupporter
    {
        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CCWin.SkinControl.ChatListItem chatListItem1 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListItem chatListItem2 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListItem chatListItem3 = new CCWin.SkinControl.ChatListItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem1 = new CCWin.SkinControl.ChatListSubItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IMMainForm));
            CCWin.SkinControl.ChatListSubItem chatListSubItem2 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem3 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem4 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListSubItem chatListSubItem5 = new CCWin.SkinControl.ChatListSubItem();
            CCWin.SkinControl.ChatListItem chatListItem4 = new CCWin.SkinControl.ChatListItem();
            this.chatListUser = new CCWin.SkinControl.ChatListBox();
            this.chatListHistory = new CCWin.SkinControl.ChatListBox();
            this.HistoryMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.消息管理器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.版本信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NotifyMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupNewMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.修改个人信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.创建群ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupMenuStrip = new CCWin.SkinControl.SkinContextMenuStrip();
            this.邀请加入讨论组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看群信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出该群ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解散讨论组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new TwinkleNotifyIcon(this.components);
            this.imageList = new System.Windows.Forms.ImageList();
            this.pnlTx = new CCWin.SkinControl.SkinPanel();
            this.skinButton_headImage = new CCWin.SkinControl.SkinButton();
            this.labelSignature = new CCWin.SkinControl.SkinLabel();
            this.labelName = new CCWin.SkinControl.SkinLabel();
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.imgLogo = new CCWin.SkinControl.SkinPictureBox();
            this.timZoom = new System.Windows.Forms.Timer();
            this.imageListHead = new System.Windows.Forms.ImageList();
            this.panelsearchlist = new CCWin.SkinControl.SkinPanel();
            this.paneluser = new System.Windows.Forms.Panel();
            this.lbluser = new CCWin.SkinControl.SkinLabel();
            this.lblsearch = new CCWin.SkinControl.SkinButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblTxtSearch = new System.Windows.Forms.Label();
            this.panelHistory = new CCWin.SkinControl.SkinPanel();
            this.picGroup = new System.Windows.Forms.PictureBox();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.HistoryMenuStrip.SuspendLayout();
            this.MainMenuStrip.SuspendLayout();
            this.NotifyMenuStrip.SuspendLayout();
            this.GroupNewMenuStrip.SuspendLayout();
            this.GroupMenuStrip.SuspendLayout();
            this.pnlTx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            this.panelsearchlist.SuspendLayout();
            this.paneluser.SuspendLayout();
            this.panelHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // chatListUser
            // 
            this.chatListUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chatListUser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chatListUser.Font = new System.Drawing.Font(Protection.StringTable.Get(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chatListUser.ForeColor = System.Drawing.Color.Black;
            this.chatListUser.FriendsMobile = false;
            chatListItem1.Bounds = new System.Drawing.Rectangle(0, 1, 249, 25);
            chatListItem1.IsTwinkleHide = false;
            chatListItem1.OwnerChatListBox = this.chatListUser;
            chatListItem1.Tag = null;
            chatListItem1.Text = Protection.StringTable.Get(23320);
            chatListItem1.TwinkleSubItemNumber = 0;
            chatListItem2.Bounds = new System.Drawing.Rectangle(0, 27, 249, 25);
            chatListItem2.IsTwinkleHide = false;
            chatListItem2.OwnerChatListBox = this.chatListUser;
            chatListItem2.Tag = null;
            chatListItem2.Text = Protection.StringTable.Get(23330);
            chatListItem2.TwinkleSubItemNumber = 0;
            this.chatListUser.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem1,
            chatListItem2});
            this.chatListUser.ListSubItemMenu = null;
            this.chatListUser.Location = new System.Drawing.Point(0, 0);
            this.chatListUser.Name = Protection.StringTable.Get(23338);
            this.chatListUser.SelectSubItem = null;
            this.chatListUser.Size = new System.Drawing.Size(249, 590);
            this.chatListUser.SmoothScroll = false;
            this.chatListUser.SubItemMenu = null;
            this.chatListUser.TabIndex = 11;
            this.chatListUser.Text = Protection.StringTable.Get(12480);
            this.chatListUser.DoubleClickSubItem += new CCWin.SkinControl.ChatListBox.ChatListEventHandler(this.chatListUser_DoubleClickSubItem);
            // 
            // chatListHistory
            // 
            this.chatListHistory.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chatListHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatListHistory.Font = new System.Drawing.Font(Protection.StringTable.Get(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chatListHistory.ForeColor = System.Drawing.Color.Black;
            this.chatListHistory.FriendsMobile = false;
            chatListItem3.Bounds = new System.Drawing.Rectangle(0, 1, 249, 295);
            chatListItem3.IsOpen = true;
            chatListItem3.IsTwinkleHide = false;
            chatListItem3.OwnerChatListBox = this.chatListHistory;
            chatListSubItem1.Bounds = new System.Drawing.Rectangle(0, 27, 249, 53);
            chatListSubItem1.DisplayName = Protection.StringTable.Get(11962);
            chatListSubItem1.HeadImage = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(11972))));
            chatListSubItem1.HeadRect = new System.Drawing.Rectangle(5, 33, 40, 40);
            chatListSubItem1.ID = 0U;
            chatListSubItem1.IpAddress = null;
            chatListSubItem1.IsTwinkle = false;
            chatListSubItem1.IsTwinkleHide = false;
            chatListSubItem1.IsVip = false;
            chatListSubItem1.NicName = "";
            chatListSubItem1.OwnerListItem = chatListItem3;
            chatListSubItem1.PersonalMsg = Protection.StringTable.Get(12028);
            chatListSubItem1.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem1.QQShow = null;
            chatListSubItem1.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem1.Tag = null;
            chatListSubItem1.TcpPort = 0;
            chatListSubItem1.UpdPort = 0;
            chatListSubItem2.Bounds = new System.Drawing.Rectangle(0, 81, 249, 53);
            chatListSubItem2.DisplayName = Protection.StringTable.Get(12048);
            chatListSubItem2.HeadImage = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(12062))));
            chatListSubItem2.HeadRect = new System.Drawing.Rectangle(5, 87, 40, 40);
            chatListSubItem2.ID = 0U;
            chatListSubItem2.IpAddress = null;
            chatListSubItem2.IsTwinkle = false;
            chatListSubItem2.IsTwinkleHide = false;
            chatListSubItem2.IsVip = false;
            chatListSubItem2.NicName = "";
            chatListSubItem2.OwnerListItem = chatListItem3;
            chatListSubItem2.PersonalMsg = Protection.StringTable.Get(12118);
            chatListSubItem2.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem2.QQShow = null;
            chatListSubItem2.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem2.Tag = null;
            chatListSubItem2.TcpPort = 0;
            chatListSubItem2.UpdPort = 0;
            chatListSubItem3.Bounds = new System.Drawing.Rectangle(0, 135, 249, 53);
            chatListSubItem3.DisplayName = Protection.StringTable.Get(12138);
            chatListSubItem3.HeadImage = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(12152))));
            chatListSubItem3.HeadRect = new System.Drawing.Rectangle(5, 141, 40, 40);
            chatListSubItem3.ID = 0U;
            chatListSubItem3.IpAddress = null;
            chatListSubItem3.IsTwinkle = false;
            chatListSubItem3.IsTwinkleHide = false;
            chatListSubItem3.IsVip = false;
            chatListSubItem3.NicName = "";
            chatListSubItem3.OwnerListItem = chatListItem3;
            chatListSubItem3.PersonalMsg = Protection.StringTable.Get(12208);
            chatListSubItem3.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem3.QQShow = null;
            chatListSubItem3.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem3.Tag = null;
            chatListSubItem3.TcpPort = 0;
            chatListSubItem3.UpdPort = 0;
            chatListSubItem4.Bounds = new System.Drawing.Rectangle(0, 189, 249, 53);
            chatListSubItem4.DisplayName = Protection.StringTable.Get(12228);
            chatListSubItem4.HeadImage = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(12254))));
            chatListSubItem4.HeadRect = new System.Drawing.Rectangle(5, 195, 40, 40);
            chatListSubItem4.ID = 0U;
            chatListSubItem4.IpAddress = null;
            chatListSubItem4.IsTwinkle = false;
            chatListSubItem4.IsTwinkleHide = false;
            chatListSubItem4.IsVip = false;
            chatListSubItem4.NicName = Protection.StringTable.Get(12310);
            chatListSubItem4.OwnerListItem = chatListItem3;
            chatListSubItem4.PersonalMsg = Protection.StringTable.Get(12328);
            chatListSubItem4.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem4.QQShow = null;
            chatListSubItem4.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem4.Tag = null;
            chatListSubItem4.TcpPort = 0;
            chatListSubItem4.UpdPort = 0;
            chatListSubItem5.Bounds = new System.Drawing.Rectangle(0, 243, 249, 53);
            chatListSubItem5.DisplayName = Protection.StringTable.Get(12228);
            chatListSubItem5.HeadImage = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(12372))));
            chatListSubItem5.HeadRect = new System.Drawing.Rectangle(5, 249, 40, 40);
            chatListSubItem5.ID = 0U;
            chatListSubItem5.IpAddress = null;
            chatListSubItem5.IsTwinkle = false;
            chatListSubItem5.IsTwinkleHide = false;
            chatListSubItem5.IsVip = false;
            chatListSubItem5.NicName = Protection.StringTable.Get(12310);
            chatListSubItem5.OwnerListItem = chatListItem3;
            chatListSubItem5.PersonalMsg = Protection.StringTable.Get(12328);
            chatListSubItem5.PlatformTypes = default(CCWin.SkinControl.PlatformType);
            chatListSubItem5.QQShow = null;
            chatListSubItem5.Status = CCWin.SkinControl.ChatListSubItem.UserStatus.Away;
            chatListSubItem5.Tag = null;
            chatListSubItem5.TcpPort = 0;
            chatListSubItem5.UpdPort = 0;
            chatListItem3.SubItems.AddRange(new CCWin.SkinControl.ChatListSubItem[] {
            chatListSubItem1,
            chatListSubItem2,
            chatListSubItem3,
            chatListSubItem4,
            chatListSubItem5});
            chatListItem3.Tag = null;
            chatListItem3.Text = Protection.StringTable.Get(23366);
            chatListItem3.TwinkleSubItemNumber = 0;
            chatListItem4.Bounds = new System.Drawing.Rectangle(0, 297, 249, 25);
            chatListItem4.IsTwinkleHide = false;
            chatListItem4.OwnerChatListBox = this.chatListHistory;
            chatListItem4.Tag = null;
            chatListItem4.Text = Protection.StringTable.Get(23380);
            chatListItem4.TwinkleSubItemNumber = 0;
            this.chatListHistory.Items.AddRange(new CCWin.SkinControl.ChatListItem[] {
            chatListItem3,
            chatListItem4});
            this.chatListHistory.ListSubItemMenu = this.HistoryMenuStrip;
            this.chatListHistory.Location = new System.Drawing.Point(0, 0);
            this.chatListHistory.Name = Protection.StringTable.Get(23390);
            this.chatListHistory.SelectSubItem = null;
            this.chatListHistory.Size = new System.Drawing.Size(249, 617);
            this.chatListHistory.SmoothScroll = false;
            this.chatListHistory.SubItemMenu = null;
            this.chatListHistory.TabIndex = 14;
            this.chatListHistory.Text = Protection.StringTable.Get(12480);
            this.chatListHistory.DoubleClickSubItem += new CCWin.SkinControl.ChatListBox.ChatListEventHandler(this.chatListHistory_DoubleClickSubItem);
            this.chatListHistory.MouseEnterHead += new CCWin.SkinControl.ChatListBox.ChatHeadEventHandler(this.chatListHistory_MouseEnterHead);
            this.chatListHistory.MouseLeaveHead += new CCWin.SkinControl.ChatListBox.ChatHeadEventHandler(this.chatListHistory_MouseLeaveHead);
            // 
            // HistoryMenuStrip
            // 
            this.HistoryMenuStrip.Arrow = System.Drawing.Color.Black;
            this.HistoryMenuStrip.Back = System.Drawing.Color.White;
            this.HistoryMenuStrip.BackRadius = 4;
            this.HistoryMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.HistoryMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.HistoryMenuStrip.Fore = System.Drawing.Color.Black;
            this.HistoryMenuStrip.HoverFore = System.Drawing.Color.White;
            this.HistoryMenuStrip.ItemAnamorphosis = true;
            this.HistoryMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.HistoryMenuStrip.ItemBorderShow = true;
            this.HistoryMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.HistoryMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.HistoryMenuStrip.ItemRadius = 4;
            this.HistoryMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.HistoryMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem});
            this.HistoryMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.HistoryMenuStrip.Name = Protection.StringTable.Get(13886);
            this.HistoryMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.HistoryMenuStrip.Size = new System.Drawing.Size(130, 26);
            this.HistoryMenuStrip.SkinAllColor = true;
            this.HistoryMenuStrip.TitleAnamorphosis = false;
            this.HistoryMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.HistoryMenuStrip.TitleRadius = 4;
            this.HistoryMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = Protection.StringTable.Get(23424);
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.删除ToolStripMenuItem.Text = Protection.StringTable.Get(23466);
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.DeleteUser_Click);
            // 
            // MainMenuStrip
            // 
            this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.消息管理器ToolStripMenuItem,
            this.版本信息ToolStripMenuItem});
            this.MainMenuStrip.Name = Protection.StringTable.Get(23480);
            this.MainMenuStrip.Size = new System.Drawing.Size(137, 48);
            // 
            // 消息管理器ToolStripMenuItem
            // 
            this.消息管理器ToolStripMenuItem.Name = Protection.StringTable.Get(23510);
            this.消息管理器ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.消息管理器ToolStripMenuItem.Text = Protection.StringTable.Get(23558);
            // 
            // 版本信息ToolStripMenuItem
            // 
            this.版本信息ToolStripMenuItem.Name = Protection.StringTable.Get(23572);
            this.版本信息ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.版本信息ToolStripMenuItem.Text = Protection.StringTable.Get(23618);
            this.版本信息ToolStripMenuItem.Click += new System.EventHandler(this.Version_Click);
            // 
            // NotifyMenuStrip
            // 
            this.NotifyMenuStrip.Arrow = System.Drawing.Color.Black;
            this.NotifyMenuStrip.Back = System.Drawing.Color.White;
            this.NotifyMenuStrip.BackRadius = 4;
            this.NotifyMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.NotifyMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.NotifyMenuStrip.Fore = System.Drawing.Color.Black;
            this.NotifyMenuStrip.HoverFore = System.Drawing.Color.White;
            this.NotifyMenuStrip.ItemAnamorphosis = true;
            this.NotifyMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.NotifyMenuStrip.ItemBorderShow = true;
            this.NotifyMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.NotifyMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.NotifyMenuStrip.ItemRadius = 4;
            this.NotifyMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.NotifyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看ToolStripMenuItem,
            this.hideFormToolStripMenuItem});
            this.NotifyMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.NotifyMenuStrip.Name = Protection.StringTable.Get(23480);
            this.NotifyMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.NotifyMenuStrip.Size = new System.Drawing.Size(101, 48);
            this.NotifyMenuStrip.SkinAllColor = true;
            this.NotifyMenuStrip.TitleAnamorphosis = true;
            this.NotifyMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.NotifyMenuStrip.TitleRadius = 4;
            this.NotifyMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = Protection.StringTable.Get(23630);
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.查看ToolStripMenuItem.Text = Protection.StringTable.Get(23672);
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.ShowForm_Click);
            // 
            // hideFormToolStripMenuItem
            // 
            this.hideFormToolStripMenuItem.Name = Protection.StringTable.Get(23680);
            this.hideFormToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.hideFormToolStripMenuItem.Text = Protection.StringTable.Get(23720);
            this.hideFormToolStripMenuItem.Click += new System.EventHandler(this.HideForm_Click);
            // 
            // GroupNewMenuStrip
            // 
            this.GroupNewMenuStrip.Arrow = System.Drawing.Color.Black;
            this.GroupNewMenuStrip.Back = System.Drawing.Color.White;
            this.GroupNewMenuStrip.BackRadius = 4;
            this.GroupNewMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.GroupNewMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.GroupNewMenuStrip.Fore = System.Drawing.Color.Black;
            this.GroupNewMenuStrip.HoverFore = System.Drawing.Color.White;
            this.GroupNewMenuStrip.ItemAnamorphosis = true;
            this.GroupNewMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupNewMenuStrip.ItemBorderShow = true;
            this.GroupNewMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupNewMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupNewMenuStrip.ItemRadius = 4;
            this.GroupNewMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.GroupNewMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改个人信息ToolStripMenuItem,
            this.创建群ToolStripMenuItem});
            this.GroupNewMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupNewMenuStrip.Name = Protection.StringTable.Get(23728);
            this.GroupNewMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.GroupNewMenuStrip.Size = new System.Drawing.Size(149, 48);
            this.GroupNewMenuStrip.SkinAllColor = true;
            this.GroupNewMenuStrip.TitleAnamorphosis = true;
            this.GroupNewMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.GroupNewMenuStrip.TitleRadius = 4;
            this.GroupNewMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // 修改个人信息ToolStripMenuItem
            // 
            this.修改个人信息ToolStripMenuItem.Name = Protection.StringTable.Get(23766);
            this.修改个人信息ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.修改个人信息ToolStripMenuItem.Text = Protection.StringTable.Get(23816);
            this.修改个人信息ToolStripMenuItem.Click += new System.EventHandler(this.UpdateUser_Click);
            // 
            // 创建群ToolStripMenuItem
            // 
            this.创建群ToolStripMenuItem.Name = Protection.StringTable.Get(23832);
            this.创建群ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.创建群ToolStripMenuItem.Text = Protection.StringTable.Get(23876);
            // 
            // GroupMenuStrip
            // 
            this.GroupMenuStrip.Arrow = System.Drawing.Color.Black;
            this.GroupMenuStrip.Back = System.Drawing.Color.White;
            this.GroupMenuStrip.BackRadius = 4;
            this.GroupMenuStrip.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.GroupMenuStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.GroupMenuStrip.Fore = System.Drawing.Color.Black;
            this.GroupMenuStrip.HoverFore = System.Drawing.Color.White;
            this.GroupMenuStrip.ItemAnamorphosis = true;
            this.GroupMenuStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupMenuStrip.ItemBorderShow = true;
            this.GroupMenuStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupMenuStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupMenuStrip.ItemRadius = 4;
            this.GroupMenuStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.GroupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.邀请加入讨论组ToolStripMenuItem,
            this.查看群信息ToolStripMenuItem,
            this.退出该群ToolStripMenuItem,
            this.解散讨论组ToolStripMenuItem});
            this.GroupMenuStrip.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.GroupMenuStrip.Name = Protection.StringTable.Get(23890);
            this.GroupMenuStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.GroupMenuStrip.Size = new System.Drawing.Size(161, 92);
            this.GroupMenuStrip.SkinAllColor = true;
            this.GroupMenuStrip.TitleAnamorphosis = true;
            this.GroupMenuStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.GroupMenuStrip.TitleRadius = 4;
            this.GroupMenuStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // 邀请加入讨论组ToolStripMenuItem
            // 
            this.邀请加入讨论组ToolStripMenuItem.Name = Protection.StringTable.Get(23922);
            this.邀请加入讨论组ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.邀请加入讨论组ToolStripMenuItem.Text = Protection.StringTable.Get(23974);
            // 
            // 查看群信息ToolStripMenuItem
            // 
            this.查看群信息ToolStripMenuItem.Name = Protection.StringTable.Get(23992);
            this.查看群信息ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.查看群信息ToolStripMenuItem.Text = Protection.StringTable.Get(24040);
            // 
            // 退出该群ToolStripMenuItem
            // 
            this.退出该群ToolStripMenuItem.Name = Protection.StringTable.Get(24058);
            this.退出该群ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.退出该群ToolStripMenuItem.Text = Protection.StringTable.Get(24104);
            this.退出该群ToolStripMenuItem.Click += new System.EventHandler(this.LeaveGroup_Click);
            // 
            // 解散讨论组ToolStripMenuItem
            // 
            this.解散讨论组ToolStripMenuItem.Name = Protection.StringTable.Get(24118);
            this.解散讨论组ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.解散讨论组ToolStripMenuItem.Text = Protection.StringTable.Get(24166);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.MainMenuStrip;
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Protection.StringTable.Get(18600))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlTx
            // 
            this.pnlTx.BackColor = System.Drawing.Color.Transparent;
            this.pnlTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTx.Controls.Add(this.skinButton_headImage);
            this.pnlTx.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlTx.DownBack = null;
            this.pnlTx.Location = new System.Drawing.Point(8, 31);
            this.pnlTx.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTx.MouseBack = null;
            this.pnlTx.Name = Protection.StringTable.Get(4070);
            this.pnlTx.NormlBack = null;
            this.pnlTx.Radius = 4;
            this.pnlTx.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.pnlTx.Size = new System.Drawing.Size(72, 72);
            this.pnlTx.TabIndex = 145;
            // 
            // skinButton_headImage
            // 
            this.skinButton_headImage.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_headImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skinButton_headImage.BackRectangle = new System.Drawing.Rectangle(4, 4, 4, 4);
            this.skinButton_headImage.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.skinButton_headImage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_headImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_headImage.DownBack = null;
            this.skinButton_headImage.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton_headImage.Image = global::NORRAREL.Framework.Client.IM.Properties.Resources.StationLogo;
            this.skinButton_headImage.ImageSize = new System.Drawing.Size(64, 64);
            this.skinButton_headImage.Location = new System.Drawing.Point(2, 3);
            this.skinButton_headImage.Margin = new System.Windows.Forms.Padding(0);
            this.skinButton_headImage.MouseBack = null;
            this.skinButton_headImage.Name = Protection.StringTable.Get(24416);
            this.skinButton_headImage.NormlBack = null;
            this.skinButton_headImage.Radius = 4;
            this.skinButton_headImage.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButton_headImage.Size = new System.Drawing.Size(64, 64);
            this.skinButton_headImage.TabIndex = 128;
            this.skinButton_headImage.Tag = Protection.StringTable.Get(1842);
            this.skinButton_headImage.UseVisualStyleBackColor = false;
            this.skinButton_headImage.Click += new System.EventHandler(this.UpdateUser_Click);
            // 
            // labelSignature
            // 
            this.labelSignature.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelSignature.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelSignature.BackColor = System.Drawing.Color.Transparent;
            this.labelSignature.BorderColor = System.Drawing.Color.White;
            this.labelSignature.BorderSize = 4;
            this.labelSignature.Font = new System.Drawing.Font(Protection.StringTable.Get(82), 9F);
            this.labelSignature.ForeColor = System.Drawing.Color.Black;
            this.labelSignature.Location = new System.Drawing.Point(86, 56);
            this.labelSignature.Name = Protection.StringTable.Get(24460);
            this.labelSignature.Size = new System.Drawing.Size(164, 50);
            this.labelSignature.TabIndex = 147;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelName.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.BorderColor = System.Drawing.Color.White;
            this.labelName.BorderSize = 4;
            this.labelName.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelName.Font = new System.Drawing.Font(Protection.StringTable.Get(82), 10F, System.Drawing.FontStyle.Bold);
            this.labelName.ForeColor = System.Drawing.Color.Black;
            this.labelName.Location = new System.Drawing.Point(88, 36);
            this.labelName.Name = Protection.StringTable.Get(24492);
            this.labelName.Size = new System.Drawing.Size(132, 23);
            this.labelName.TabIndex = 146;
            this.labelName.Text = Protection.StringTable.Get(24514);
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgLogo.BackgroundImage = global::NORRAREL.Framework.Client.IM.Properties.Resources.StationLogo;
            this.imgLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgLogo.Location = new System.Drawing.Point(4, 2);
            this.imgLogo.Name = Protection.StringTable.Get(24526);
            this.imgLogo.Size = new System.Drawing.Size(26, 25);
            this.imgLogo.TabIndex = 142;
            this.imgLogo.TabStop = false;
            this.imgLogo.Visible = false;
            this.imgLogo.Click += new System.EventHandler(this.imgLogo_Click);
            // 
            // timZoom
            // 
            this.timZoom.Tick += new System.EventHandler(this.timZoom_Tick);
            // 
            // imageListHead
            // 
            this.imageListHead.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListHead.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListHead.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelsearchlist
            // 
            this.panelsearchlist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelsearchlist.BackColor = System.Drawing.Color.Transparent;
            this.panelsearchlist.Controls.Add(this.paneluser);
            this.panelsearchlist.Controls.Add(this.chatListUser);
            this.panelsearchlist.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelsearchlist.DownBack = null;
            this.panelsearchlist.Location = new System.Drawing.Point(4, 145);
            this.panelsearchlist.MouseBack = null;
            this.panelsearchlist.Name = Protection.StringTable.Get(24544);
            this.panelsearchlist.NormlBack = null;
            this.panelsearchlist.Size = new System.Drawing.Size(249, 617);
            this.panelsearchlist.TabIndex = 149;
            this.panelsearchlist.Visible = false;
            // 
            // paneluser
            // 
            this.paneluser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.paneluser.Controls.Add(this.lbluser);
            this.paneluser.Location = new System.Drawing.Point(0, 589);
            this.paneluser.Name = Protection.StringTable.Get(24578);
            this.paneluser.Size = new System.Drawing.Size(249, 28);
            this.paneluser.TabIndex = 12;
            // 
            // lbluser
            // 
            this.lbluser.AutoSize = true;
            this.lbluser.BackColor = System.Drawing.Color.Transparent;
            this.lbluser.BorderColor = System.Drawing.Color.White;
            this.lbluser.Font = new System.Drawing.Font(Protection.StringTable.Get(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbluser.Location = new System.Drawing.Point(84, 4);
            this.lbluser.Name = Protection.StringTable.Get(24600);
            this.lbluser.Size = new System.Drawing.Size(83, 17);
            this.lbluser.TabIndex = 0;
            this.lbluser.Text = Protection.StringTable.Get(24618);
            this.lbluser.Click += new System.EventHandler(this.lbluser_Click);
            // 
            // lblsearch
            // 
            this.lblsearch.BackColor = System.Drawing.Color.Transparent;
            this.lblsearch.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.lblsearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.lblsearch.DownBack = null;
            this.lblsearch.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.lblsearch.Image = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(24636))));
            this.lblsearch.Location = new System.Drawing.Point(4, 119);
            this.lblsearch.MouseBack = null;
            this.lblsearch.Name = Protection.StringTable.Get(24670);
            this.lblsearch.NormlBack = null;
            this.lblsearch.Size = new System.Drawing.Size(20, 20);
            this.lblsearch.TabIndex = 152;
            this.lblsearch.UseVisualStyleBackColor = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font(Protection.StringTable.Get(24692), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.Location = new System.Drawing.Point(28, 122);
            this.txtSearch.Name = Protection.StringTable.Get(24700);
            this.txtSearch.Size = new System.Drawing.Size(200, 14);
            this.txtSearch.TabIndex = 153;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // lblTxtSearch
            // 
            this.lblTxtSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTxtSearch.Font = new System.Drawing.Font(Protection.StringTable.Get(24692), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTxtSearch.ForeColor = System.Drawing.Color.Gray;
            this.lblTxtSearch.Location = new System.Drawing.Point(30, 123);
            this.lblTxtSearch.Name = Protection.StringTable.Get(24722);
            this.lblTxtSearch.Size = new System.Drawing.Size(200, 12);
            this.lblTxtSearch.TabIndex = 154;
            this.lblTxtSearch.Text = Protection.StringTable.Get(24750);
            this.lblTxtSearch.Click += new System.EventHandler(this.lblTxtSearch_Click);
            // 
            // panelHistory
            // 
            this.panelHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelHistory.BackColor = System.Drawing.Color.Transparent;
            this.panelHistory.Controls.Add(this.chatListHistory);
            this.panelHistory.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panelHistory.DownBack = null;
            this.panelHistory.Location = new System.Drawing.Point(4, 145);
            this.panelHistory.MouseBack = null;
            this.panelHistory.Name = Protection.StringTable.Get(24768);
            this.panelHistory.NormlBack = null;
            this.panelHistory.Size = new System.Drawing.Size(249, 617);
            this.panelHistory.TabIndex = 13;
            // 
            // picGroup
            // 
            this.picGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picGroup.Image = ((System.Drawing.Image)(resources.GetObject(Protection.StringTable.Get(24796))));
            this.picGroup.Location = new System.Drawing.Point(200, 5);
            this.picGroup.Name = Protection.StringTable.Get(5206);
            this.picGroup.Size = new System.Drawing.Size(20, 19);
            this.picGroup.TabIndex = 155;
            this.picGroup.TabStop = false;
            this.picGroup.Click += new System.EventHandler(this.picGroup_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClose.DownBack = null;
            this.btnClose.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClose.Image = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_close_normal;
            this.btnClose.Location = new System.Drawing.Point(233, 118);
            this.btnClose.MouseBack = null;
            this.btnClose.Name = Protection.StringTable.Get(3994);
            this.btnClose.NormlBack = null;
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 151;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // IMMainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackLayout = false;
            this.BackPalace = global::NORRAREL.Framework.Client.IM.Properties.Resources.BackPalace;
            this.BorderColor = System.Drawing.Color.FromArgb(150, 183, 183, 183);
            this.CaptionFont = new System.Drawing.Font(Protection.StringTable.Get(24828), 9F);
            this.CaptionHeight = 26;
            this.ClientSize = new System.Drawing.Size(257, 765);
            this.CloseBoxSize = new System.Drawing.Size(30, 27);
            this.CloseDownBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_close_down;
            this.CloseMouseBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_close_hover;
            this.CloseNormlBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_close_normal;
            this.Controls.Add(this.picGroup);
            this.Controls.Add(this.panelHistory);
            this.Controls.Add(this.lblTxtSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblsearch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelSignature);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pnlTx);
            this.Controls.Add(this.imgLogo);
            this.Controls.Add(this.panelsearchlist);
            this.DropBack = false;
            this.EffectBack = System.Drawing.Color.Black;
            this.EffectCaption = default(CCWin.TitleType);
            this.EffectWidth = 2;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.InnerBorderColor = System.Drawing.Color.Transparent;
            this.MaxDownBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_max_down;
            this.MaximizeBox = false;
            this.MaxMouseBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_max_hover;
            this.MaxNormlBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_max_normal;
            this.MaxSize = new System.Drawing.Size(0, 0);
            this.MiniDownBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_min_down;
            this.MinimizeBox = false;
            this.MiniMouseBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_min_hover;
            this.MiniNormlBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_min_normal;
            this.MiniSize = new System.Drawing.Size(30, 27);
            this.MobileApi = false;
            this.Name = Protection.StringTable.Get(24868);
            this.Radius = 0;
            this.RestoreDownBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_restore_down;
            this.RestoreMouseBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_restore_hover;
            this.RestoreNormlBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.sysbtn_restore_normal;
            this.Shadow = false;
            this.ShadowPalace = global::NORRAREL.Framework.Client.IM.Properties.Resources.ShadowPalace;
            this.ShadowWidth = 6;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Protection.StringTable.Get(62);
            this.TitleSuitColor = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainList_FormClosing);
            this.Load += new System.EventHandler(this.FormMainList_Load);
            this.Shown += new System.EventHandler(this.FormMainList_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.IMMainForm_Layout);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IMMainForm_MouseMove);
            this.HistoryMenuStrip.ResumeLayout(false);
            this.MainMenuStrip.ResumeLayout(false);
            this.NotifyMenuStrip.ResumeLayout(false);
            this.GroupNewMenuStrip.ResumeLayout(false);
            this.GroupMenuStrip.ResumeLayout(false);
            this.pnlTx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            this.panelsearchlist.ResumeLayout(false);
            this.paneluser.ResumeLayout(false);
            this.paneluser.PerformLayout();
            this.panelHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
