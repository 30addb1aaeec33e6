// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.
namespace DevExpress.XtraEditors.Controls
{
    public enum CameraMenuItemVisibility { Auto, Always, Never }
}
