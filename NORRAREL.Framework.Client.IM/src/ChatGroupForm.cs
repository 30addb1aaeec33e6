/*
 * 单独的群聊窗口：承载一个群聊面板（ucChatGroupForm）。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic.ObjectManagement.Forms;
using NIM;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// A standalone window holding one group panel. FormID returns the group ID for
    /// IManagedForm&lt;string&gt;, and ChatPanel exposes the panel to callers.
    /// </summary>
    public class ChatGroupForm : CCWin.CCSkinMain, IManagedForm<string>, IChatGroupForm
    {
        private readonly NorrarelGroup _group;
        private readonly ucChatGroupForm chat;

        public ChatGroupForm(NorrarelGroup group, NorrarelUser userme, List<NorrarelUser> members)
        {
            _group = group;
            chat = new ucChatGroupForm(group, userme, members) { Dock = DockStyle.Fill };
            // A close request from the panel closes the whole window.
            chat.CloseForm += Close;
            Controls.Add(chat);
            Text = group.DisplayName;
            Size = new Size(560, 520);
        }

        public string FormID
        {
            get { return _group.GroupID; }
        }

        public ucChatGroupForm ChatPanel
        {
            get { return chat; }
        }

        public void HandleReceivedMessage(List<BaseParameter<string, string, DateTime, object, NIMIMMessage>> MessageList)
        {
            foreach (var message in MessageList)
            {
                // Each entry goes through the single-message overload with informationType 1.
                HandleReceivedMessage(message.Arg1, message.Arg2, 1, message.Arg3, message.Arg4, message.Arg5);
            }
        }

        public void HandleReceivedMessage(string talkID, string sendid, int informationType, DateTime time, object tag, NIMIMMessage msg)
        {
            // Every message goes to the one panel regardless of talkID, and no read receipt is
            // sent from here.
            Action show = () => chat.OnReceivedMsg(tag as ChatBoxContent, sendid, time, msg);
            // Invoke runs the call on the UI thread and waits for it to finish.
            if (InvokeRequired)
            {
                Invoke(show);
            }
            else
            {
                show();
            }
        }
    }
}
