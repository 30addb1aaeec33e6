// Stand-in for DevExpress: DevExpress.XtraBars.BarItemPaintStyle.

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
}
