// Stand-in for DevExpress: shared code of the stand-in (no DevExpress type), the WinForms ToolTip that shows the
// ToolTip text of editors and buttons.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    internal static class EditorToolTip
    {
        static readonly ToolTip tip = new ToolTip();

        public static void Set(Control control, string text) => tip.SetToolTip(control, text);
    }
}
