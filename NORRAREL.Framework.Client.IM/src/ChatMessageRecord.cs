/*
 * A plain data holder for one stored message: speaker, audience, group flag, time, rendered
 * content and the raw SDK message.
 */
using System;
using CCWin.SkinControl;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 一条聊天记录
    /// </summary>
    public class ChatMessageRecord
    {
        public string speakerID { get; set; }
        public string audienceID { get; set; }
        public bool isGroupChat { get; set; }
        public DateTime occureTime { get; set; }
        public ChatBoxContent Content { get; set; }
        public NIM.NIMIMMessage msg { get; set; }
    }
}
