// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryItemCollection, the items of a gallery group; a change redraws the gallery.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemCollection : Collection<GalleryItem>
    {
        readonly GalleryItemGroup group;

        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }

        protected override void InsertItem(int index, GalleryItem item) { base.InsertItem(index, item); item.Group = group; group.Changed(); }
        protected override void RemoveItem(int index) { this[index].Group = null; base.RemoveItem(index); group.Changed(); }
        protected override void ClearItems() { foreach (var i in this) i.Group = null; base.ClearItems(); group.Changed(); }
    }
}
