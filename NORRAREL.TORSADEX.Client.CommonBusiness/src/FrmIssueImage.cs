/*
 * Shows a scrollable, wrapping panel of pictures, one 380 by 280 box per URL in the given list.
 * Each image is scaled to fit with its proportions kept.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件（及轨迹快照）图片展示
    /// </summary>
    public class FrmIssueImage : FrmBase
    {
        private readonly FlowLayoutPanel panelImages = new FlowLayoutPanel();

        /// <summary>
        /// 图片地址
        /// </summary>
        public List<string> ImageUrls { get; private set; }

        public FrmIssueImage(List<string> imageUrls)
        {
            // A null list becomes an empty one, so ImageUrls is never null and the form opens with
            // no pictures instead of failing in the loop.
            ImageUrls = imageUrls ?? new List<string>();
            this.Text = "问题件图片展示";
            this.ClientSize = new Size(820, 620);
            this.StartPosition = FormStartPosition.CenterScreen;
            panelImages.Dock = DockStyle.Fill;
            panelImages.AutoScroll = true;
            foreach (string url in ImageUrls)
            {
                PictureBox picture = new PictureBox();
                picture.Size = new Size(380, 280);
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.BorderStyle = BorderStyle.FixedSingle;
                // With WaitOnLoad false, each image loads in the background from its location, so
                // the form can appear before the pictures arrive.
                picture.ImageLocation = url;
                picture.WaitOnLoad = false;
                panelImages.Controls.Add(picture);
            }
            this.Controls.Add(panelImages);
        }
    }
}
