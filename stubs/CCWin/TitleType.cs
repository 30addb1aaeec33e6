// Stand-in for CCWin: how a skin form draws the effect behind its caption text.
namespace CCWin
{
    public enum TitleType
    {
        None,
        EffectTitle,
        GlowTitle
    }
}
