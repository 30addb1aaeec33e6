// Stand-in for DevExpress: shared code of the stand-in (no DevExpress type) that applies the used values of an appearance
// to a WinForms control whenever they change.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    internal static class AppearanceApply
    {
        public static AppearanceObject Bind(Control control)
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) =>
            {
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) control.BackColor = a.BackColor;
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) control.ForeColor = a.ForeColor;
                if (a.Options.UseFont && a.Font != null) control.Font = a.Font;
            };
            return a;
        }
    }
}
