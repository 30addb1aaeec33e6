// Stand-in for the NIM SDK: raised by the older friend API when a friend's information changes. The stand-in keeps no such lists, so it isn't raised.
using System;

namespace NIM.User
{
    public class UserInfoChangedEventArgs : EventArgs
    {
    }
}
