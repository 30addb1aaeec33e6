// Stand-in for CCWin: SkinLabel, a Label that keeps its art-text settings; with a border style other than
// None it draws its text with a halo in BorderColor.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
        public ArtTextStyle ArtTextStyle { get; set; } = ArtTextStyle.Border;
        public Color BorderColor { get; set; } = Color.White;
        public int BorderSize { get; set; } = 1;
        public bool ForeColorSuit { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ArtTextStyle != ArtTextStyle.None && BorderSize > 0 && BorderColor.A > 0)
            {
                var flags = TextFormatFlags.WordBreak | (AutoEllipsis ? TextFormatFlags.EndEllipsis : 0);
                int halo = System.Math.Min(BorderSize, 2);
                foreach (var offset in new[] { new Point(-halo, 0), new Point(halo, 0), new Point(0, -halo), new Point(0, halo) })
                {
                    var bounds = ClientRectangle;
                    bounds.Offset(offset);
                    TextRenderer.DrawText(e.Graphics, Text, Font, bounds, BorderColor, flags);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
                return;
            }
            base.OnPaint(e);
        }
    }
}
