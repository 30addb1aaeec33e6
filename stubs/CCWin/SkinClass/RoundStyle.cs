// Stand-in for CCWin: which corners of a skin control are rounded.
namespace CCWin.SkinClass
{
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
