// Stand-in for CCWin: FrmCapture, the screenshot form that leaves its picture on the clipboard.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class FrmCapture : ScreenCapturer
    {
        protected override void OnCaptured(Image image)
        {
            Clipboard.SetImage(image);
        }
    }
}
