// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler, the handler of GalleryItemClickEventArgs.

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}
