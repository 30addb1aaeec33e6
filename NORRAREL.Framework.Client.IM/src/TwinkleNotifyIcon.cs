/*
 * 托盘图标：收到的消息若其聊天窗口已打开，直接交给窗口；否则暂存并闪烁图标、播放提示音，
 * 点击图标（或打开该会话的窗口）时把暂存的消息交给窗口。
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ESBasic;
using NIM;

namespace NORRAREL.Framework.Client.IM
{
    public class TwinkleNotifyIcon : Component
    {
        private readonly NotifyIcon notifyIcon = new NotifyIcon();
        private readonly Timer twinkleTimer = new Timer { Interval = 500 };
        private readonly List<UnhandleFriendMessageBox> friendQueue = new List<UnhandleFriendMessageBox>();
        private readonly List<UnhandleGroupMessageBox> groupQueue = new List<UnhandleGroupMessageBox>();
        private Form owner;
        private ITwinkleNotifySupporter supporter;
        private bool twinkleOn;

        public event CbGeneric<UnhandleMessageType, string> UnhandleMessageOccured;
        public event CbGeneric<UnhandleMessageType, string> UnhandleMessageGone;
        public event MouseEventHandler MouseClick;

        public TwinkleNotifyIcon(IContainer container)
        {
            container.Add(this);
            notifyIcon.MouseClick += NotifyIcon_MouseClick;
            twinkleTimer.Tick += TwinkleTimer_Tick;
        }

        public ContextMenuStrip ContextMenuStrip
        {
            get { return notifyIcon.ContextMenuStrip; }
            set { notifyIcon.ContextMenuStrip = value; }
        }

        public bool Visible
        {
            get { return notifyIcon.Visible; }
            set { notifyIcon.Visible = value; }
        }

        public void Initialize(Form owner, ITwinkleNotifySupporter supporter)
        {
            this.owner = owner;
            this.supporter = supporter;
            notifyIcon.Icon = supporter.Icon64;
            notifyIcon.Text = owner.Text;
        }

        public void PushFriendMessage(string talkID, string sendID, int informationType, DateTime time, object tag, NIMIMMessage msg)
        {
            IChatForm form = supporter.GetExistedChatForm(talkID);
            if (form != null)
            {
                form.HandleReceivedMessage(talkID, sendID, informationType, time, tag, msg);
                supporter.PlayAudioAsyn();
                return;
            }
            lock (friendQueue)
            {
                UnhandleFriendMessageBox box = friendQueue.Find(b => b.User == talkID);
                if (box == null)
                {
                    box = new UnhandleFriendMessageBox(talkID);
                    friendQueue.Add(box);
                }
                box.MessageList.Add(new BaseParameter<string, string, DateTime, object, NIMIMMessage>(talkID, sendID, time, tag, msg));
            }
            OnUnhandleMessageOccured(UnhandleMessageType.Friend, talkID);
        }

        public void PushGroupMessage(string talkID, string sendID, int informationType, DateTime time, object tag, NIMIMMessage msg)
        {
            IChatGroupForm form = supporter.GetExistedChatGroupForm(talkID);
            if (form != null)
            {
                form.HandleReceivedMessage(talkID, sendID, informationType, time, tag, msg);
                supporter.PlayAudioAsyn();
                return;
            }
            lock (groupQueue)
            {
                UnhandleGroupMessageBox box = groupQueue.Find(b => b.Group == talkID);
                if (box == null)
                {
                    box = new UnhandleGroupMessageBox(talkID);
                    groupQueue.Add(box);
                }
                box.MessageList.Add(new BaseParameter<string, string, DateTime, object, NIMIMMessage>(talkID, sendID, time, tag, msg));
            }
            OnUnhandleMessageOccured(UnhandleMessageType.Group, talkID);
        }

        /// <summary>
        /// 会话的窗口已打开：把暂存的消息交给它
        /// </summary>
        public void DeliverUnhandleMessage(string friendOrGroupID)
        {
            UnhandleFriendMessageBox friendBox;
            lock (friendQueue)
            {
                friendBox = friendQueue.Find(b => b.User == friendOrGroupID);
                friendQueue.Remove(friendBox);
            }
            if (friendBox != null)
            {
                IChatForm form = supporter.GetExistedChatForm(friendOrGroupID);
                if (form != null)
                {
                    form.HandleReceivedMessage(friendBox.MessageList);
                }
                OnUnhandleMessageGone(UnhandleMessageType.Friend, friendOrGroupID);
            }
            UnhandleGroupMessageBox groupBox;
            lock (groupQueue)
            {
                groupBox = groupQueue.Find(b => b.Group == friendOrGroupID);
                groupQueue.Remove(groupBox);
            }
            if (groupBox != null)
            {
                IChatGroupForm form = supporter.GetExistedChatGroupForm(friendOrGroupID);
                if (form != null)
                {
                    form.HandleReceivedMessage(groupBox.MessageList);
                }
                OnUnhandleMessageGone(UnhandleMessageType.Group, friendOrGroupID);
            }
        }

        private void OnUnhandleMessageOccured(UnhandleMessageType type, string id)
        {
            supporter.PlayAudioAsyn();
            if (UnhandleMessageOccured != null)
            {
                UnhandleMessageOccured(type, id);
            }
            UpdateTwinkle();
        }

        private void OnUnhandleMessageGone(UnhandleMessageType type, string id)
        {
            if (UnhandleMessageGone != null)
            {
                UnhandleMessageGone(type, id);
            }
            UpdateTwinkle();
        }

        private void UpdateTwinkle()
        {
            Action update = () =>
            {
                bool pending;
                lock (friendQueue)
                lock (groupQueue)
                {
                    pending = friendQueue.Count > 0 || groupQueue.Count > 0;
                }
                twinkleTimer.Enabled = pending;
                if (!pending && supporter != null)
                {
                    notifyIcon.Icon = supporter.Icon64;
                }
            };
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke(update);
            }
            else
            {
                update();
            }
        }

        private void TwinkleTimer_Tick(object sender, EventArgs e)
        {
            twinkleOn = !twinkleOn;
            notifyIcon.Icon = twinkleOn ? supporter.NoneIcon64 : supporter.Icon64;
        }

        /// <summary>
        /// 有暂存的消息时打开最早的会话，否则交给主窗体处理
        /// </summary>
        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && supporter != null)
            {
                string friendID = null, groupID = null;
                lock (friendQueue)
                {
                    if (friendQueue.Count > 0)
                    {
                        friendID = friendQueue[0].User;
                    }
                }
                lock (groupQueue)
                {
                    if (friendID == null && groupQueue.Count > 0)
                    {
                        groupID = groupQueue[0].Group;
                    }
                }
                if (friendID != null)
                {
                    supporter.GetChatForm(friendID);
                    return;
                }
                if (groupID != null)
                {
                    supporter.GetChatGroupForm(groupID);
                    return;
                }
            }
            if (MouseClick != null)
            {
                MouseClick(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                twinkleTimer.Dispose();
                notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
