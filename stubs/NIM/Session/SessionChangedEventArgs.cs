// Stand-in for the NIM SDK: raised when a recent session changes (a message came or went out in it).
using System;

namespace NIM.Session
{
    public class SessionChangedEventArgs : EventArgs
    {
        public SessionChangedEventArgs(SessionInfo info)
        {
            Info = info;
        }

        public SessionInfo Info { get; private set; }
    }
}
