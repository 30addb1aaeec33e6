// Stand-in for the NIM SDK: the kind of a session; P2P is kNIMSessionTypeP2P under its other name.
namespace NIM.Session
{
    public enum NIMSessionType
    {
        kNIMSessionTypeP2P = 0,
        kNIMSessionTypeTeam = 1,
        P2P = kNIMSessionTypeP2P
    }
}
