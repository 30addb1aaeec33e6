// Stand-in for DevExpress: DevExpress.XtraBars.Alerter.AlertControl, shows an alert as a small borderless topmost form at a corner
// of the screen (or where a BeforeFormShow handler puts it) that closes itself after AutoFormDelay milliseconds. With
// AllowHtmlText the markup tags are left out of the text.
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>
    /// FormShowingEffect is only stored here and the alert appears at once, where DevExpress
    /// animates it with the chosen effect.
    /// </summary>
    public class AlertControl : Component
    {
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public int AutoFormDelay { get; set; } = 7000;
        public bool AllowHtmlText { get; set; }

        public event AlertFormEventHandler BeforeFormShow;

        public void Show(Form owner, AlertInfo info)
        {
            string plain(string s) => AllowHtmlText ? Regex.Replace(Regex.Replace(s ?? "", "<br>", "\n"), "<[^>]*>", "").Trim() : s;
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual,
                Size = new Size(300, 90), BackColor = SystemColors.Info,
            };
            if (info.Image != null) form.Controls.Add(new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage });
            form.Controls.Add(new Label { Text = plain(info.Text), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
            form.Controls.Add(new Label { Text = plain(info.Caption), Dock = DockStyle.Top, Font = new Font(form.Font, FontStyle.Bold) });
            form.Controls[form.Controls.Count - 2].BringToFront();
            // Every alert starts at the same corner here, so alerts shown together cover one
            // another, where DevExpress stacks them.
            var area = Screen.PrimaryScreen.WorkingArea;
            var e = new AlertFormEventArgs
            {
                Location = new Point(FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? area.Left : area.Right - form.Width,
                    FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? area.Top : area.Bottom - form.Height),
            };
            BeforeFormShow?.Invoke(this, e);
            form.Location = e.Location;
            var timer = new Timer { Interval = System.Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, a) => { timer.Dispose(); form.Close(); };
            form.Click += (s, a) => form.Close();
            form.Show(owner);
            timer.Start();
        }
    }
}
