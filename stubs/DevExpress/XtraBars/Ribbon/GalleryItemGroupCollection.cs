// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryItemGroupCollection, the groups of a gallery.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Removing groups does not redraw the control here, unlike DevExpress.
    /// </summary>
    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        readonly GalleryControlGallery gallery;

        internal GalleryItemGroupCollection(GalleryControlGallery gallery) { this.gallery = gallery; }

        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }

        protected override void InsertItem(int index, GalleryItemGroup item) { base.InsertItem(index, item); item.Gallery = gallery; gallery.Changed(); }
    }
}
