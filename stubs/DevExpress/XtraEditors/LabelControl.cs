// Stand-in for DevExpress: DevExpress.XtraEditors.LabelControl, a WinForms Label sized to its text, coloured by its appearance.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = AppearanceApply.Bind(this);
        }

        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }
    }
}
