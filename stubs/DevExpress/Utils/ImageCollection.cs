// Stand-in for DevExpress: DevExpress.Utils.ImageCollection, a component holding images (the callers only declare one).
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class ImageCollection : Component
    {
    }
}
