// Stand-in for CCWin: where a skin form can be dragged from.
namespace CCWin
{
    public enum MobileStyle
    {
        None,
        TitleMobile,
        Mobile
    }
}
