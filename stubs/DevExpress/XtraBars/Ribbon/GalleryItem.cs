// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryItem, an image of a gallery; a checked item is drawn framed.
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        Image image;
        bool isChecked;

        internal GalleryItemGroup Group { get; set; }

        public object Tag { get; set; }
        public Image Image { get => image; set { image = value; Group?.Changed(); } }
        public bool Checked { get => isChecked; set { isChecked = value; Group?.Changed(); } }
    }
}
