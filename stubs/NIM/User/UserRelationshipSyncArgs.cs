// Stand-in for the NIM SDK: raised when the black and mute lists have been synchronised. The stand-in keeps no such lists, so it isn't raised.
using System;

namespace NIM.User
{
    public class UserRelationshipSyncArgs : EventArgs
    {
    }
}
