/*
 * 群聊面板：群名和成员，聊天记录，输入框；发送文字消息到群，显示收到的群消息，可邀请成员。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic;
using NIM;
using NIM.Session;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    public class ucChatGroupForm : UserControl
    {
        private readonly NorrarelGroup _group;
        private readonly NorrarelUser _userme;
        private List<NorrarelUser> _members = new List<NorrarelUser>();
        private readonly Font messageFont = new Font(ImConstDefine.FontName, 9F);

        private Label lblGroupName;
        private Button btnInvite;
        private Button btnClose;
        private ListBox lstMembers;
        private SkinChatRichTextBox chatBox_history;
        private SkinChatRichTextBox chatBoxSend;
        private Button btnSend;

        public event CbGeneric<bool, string> LastWordChanged;
        public event Action CloseForm;
        public event Action<string> InviteMember;

        public ucChatGroupForm(NorrarelGroup group, NorrarelUser userme, List<NorrarelUser> members)
        {
            InitializeComponent();
            _group = group;
            _userme = userme;
            lblGroupName.Text = group.DisplayName;
            SetMembers(members);
        }

        public string GroupID
        {
            get { return _group.GroupID; }
        }

        /// <summary>
        /// 群成员
        /// </summary>
        public void SetMembers(List<NorrarelUser> members)
        {
            _members = members ?? new List<NorrarelUser>();
            lstMembers.Items.Clear();
            foreach (NorrarelUser user in _members)
            {
                lstMembers.Items.Add(string.IsNullOrEmpty(user.DisplayName) ? user.NicName : user.DisplayName);
            }
            lblGroupName.Text = _group.DisplayName + "(" + _members.Count + "成员)";
        }

        private string NameOf(string userID)
        {
            if (userID == _userme.UserID)
            {
                return string.IsNullOrEmpty(_userme.DisplayName) ? _userme.NicName : _userme.DisplayName;
            }
            NorrarelUser user = _members.Find(u => string.Equals(u.UserID, userID, StringComparison.OrdinalIgnoreCase));
            return user == null || string.IsNullOrEmpty(user.DisplayName) ? userID : user.DisplayName;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                ChatBoxContent content = chatBoxSend.GetContent();
                if (content.IsEmpty() || string.IsNullOrEmpty(content.Text.Trim()))
                {
                    return;
                }
                content.Font = new Font(messageFont, FontStyle.Regular);
                AppendChatBoxContent(NameOf(_userme.UserID), null, content, Color.SeaGreen);
                NIMTextMessage message = new NIMTextMessage();
                message.SessionType = NIMSessionType.kNIMSessionTypeTeam;
                message.ReceiverID = _group.GroupID;
                message.TextContent = content.Text;
                TalkAPI.SendMessage(message);
                chatBoxSend.Text = string.Empty;
                chatBoxSend.Focus();
                if (LastWordChanged != null)
                {
                    LastWordChanged(true, _group.GroupID);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("群消息发送：" + ex.Message);
            }
        }

        /// <summary>
        /// 收到群消息
        /// </summary>
        public void OnReceivedMsg(ChatBoxContent content, string sendid, DateTime? originTime, NIMIMMessage msg)
        {
            try
            {
                AppendChatBoxContent(NameOf(sendid), originTime, content, sendid == _userme.UserID ? Color.Green : Color.Blue);
                if (LastWordChanged != null)
                {
                    LastWordChanged(true, _group.GroupID);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("群消息接收处理：" + ex.Message);
            }
        }

        public void AppendSysMessage(string msg)
        {
            chatBox_history.AppendRichText("系统消息 " + DateTime.Now.ToLongTimeString(), new Font(messageFont, FontStyle.Regular), Color.Gray);
            chatBox_history.AppendText("\r\n" + msg + "\n");
        }

        private void AppendChatBoxContent(string userName, DateTime? originTime, ChatBoxContent content, Color color)
        {
            string time = (originTime ?? DateTime.Now).ToString();
            chatBox_history.AppendRichText(string.Format("{0} {1}", userName, time), new Font(messageFont, FontStyle.Regular), color);
            chatBox_history.AppendText("\r\n");
            if (content != null)
            {
                chatBox_history.AppendChatBoxContent(content);
            }
            chatBox_history.AppendText("\n");
            chatBox_history.Select(chatBox_history.Text.Length, 0);
            chatBox_history.ScrollToCaret();
        }

        private void chatBoxSend_KeyDown(object sender, KeyEventArgs e)
        {
            bool ctrl = ChatBaseSettings.Singleton.DefaultSendState == SendState.CtrlEnter;
            if (e.KeyCode == Keys.Enter && e.Control == ctrl)
            {
                e.SuppressKeyPress = true;
                btnSend_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            lblGroupName = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font(ImConstDefine.FontName, 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            btnClose = new Button { Text = "关闭", Width = 60, Dock = DockStyle.Right };
            btnInvite = new Button { Text = "邀请成员", Width = 80, Dock = DockStyle.Right };
            lblGroupName.Controls.Add(btnInvite);
            lblGroupName.Controls.Add(btnClose);
            lstMembers = new ListBox { Dock = DockStyle.Right, Width = 130, IntegralHeight = false };
            chatBox_history = new SkinChatRichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };
            chatBoxSend = new SkinChatRichTextBox { Dock = DockStyle.Bottom, Height = 90 };
            btnSend = new Button { Text = "发送", Dock = DockStyle.Bottom, Height = 28 };
            Controls.Add(chatBox_history);
            Controls.Add(lstMembers);
            Controls.Add(chatBoxSend);
            Controls.Add(btnSend);
            Controls.Add(lblGroupName);
            btnSend.Click += btnSend_Click;
            chatBoxSend.KeyDown += chatBoxSend_KeyDown;
            btnClose.Click += (sender, e) => { if (CloseForm != null) CloseForm(); };
            btnInvite.Click += (sender, e) => { if (InviteMember != null) InviteMember(_group.GroupID); };
            Size = new Size(520, 480);
        }
    }
}
