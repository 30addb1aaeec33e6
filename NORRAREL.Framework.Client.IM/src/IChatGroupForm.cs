/*
 * Declares the same two HandleReceivedMessage overloads as IChatForm: one takes a list of held
 * messages, the other one message's fields.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 群聊窗口：托盘图标（TwinkleNotifyIcon）把收到的群消息交给它
    /// </summary>
    public interface IChatGroupForm
    {
        void HandleReceivedMessage(List<BaseParameter<string, string, DateTime, object, NIM.NIMIMMessage>> MessageList);

        void HandleReceivedMessage(string talkID, string sendid, int informationType, DateTime time, object tag, NIM.NIMIMMessage msg);
    }
}
