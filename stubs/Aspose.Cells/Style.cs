// Stand-in for Aspose.Cells: Aspose.Cells.Style, a cell style: alignment, fill and bold font.
using System.Drawing;

namespace Aspose.Cells
{
    public class Style
    {
        public Style()
        {
            Font = new Font();
        }

        public TextAlignmentType HorizontalAlignment { get; set; }

        public Color ForegroundColor { get; set; }

        public BackgroundType Pattern { get; set; }

        public Font Font { get; private set; }
    }
}
