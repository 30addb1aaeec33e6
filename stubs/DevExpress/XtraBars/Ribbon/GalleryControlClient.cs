// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryControlClient, the client part of a gallery control; the gallery
// control draws its items itself, so this only keeps its owner.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }
}
