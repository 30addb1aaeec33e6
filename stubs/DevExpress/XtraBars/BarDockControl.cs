// Stand-in for DevExpress: DevExpress.XtraBars.BarDockControl, the place a bar manager docks bars in; an empty control.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
    }
}
