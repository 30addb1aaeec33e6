// Stand-in for the NIM SDK: a recent session: the other party or team, its unread count and its last message.
namespace NIM.Session
{
    public class SessionInfo
    {
        public string Id { get; set; }
        public NIMSessionType Type { get; set; }
        public int UnreadCount { get; set; }
        public string MsgContent { get; set; }
        public long MsgTimetag { get; set; }
    }
}
