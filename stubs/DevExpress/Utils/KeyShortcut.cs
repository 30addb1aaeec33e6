// Stand-in for DevExpress: DevExpress.Utils.KeyShortcut, the key of an editor button (the callers give Keys.None).
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }
}
