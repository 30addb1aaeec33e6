// Stand-in for DevExpress: DevExpress.XtraEditors.XtraForm, a WinForms Form with skin settings that keep their value.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormBorderEffect FormBorderEffect { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
