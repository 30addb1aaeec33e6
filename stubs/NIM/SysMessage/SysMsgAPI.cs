// Stand-in for the NIM SDK: SysMsgAPI, the system notices that the server relays (sent to it by the
// back end through its nim/sysmsg endpoint).
using System;

namespace NIM.SysMessage
{
    public static class SysMsgAPI
    {
        public static event EventHandler<NIMSysMsgEventArgs> ReceiveSysMsgHandler;

        internal static void OnReceived(NIMSysMessage message)
        {
            ReceiveSysMsgHandler?.Invoke(null, new NIMSysMsgEventArgs(message));
        }
    }
}
