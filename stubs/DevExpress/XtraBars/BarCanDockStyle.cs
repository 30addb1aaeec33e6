// Stand-in for DevExpress: DevExpress.XtraBars.BarCanDockStyle.

namespace DevExpress.XtraBars
{
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
}
