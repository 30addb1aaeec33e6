// Stand-in for DevExpress: DevExpress.XtraBars.Ribbon.GalleryControl, a control that draws the images of its gallery's items in
// rows of ItemSize cells, with the gallery's context buttons on each; a click on a context button raises ContextButtonClick,
// a click elsewhere on an item raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControl : Control, ISupportInitialize
    {
        const int Gap = 4, ButtonSize = 16;

        public GalleryControl()
        {
            Gallery = new GalleryControlGallery(this);
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public GalleryControlGallery Gallery { get; }
        public object StyleController { get; set; }
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }

        /// <summary>The items with their cells, in drawing order.</summary>
        IEnumerable<(GalleryItem item, Rectangle cell)> Layout()
        {
            var size = Gallery.ItemSize;
            int x = Gap, y = Gap;
            // Items of all groups flow on in one run of rows in this stub, with no group caption
            // drawn even when ShowGroupCaption is set and no scroll bar. DevExpress heads each
            // group with its caption and scrolls the gallery.
            foreach (var group in Gallery.Groups)
                foreach (var item in group.Items)
                {
                    if (x + size.Width > ClientSize.Width && x > Gap) { x = Gap; y += size.Height + Gap; }
                    yield return (item, new Rectangle(x, y, size.Width, size.Height));
                    x += size.Width + Gap;
                }
        }

        Rectangle ButtonBounds(Rectangle cell, ContextButton button, int index)
        {
            bool far = button.Alignment == ContextItemAlignment.TopFar || button.Alignment == ContextItemAlignment.BottomFar;
            bool top = button.Alignment == ContextItemAlignment.TopNear || button.Alignment == ContextItemAlignment.TopFar;
            int x = far ? cell.Right - ButtonSize * (index + 1) : cell.Left + ButtonSize * index;
            return new Rectangle(x, top ? cell.Top : cell.Bottom - ButtonSize, ButtonSize, ButtonSize);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var (item, cell) in Layout())
            {
                if (item.Image != null)
                {
                    float scale = Math.Min((float)cell.Width / item.Image.Width, (float)cell.Height / item.Image.Height);
                    var w = (int)(item.Image.Width * scale); var h = (int)(item.Image.Height * scale);
                    e.Graphics.DrawImage(item.Image, cell.Left + (cell.Width - w) / 2, cell.Top + (cell.Height - h) / 2, w, h);
                }
                ControlPaint.DrawBorder(e.Graphics, cell, item.Checked ? SystemColors.Highlight : SystemColors.ControlLight, ButtonBorderStyle.Solid);
                for (int i = 0; i < Gallery.ContextButtons.Count; i++)
                {
                    var b = Gallery.ContextButtons[i];
                    var r = ButtonBounds(cell, b, i);
                    if (b.Glyph != null) e.Graphics.DrawImage(b.Glyph, r);
                    else TextRenderer.DrawText(e.Graphics, "×", Font, r, Color.Red);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var (item, cell) in Layout())
            {
                if (!cell.Contains(e.Location)) continue;
                for (int i = 0; i < Gallery.ContextButtons.Count; i++)
                    if (ButtonBounds(cell, Gallery.ContextButtons[i], i).Contains(e.Location))
                    {
                        Gallery.RaiseContextButtonClick(Gallery.ContextButtons[i], item);
                        return;
                    }
                Gallery.RaiseItemClick(item);
                return;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() => Invalidate();
    }
}
