// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs, the gallery item clicked.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item, GalleryControlGallery gallery) { Item = item; Gallery = gallery; }

        public GalleryItem Item { get; }
        public GalleryControlGallery Gallery { get; }
    }
}
