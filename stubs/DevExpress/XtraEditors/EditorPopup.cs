// Stand-in for DevExpress: shared code of the stand-in (no DevExpress type), the drop-down of popup editors: a borderless
// topmost WinForms form under the editor that hosts the list, calendar or check list, and closes when it loses activation.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    internal class EditorPopup : Form
    {
        public EditorPopup(Control content, Size size)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            // A calendar takes its own size.
            if (content is MonthCalendar calendar) size = new System.Drawing.Size(System.Math.Max(size.Width, calendar.Width), System.Math.Max(size.Height, calendar.Height));
            ClientSize = size;
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Deactivate += (s, e) => Close();
        }

        /// <summary>Shows the drop-down under the owner control.</summary>
        public void Show(Control owner, Point location)
        {
            Location = owner.PointToScreen(location);
            Show(owner.FindForm());
        }
    }
}
