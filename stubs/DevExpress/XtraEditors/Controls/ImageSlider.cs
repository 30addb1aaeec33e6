// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.ImageSlider, a PictureBox that shows one of its images and slides to the next.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public class ImageSlider : PictureBox
    {
        int current;

        public List<Image> Images { get; } = new List<Image>();
        public bool AllowLooping { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public ImageLayoutMode LayoutMode
        {
            get => SizeMode == PictureBoxSizeMode.StretchImage ? ImageLayoutMode.Stretch : ImageLayoutMode.Default;
            set => SizeMode = value == ImageLayoutMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }

        public int CurrentImageIndex
        {
            get => current;
            set { current = value; Image = value >= 0 && value < Images.Count ? Images[value] : null; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Images added after CurrentImageIndex was set show as soon as the slider paints.
            if (Image == null && current >= 0 && current < Images.Count) Image = Images[current];
            base.OnPaint(pe);
        }

        public void SlideNext()
        {
            if (Images.Count == 0) return;
            if (current + 1 < Images.Count) CurrentImageIndex = current + 1;
            else if (AllowLooping) CurrentImageIndex = 0;
            else CurrentImageIndex = current;
        }
    }
}
