// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.BorderStyles.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}
