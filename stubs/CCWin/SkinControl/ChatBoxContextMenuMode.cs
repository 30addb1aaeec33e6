// Stand-in for CCWin: which built-in context menu a chat rich text box offers.
namespace CCWin.SkinControl
{
    public enum ChatBoxContextMenuMode
    {
        None,
        ForInput,
        ForOutput
    }
}
