// Stand-in for DevExpress: DevExpress.XtraLayout.SizeConstraintsType.
namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
}
