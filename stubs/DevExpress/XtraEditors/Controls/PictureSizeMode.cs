// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.PictureSizeMode.
namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
}
