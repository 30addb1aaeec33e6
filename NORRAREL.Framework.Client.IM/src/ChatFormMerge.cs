/*
 * 合并的聊天窗口：左边是打开的会话，右边是当前会话的聊天面板（单聊 ucChatForm，群聊 ucChatGroupForm）。
 * 托盘图标把收到的消息交给它，它再交给该会话的面板；对方的消息被看过后发送已读回执。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic;
using NIM;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// Hosts several chats in one window: a session list on the left and, in panelChat, one docked
    /// panel per open session, with only the selected panel visible. Single and group panels share
    /// _chats, keyed by user or group ID, so those IDs must not overlap. The casts in ShowChat and
    /// ShowGroupChat assume the stored panel is of the matching kind.
    /// </summary>
    public class ChatFormMerge : CCWin.CCSkinMain, IChatForm, IChatGroupForm
    {
        /// <summary>
        /// The signed-in user. Its UserID separates your own messages from others' and is passed to
        /// every panel.
        /// </summary>
        private readonly NorrarelUser _userme;
        /// <summary>
        /// Maps a session ID to its panel. Each key also has one SessionItem in listSessions and a
        /// child in panelChat, and AddChat and RemoveChat keep all three in step.
        /// </summary>
        private readonly Dictionary<string, Control> _chats = new Dictionary<string, Control>();
        /// <summary>
        /// Holds, per session, the newest unacknowledged message from someone else. A newer message
        /// overwrites the older one, so each session has at most one pending receipt.
        /// </summary>
        private readonly Dictionary<string, NIMIMMessage> _unread = new Dictionary<string, NIMIMMessage>();
        private readonly ListBox listSessions;
        private readonly Panel panelChat;
        /// <summary>
        /// A single record window shared by every single chat; ShowRecordForm toggles it open and
        /// closed.
        /// </summary>
        private ChatRecordForm recordform;

        /// <summary>
        /// 会话的最后一句话改变：是否群、好友或群ID
        /// </summary>
        public event CbGeneric<bool, string> LastWordChanged;

        /// <summary>
        /// 邀请成员加入群：群ID
        /// </summary>
        public event Action<string> InviteMember;

        public ChatFormMerge(NorrarelUser userme)
        {
            _userme = userme;
            listSessions = new ListBox { Dock = DockStyle.Left, Width = 150, IntegralHeight = false };
            panelChat = new Panel { Dock = DockStyle.Fill };
            // panelChat is added before listSessions because docking is laid out from the
            // last-added control backwards, so the list takes its left strip first and the Fill
            // panel gets the rest.
            Controls.Add(panelChat);
            Controls.Add(listSessions);
            listSessions.SelectedIndexChanged += (sender, e) => ShowSelected();
            Text = "聊天";
            Size = new Size(720, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Icon = ChatBaseSettings.Singleton.DefaultIcon;
            FormClosing += ChatFormMerge_FormClosing;
        }

        /// <summary>
        /// 当前显示的会话ID
        /// </summary>
        public string CurrentID
        {
            // Returns null when nothing is selected, as happens right after RemoveChat drops the
            // selected item; ShowSelected then hides every panel.
            get { return listSessions.SelectedItem == null ? null : ((SessionItem)listSessions.SelectedItem).ID; }
        }

        public bool HasChat(string id)
        {
            return _chats.ContainsKey(id);
        }

        /// <summary>
        /// 打开（或切换到）与用户的单聊
        /// </summary>
        public ucChatForm ShowChat(NorrarelUser user)
        {
            Control chat;
            if (!_chats.TryGetValue(user.UserID, out chat))
            {
                ucChatForm uc = new ucChatForm(user, _userme) { Dock = DockStyle.Fill };
                // The forwarding lambda reads LastWordChanged each time it fires, so handlers
                // attached to this window after the panel is built still receive it.
                uc.LastWordChanged += (isGroup, id) => { if (LastWordChanged != null) LastWordChanged(isGroup, id); };
                uc.CloseForm += () => RemoveChat(user.UserID);
                uc.SendReadMsg += SendReceipt;
                uc.RecordForm_Click += (sender, e) => ShowRecordForm(user);
                user.form = this;
                AddChat(user.UserID, string.IsNullOrEmpty(user.DisplayName) ? user.NicName : user.DisplayName, uc);
                chat = uc;
            }
            // Runs on both paths, so a newly created panel also becomes the selected, visible one.
            SelectChat(user.UserID);
            return (ucChatForm)chat;
        }

        /// <summary>
        /// 打开（或切换到）群聊
        /// </summary>
        public ucChatGroupForm ShowGroupChat(NorrarelGroup group, List<NorrarelUser> members)
        {
            Control chat;
            if (!_chats.TryGetValue(group.GroupID, out chat))
            {
                ucChatGroupForm uc = new ucChatGroupForm(group, _userme, members) { Dock = DockStyle.Fill };
                uc.LastWordChanged += (isGroup, id) => { if (LastWordChanged != null) LastWordChanged(isGroup, id); };
                uc.CloseForm += () => RemoveChat(group.GroupID);
                uc.InviteMember += id => { if (InviteMember != null) InviteMember(id); };
                group.form = this;
                AddChat(group.GroupID, group.DisplayName, uc);
                chat = uc;
            }
            SelectChat(group.GroupID);
            return (ucChatGroupForm)chat;
        }

        /// <summary>
        /// 群成员有变化
        /// </summary>
        public void UpdateGroupMembers(string groupID, List<NorrarelUser> members)
        {
            Control chat;
            // Does nothing when the group has no open panel.
            if (_chats.TryGetValue(groupID, out chat) && chat is ucChatGroupForm)
            {
                ((ucChatGroupForm)chat).SetMembers(members);
            }
        }

        private void AddChat(string id, string name, Control chat)
        {
            _chats[id] = chat;
            chat.Visible = false;
            panelChat.Controls.Add(chat);
            listSessions.Items.Add(new SessionItem(id, name));
        }

        private void SelectChat(string id)
        {
            for (int i = 0; i < listSessions.Items.Count; i++)
            {
                if (((SessionItem)listSessions.Items[i]).ID == id)
                {
                    listSessions.SelectedIndex = i;
                }
            }
            // Setting SelectedIndex to the value it already has raises no SelectedIndexChanged, so
            // this direct call still shows the panel and sends its receipt. When the index did
            // change, ShowSelected simply runs twice.
            ShowSelected();
        }

        private void ShowSelected()
        {
            string current = CurrentID;
            foreach (KeyValuePair<string, Control> pair in _chats)
            {
                // Only the panel whose key equals CurrentID is visible; when CurrentID is null,
                // all panels are hidden.
                pair.Value.Visible = pair.Key == current;
            }
            // Switching to a session counts as reading it, so that session's pending receipt, if
            // any, is sent.
            SendReceipt(current);
        }

        private void RemoveChat(string id)
        {
            Control chat;
            if (!_chats.TryGetValue(id, out chat))
            {
                return;
            }
            ucChatForm uc = chat as ucChatForm;
            if (uc != null)
            {
                // While CanClose() returns true on a single chat, the panel is kept and only the
                // notice is shown. Group panels get neither this check nor OnDispose.
                if (uc.CanClose())
                {
                    CommonUI.ShowNoticeMessageBox("正在发送文件中");
                    return;
                }
                uc.OnDispose();
            }
            _chats.Remove(id);
            panelChat.Controls.Remove(chat);
            chat.Dispose();
            // Walks backwards so RemoveAt does not shift the indices still to be visited.
            for (int i = listSessions.Items.Count - 1; i >= 0; i--)
            {
                if (((SessionItem)listSessions.Items[i]).ID == id)
                {
                    listSessions.Items.RemoveAt(i);
                }
            }
            // Removing the last session closes the window, which runs ChatFormMerge_FormClosing
            // over an empty _chats.
            if (_chats.Count == 0)
            {
                Close();
                return;
            }
            // If the removed item was the selected one, the list has no selection left, so index 0
            // is chosen. Example: with A, B, C open and B shown, removing B leaves A, C and shows
            // A.
            if (listSessions.SelectedIndex < 0)
            {
                listSessions.SelectedIndex = 0;
            }
            ShowSelected();
        }

        /// <summary>
        /// 在单聊的输入框中放入单号
        /// </summary>
        public void AppendInfoId(string infoid, string userid)
        {
            Control chat;
            if (_chats.TryGetValue(userid, out chat) && chat is ucChatForm)
            {
                ((ucChatForm)chat).AppendInfoId(infoid);
            }
        }

        /// <summary>
        /// 对方已读了我的消息
        /// </summary>
        public void OnHasReadChanged(string talk_id, string timetag)
        {
            Control chat;
            // timetag must be numeric: Convert.ToInt64 throws FormatException otherwise and
            // returns 0 for null. The panel then marks messages as read up to that time.
            if (_chats.TryGetValue(talk_id, out chat) && chat is ucChatForm)
            {
                ((ucChatForm)chat).lastreadtime = Convert.ToInt64(timetag);
                ((ucChatForm)chat).InsertHasRead(false);
            }
        }

        /// <summary>
        /// 群已不存在或已退出：关闭其聊天
        /// </summary>
        public void DeleteGroup(string groupID)
        {
            RemoveChat(groupID);
        }

        /// <summary>
        /// 一条消息被撤回
        /// </summary>
        public void LostTheMessage(string talkID, string senderName, string messageID)
        {
            Control chat;
            if (!_chats.TryGetValue(talkID, out chat))
            {
                return;
            }
            // Any panel that is not a single chat is treated as a group panel, since only those
            // two kinds are ever added; only the group text names the sender.
            if (chat is ucChatForm)
            {
                ((ucChatForm)chat).AppendSysMessage("对方撤回了一条消息");
            }
            else
            {
                ((ucChatGroupForm)chat).AppendSysMessage(senderName + "撤回了一条消息");
            }
        }

        public void HandleReceivedMessage(List<BaseParameter<string, string, DateTime, object, NIMIMMessage>> MessageList)
        {
            foreach (var message in MessageList)
            {
                // Each list entry goes through the single-message overload with informationType 0.
                HandleReceivedMessage(message.Arg1, message.Arg2, 0, message.Arg3, message.Arg4, message.Arg5);
            }
        }

        public void HandleReceivedMessage(string talkID, string sendid, int informationType, DateTime time, object tag, NIMIMMessage msg)
        {
            Action show = () =>
            {
                Control chat;
                // Messages for sessions without an open panel are dropped.
                if (!_chats.TryGetValue(talkID, out chat))
                {
                    return;
                }
                ChatBoxContent content = tag as ChatBoxContent;
                if (chat is ucChatForm)
                {
                    ((ucChatForm)chat).OnReceivedMsg(content, sendid, time, msg);
                }
                else
                {
                    ((ucChatGroupForm)chat).OnReceivedMsg(content, sendid, time, msg);
                }
                // Only messages from others need a receipt. They are recorded in _unread and
                // acknowledged immediately only when this session is shown and the window has
                // focus; otherwise the receipt waits for ShowSelected or the single panel's
                // SendReadMsg.
                if (sendid != _userme.UserID)
                {
                    _unread[talkID] = msg;
                    if (talkID == CurrentID && ContainsFocus)
                    {
                        SendReceipt(talkID);
                    }
                }
            };
            // Messages may arrive on a non-UI thread. Invoke runs the lambda on the UI thread and
            // blocks the caller until it finishes.
            if (InvokeRequired)
            {
                Invoke(show);
            }
            else
            {
                show();
            }
        }

        /// <summary>
        /// 告诉对方我已读到最后一条消息
        /// </summary>
        private void SendReceipt(string talkID)
        {
            NIMIMMessage msg;
            if (talkID == null || !_unread.TryGetValue(talkID, out msg))
            {
                return;
            }
            // The entry is removed before sending, so a message is acknowledged at most once.
            // Group entries are discarded without a receipt, since only P2P sessions send one.
            _unread.Remove(talkID);
            if (msg.SessionType == NIM.Session.NIMSessionType.kNIMSessionTypeP2P)
            {
                NIM.Messagelog.MessagelogAPI.SendReceipt(msg, null);
            }
        }

        private void ShowRecordForm(NorrarelUser user)
        {
            try
            {
                // If the window is null or disposed, a new one opens 2 pixels right of this
                // window, 400 wide and as tall as this one. Otherwise the click closes the open
                // one, whichever user it shows.
                if (recordform == null || recordform.IsDisposed)
                {
                    recordform = new ChatRecordForm(new ServerChatRecordPersister(), new CustomChatRecordPersister(), _userme, user,
                        new Point(Right + 2, Top), new Size(400, Height), this);
                    recordform.Show();
                }
                else
                {
                    recordform.Close();
                    recordform = null;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("打开聊天记录界面异常:" + ex.Message);
            }
        }

        /// <summary>
        /// Works in two passes: every single chat is checked before any is disposed, so a cancelled
        /// close leaves all panels working. Then single panels get OnDispose and the record window
        /// is closed.
        /// </summary>
        private void ChatFormMerge_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control chat in _chats.Values)
            {
                ucChatForm uc = chat as ucChatForm;
                if (uc != null && uc.CanClose())
                {
                    e.Cancel = true;
                    CommonUI.ShowNoticeMessageBox("正在发送文件中");
                    return;
                }
            }
            foreach (Control chat in _chats.Values)
            {
                if (chat is ucChatForm)
                {
                    ((ucChatForm)chat).OnDispose();
                }
            }
            if (recordform != null && !recordform.IsDisposed)
            {
                recordform.Close();
            }
        }

        /// <summary>
        /// A list entry for one session. The ListBox displays ToString, which is the name, while ID
        /// links back to _chats.
        /// </summary>
        private class SessionItem
        {
            public SessionItem(string id, string name)
            {
                ID = id;
                Name = name;
            }

            public string ID { get; private set; }
            public string Name { get; private set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
