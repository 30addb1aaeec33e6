// Stand-in for the NIM SDK: a recent session as the older session API gives it.
using System;

namespace NIM.Session
{
    public class NIMRecentSessionInfo
    {
        public string SessionId { get; set; }
        public DateTime SessionTime { get; set; }
        public string SessionInfo { get; set; }
        public NIMIMMessage MessageInfo { get; set; }
    }
}
