// Stand-in for the NIM SDK: raised for a system notice the server relays to this login.
using System;

namespace NIM.SysMessage
{
    public class NIMSysMsgEventArgs : EventArgs
    {
        public NIMSysMsgEventArgs(NIMSysMessage message)
        {
            Message = message;
        }

        public NIMSysMessage Message { get; private set; }
    }
}
