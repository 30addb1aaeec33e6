// Stand-in for the NIM SDK: the older session API; GetByID marks the P2P session with that account read.
namespace NIM
{
    public static class NIMSessionApi
    {
        public static void GetByID(string id, NIMIMMessage lastMessage)
        {
            NimLink.Run(() => NimLink.Post("session/read", new { type = (int)Session.NIMSessionType.kNIMSessionTypeP2P, id = id }));
        }
    }
}
