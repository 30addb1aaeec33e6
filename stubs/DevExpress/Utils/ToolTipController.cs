// Stand-in for DevExpress: DevExpress.Utils.ToolTipController, shows a hint at the mouse as a small borderless form.
// With AllowHtmlText, "<br>" breaks the line and "<href=url>text</href>" becomes a link that raises HyperlinkClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// ShowShadow is only stored here and no shadow is drawn, unlike DevExpress, which draws a
    /// shadow under the hint.
    /// </summary>
    public class ToolTipController : Component
    {
        Form hint;
        readonly Timer timer = new Timer();

        public ToolTipController(IContainer container)
        {
            container.Add(this);
            timer.Tick += (s, e) => HideHint();
        }

        public bool AllowHtmlText { get; set; }
        public bool ShowShadow { get; set; }
        public int AutoPopDelay { get; set; } = 5000;

        public event HyperlinkClickEventHandler HyperlinkClick;

        public void ShowHint(string toolTip)
        {
            HideHint();
            if (string.IsNullOrEmpty(toolTip)) return;
            var label = new LinkLabel { AutoSize = true, Padding = new Padding(4), LinkArea = new LinkArea(0, 0) };
            string text = toolTip;
            // Only <br> and <href> are handled in this stub, so tags such as <b> or <color> show
            // as plain text, where DevExpress formats them.
            if (AllowHtmlText)
            {
                text = Regex.Replace(toolTip, "<br>", "\n", RegexOptions.IgnoreCase);
                foreach (Match m in Regex.Matches(text, "<href=([^>]*)>(.*?)</href>"))
                {
                    int start = text.IndexOf(m.Value);
                    text = text.Substring(0, start) + m.Groups[2].Value + text.Substring(start + m.Length);
                    label.Links.Add(start, m.Groups[2].Value.Length, m.Groups[1].Value);
                }
            }
            label.Text = text;
            label.LinkClicked += (s, e) => HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = (string)e.Link.LinkData });
            hint = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink, StartPosition = FormStartPosition.Manual, BackColor = SystemColors.Info,
                Location = Cursor.Position + new Size(12, 12) };
            hint.Controls.Add(label);
            hint.Show();
            timer.Interval = Math.Max(1, AutoPopDelay);
            timer.Start();
        }

        public void HideHint()
        {
            timer.Stop();
            hint?.Close();
            hint = null;
        }
    }
}
