// Stand-in for DevExpress: DevExpress.XtraBars.Alerter.AlertFormShowingEffect.

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }
}
