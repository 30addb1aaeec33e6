/*
 * A tab of the station main window that shows an image received through the IM (its address).
 */
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 接收的图片
    /// </summary>
    public class NIMImageReceive : FrmBase
    {
        public NIMImageReceive(string imageUrl)
        {
            PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(picture);
            if (!string.IsNullOrEmpty(imageUrl))
            {
                picture.LoadAsync(imageUrl);
            }
        }
    }
}
