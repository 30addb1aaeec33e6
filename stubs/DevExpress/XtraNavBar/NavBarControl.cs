// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarControl, a WinForms FlowLayoutPanel showing each group's caption (a click
// expands or collapses it) and, when expanded, its items as WinForms LinkLabels; a click on one raises LinkClicked.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : FlowLayoutPanel, ISupportInitialize
    {
        public NavBarControl()
        {
            Groups = new NavGroupCollection(this);
            Items = new NavItemCollection(this);
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavGroupCollection Groups { get; }
        public NavItemCollection Items { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public event NavBarLinkEventHandler LinkClicked;

        internal void Rebuild()
        {
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            foreach (var group in Groups)
            {
                // Each header takes its width once, at rebuild, so headers do not follow a later
                // resize, unlike DevExpress group captions, which span the bar.
                var header = new Label { Text = group.Caption, Font = new Font(Font, FontStyle.Bold), AutoSize = false, Width = ClientSize.Width - 6,
                    Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Control, Cursor = Cursors.Hand };
                header.Click += (s, e) => group.Expanded = !group.Expanded;
                Controls.Add(header);
                if (!group.Expanded) continue;
                foreach (var link in group.ItemLinks)
                {
                    var label = new LinkLabel { Text = link.Item.Caption, AutoSize = true, Margin = new Padding(16, 4, 3, 4) };
                    label.LinkClicked += (s, e) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
                    Controls.Add(label);
                }
            }
            ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
