// Stand-in for the NIM SDK: the recent sessions of the signed-in account, newest first.
using System.Collections.Generic;

namespace NIM.Session
{
    public class SesssionInfoList
    {
        public List<SessionInfo> SessionList { get; set; }
    }
}
