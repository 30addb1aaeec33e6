// Stand-in for the NIM SDK: a recalled message: who recalled it, its session and its ids.
using NIM.Session;

namespace NIM
{
    public class RecallNotification
    {
        public NIMSessionType SessionType { get; set; }
        public string FromId { get; set; }
        public string ToId { get; set; }
        public string MsgId { get; set; }
        public long ServerMsgId { get; set; }
    }
}
