// Stand-in for the NIM SDK: raised by the older friend API with a friend's remark name. The stand-in keeps no such lists, so it isn't raised.
using System;

namespace NIM.User
{
    public class UserMarkNameEventArgs : EventArgs
    {
    }
}
