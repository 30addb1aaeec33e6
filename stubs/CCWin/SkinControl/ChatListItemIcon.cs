// Stand-in for CCWin: the size of the head images in a chat list.
namespace CCWin.SkinControl
{
    public enum ChatListItemIcon
    {
        Small,
        Large
    }
}
