// Stand-in for DevExpress: DevExpress.XtraBars.Alerter.AlertFormLocation.

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
}
