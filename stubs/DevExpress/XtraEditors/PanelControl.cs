// Stand-in for DevExpress: DevExpress.XtraEditors.PanelControl, a WinForms Panel coloured by its appearance, with a single
// line border unless BorderStyle is NoBorder.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            Appearance = AppearanceApply.Bind(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                // This stub draws every style except NoBorder as one single line, while DevExpress
                // draws Simple, Flat, Style3D and the other styles each in its own way.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
