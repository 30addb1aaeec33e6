// Stand-in for the NIM SDK: raised when the server has answered a sent message.
using System;

namespace NIM
{
    public class MessageArcEventArgs : EventArgs
    {
        public MessageArcEventArgs(MessageArc arcInfo)
        {
            ArcInfo = arcInfo;
        }

        public MessageArc ArcInfo { get; private set; }
    }
}
