// Stand-in for DevExpress: DevExpress.Utils.Drawing.ImageLayoutMode.
namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, Squeeze }
}
