// Stand-in for the NIM SDK: raised when the black or mute list changes. The stand-in keeps no such lists, so it isn't raised.
using System;

namespace NIM.User
{
    public class UserRelationshipChangedArgs : EventArgs
    {
    }
}
