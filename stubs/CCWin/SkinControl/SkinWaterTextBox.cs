// Stand-in for CCWin: SkinWaterTextBox, a TextBox that keeps its watermark text and colour.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinWaterTextBox : TextBox
    {
        public string WaterText { get; set; } = "";
        public Color WaterColor { get; set; } = Color.DarkGray;
    }
}
