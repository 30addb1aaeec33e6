// Stand-in for CCWin: GifBox, the picture box that a chat rich text box shows an image in.
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class GifBox : PictureBox
    {
        public GifBox()
        {
            SizeMode = PictureBoxSizeMode.AutoSize;
        }
    }
}
