// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryItemGroup, a group of gallery items.
namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }

        internal GalleryControlGallery Gallery { get; set; }

        public string Caption { get; set; }
        public GalleryItemCollection Items { get; }

        internal void Changed() => Gallery?.Changed();
    }
}
