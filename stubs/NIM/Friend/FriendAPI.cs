// Stand-in for the NIM SDK: FriendAPI. The IM part talks with any account by id and adds no friends, so
// the stand-in keeps no friend list: the list is empty and no profile change is raised.
using System;
using NIM.Friend.Delegate;

namespace NIM.Friend
{
    public static class FriendAPI
    {
        public static event EventHandler<NIMFriendProfileChangedArgs> FriendProfileChangedHandler;

        public static void GetFriendsList(GetFriendsListResultDelegate action)
        {
            NimLink.Run(() => action(new NIMFriends()));
        }
    }
}
