// Stand-in for the NIM SDK: the friend list of the signed-in account.
namespace NIM.Friend
{
    public class NIMFriends
    {
    }
}
