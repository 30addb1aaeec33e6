// Stand-in for DevExpress: DevExpress.XtraEditors.HyperLinkEdit, a read-only text shown as a blue underlined link with a hand cursor.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            Properties.ReadOnly = true;
            BorderStyle = BorderStyle.None;
            ForeColor = Color.Blue;
            Cursor = Cursors.Hand;
            Font = new Font(Font, FontStyle.Underline);
        }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
    }
}
