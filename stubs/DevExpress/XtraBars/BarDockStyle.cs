// Stand-in for DevExpress: DevExpress.XtraBars.BarDockStyle.

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
}
