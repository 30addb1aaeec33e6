// Stand-in for the NIM SDK: the callback of the friend list query.
namespace NIM.Friend.Delegate
{
    public delegate void GetFriendsListResultDelegate(NIMFriends result);
}
