// Stand-in for CCWin: SkinCaptionPanel, a Panel with a caption bar that shows its Text.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinCaptionPanel : Panel
    {
        private Font captionFont = SystemFonts.CaptionFont;

        public SkinCaptionPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; Padding = new Padding(0, CaptionHeight, 0, 0); Invalidate(); }
        }

        private int CaptionHeight
        {
            get { return (captionFont ?? Font).Height + 8; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, captionFont ?? Font, caption, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
