// Stand-in for DevExpress: DevExpress.Utils.Drawing.Helpers.StockIconHelper. The Windows 8 stock icons are not to be had here,
// so the associated system icon stays as it is.
using System.Drawing;

namespace DevExpress.Utils.Drawing.Helpers
{
    public static class StockIconHelper
    {
        public static Icon GetWindows8AssociatedIcon(Icon icon)
        {
            return icon;
        }
    }
}
