// Stand-in for CCWin: SkinPictureBox, a PictureBox.
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinPictureBox : PictureBox
    {
    }
}
