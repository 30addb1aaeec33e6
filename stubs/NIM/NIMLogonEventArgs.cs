// Stand-in for the NIM SDK: the result of a sign-in, as the older event gives it.
using System;

namespace NIM
{
    public class NIMLogonEventArgs : EventArgs
    {
        public NIMResCode Result { get; set; }
    }
}
