// Stand-in for CCWin: ScreenCapturer, the screenshot tool of the chat window. A full-screen Form showing a
// copy of the screen; the user drags out a rectangle, which becomes Image (DialogResult OK); Esc or a
// right click cancels.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class ScreenCapturer : Form
    {
        private Bitmap screen;
        private Point start;
        private Rectangle selection;
        private bool selecting;

        public ScreenCapturer()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = SystemInformation.VirtualScreen;
            TopMost = true;
            ShowInTaskbar = false;
            Cursor = Cursors.Cross;
            DoubleBuffered = true;
            KeyPreview = true;
        }

        /// <summary>The part of the screen that was selected.</summary>
        public Image Image { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            screen = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            try
            {
                using (Graphics g = Graphics.FromImage(screen))
                {
                    g.CopyFromScreen(Left, Top, 0, 0, screen.Size);
                }
            }
            catch (Exception)
            {
                // No screen to copy from: the selection is taken from a blank picture.
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (screen == null)
            {
                return;
            }
            e.Graphics.DrawImage(screen, 0, 0);
            using (var shade = new SolidBrush(Color.FromArgb(96, Color.Black)))
            {
                e.Graphics.FillRectangle(shade, ClientRectangle);
            }
            if (selection.Width > 0 && selection.Height > 0)
            {
                e.Graphics.DrawImage(screen, selection, selection, GraphicsUnit.Pixel);
                e.Graphics.DrawRectangle(Pens.DeepSkyBlue, selection);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            selecting = true;
            start = e.Location;
            selection = Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!selecting)
            {
                return;
            }
            selection = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
            selection.Intersect(ClientRectangle);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!selecting)
            {
                return;
            }
            selecting = false;
            if (selection.Width < 2 || selection.Height < 2 || screen == null)
            {
                return;
            }
            Image = screen.Clone(selection, screen.PixelFormat);
            OnCaptured(Image);
            DialogResult = DialogResult.OK;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Called with the captured picture before the dialog closes.</summary>
        protected virtual void OnCaptured(Image image)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && screen != null)
            {
                screen.Dispose();
                screen = null;
            }
            base.Dispose(disposing);
        }
    }
}
