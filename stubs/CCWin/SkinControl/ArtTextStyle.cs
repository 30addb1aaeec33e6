// Stand-in for CCWin: the art effect of a skin label's text.
namespace CCWin.SkinControl
{
    public enum ArtTextStyle
    {
        None,
        Border,
        Relievo,
        Forme,
        Anamorphosis
    }
}
