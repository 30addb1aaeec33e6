// Stand-in for CCWin: whether a skin button draws its state images or plain colours.
namespace CCWin.SkinControl
{
    public enum DrawStyle
    {
        None,
        Img,
        Draw
    }
}
