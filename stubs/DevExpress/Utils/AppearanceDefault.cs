// Stand-in for DevExpress: DevExpress.Utils.AppearanceDefault, a set of colours to apply to an appearance.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceDefault
    {
        public AppearanceDefault(Color foreColor, Color backColor, Color borderColor)
        {
            ForeColor = foreColor;
            BackColor = backColor;
            BorderColor = borderColor;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
    }
}
