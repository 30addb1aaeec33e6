// Stand-in for CCWin: the platform a chat list contact is signed in on.
namespace CCWin.SkinControl
{
    public enum PlatformType
    {
        PC,
        Phone
    }
}
