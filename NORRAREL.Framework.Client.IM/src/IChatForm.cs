using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 单聊窗口：托盘图标（TwinkleNotifyIcon）把收到的消息交给它
    /// </summary>
    public interface IChatForm
    {
        /// <summary>
        /// 处理暂存的消息：会话ID、发送人、时间、消息内容、云信消息
        /// </summary>
        void HandleReceivedMessage(List<BaseParameter<string, string, DateTime, object, NIM.NIMIMMessage>> MessageList);

        /// <summary>
        /// 处理一条刚收到的消息
        /// </summary>
        void HandleReceivedMessage(string talkID, string sendid, int informationType, DateTime time, object tag, NIM.NIMIMMessage msg);
    }
}
