// Stand-in for DevExpress: DevExpress.XtraLayout.TextAlignModeItem.
namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
}
