// Stand-in for DevExpress: DevExpress.XtraLayout.Utils.LayoutVisibility.
namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}
