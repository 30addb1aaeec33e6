// Stand-in for the NIM SDK: raised when a friend's profile changes. The stand-in keeps no friend list, so it isn't raised.
using System;

namespace NIM.Friend
{
    public class NIMFriendProfileChangedArgs : EventArgs
    {
    }
}
