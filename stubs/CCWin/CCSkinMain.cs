// Stand-in for CCWin: CCSkinMain, the skin form. A Form that keeps the skin settings; when it has no
// system border it draws its own caption and close box, closes from that box and moves by its caption.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// Of the skin settings, this stub acts only on ShowBorder, BorderColor, CaptionHeight,
    /// CaptionFont, CloseBoxSize, CloseNormlBack, ShowDrawIcon and Mobile, and it draws a close box
    /// but no minimize or maximize box. The Max, Mini and Restore images, Radius, Shadow, CanResize
    /// and the other settings are stored without effect, while CCWin's form draws and sizes its
    /// skinned frame from them.
    /// </summary>
    public class CCSkinMain : Form
    {
        private Point dragStart;
        private bool dragging;

        public CCSkinMain()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool BackLayout { get; set; }
        public Image BackPalace { get; set; }
        public Color BorderColor { get; set; } = Color.FromArgb(100, 0, 0, 0);
        public bool CanResize { get; set; } = true;
        public Font CaptionFont { get; set; } = SystemFonts.CaptionFont;
        public int CaptionHeight { get; set; } = 24;
        public Size CloseBoxSize { get; set; } = new Size(32, 18);
        public Image CloseDownBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseNormlBack { get; set; }
        public bool DropBack { get; set; }
        public Color EffectBack { get; set; } = Color.White;
        public TitleType EffectCaption { get; set; }
        public int EffectWidth { get; set; }
        public Color InnerBorderColor { get; set; } = Color.Transparent;
        public Image MaxDownBack { get; set; }
        public Image MaxMouseBack { get; set; }
        public Image MaxNormlBack { get; set; }
        public Size MaxSize { get; set; } = new Size(32, 18);
        public BorderStyle MdiBorderStyle { get; set; }
        public Image MiniDownBack { get; set; }
        public Image MiniMouseBack { get; set; }
        public Image MiniNormlBack { get; set; }
        public Size MiniSize { get; set; } = new Size(32, 18);
        public MobileStyle Mobile { get; set; } = MobileStyle.Mobile;
        public bool MobileApi { get; set; }
        public int Radius { get; set; }
        public Image RestoreDownBack { get; set; }
        public Image RestoreMouseBack { get; set; }
        public Image RestoreNormlBack { get; set; }
        public bool Shadow { get; set; }
        public Image ShadowPalace { get; set; }
        public int ShadowWidth { get; set; }
        public bool ShowBorder { get; set; } = true;
        public bool ShowDrawIcon { get; set; } = true;
        public bool Special { get; set; }
        public bool TitleSuitColor { get; set; }

        private bool DrawsOwnFrame
        {
            get { return FormBorderStyle == FormBorderStyle.None; }
        }

        private Rectangle CloseBoxBounds
        {
            get { return new Rectangle(ClientSize.Width - CloseBoxSize.Width, 0, CloseBoxSize.Width, CloseBoxSize.Height); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DrawsOwnFrame)
            {
                return;
            }
            if (ShowDrawIcon && Icon != null)
            {
                e.Graphics.DrawIcon(Icon, new Rectangle(4, (CaptionHeight - 16) / 2, 16, 16));
            }
            int textLeft = ShowDrawIcon && Icon != null ? 24 : 6;
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont ?? Font, new Rectangle(textLeft, 0, ClientSize.Width - textLeft - CloseBoxSize.Width, CaptionHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (ControlBox)
            {
                if (CloseNormlBack != null)
                {
                    e.Graphics.DrawImage(CloseNormlBack, CloseBoxBounds);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, "×", Font, CloseBoxBounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
            if (ShowBorder)
            {
                using (var pen = new Pen(BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!DrawsOwnFrame || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (ControlBox && CloseBoxBounds.Contains(e.Location))
            {
                Close();
                return;
            }
            if (Mobile != MobileStyle.None && (Mobile == MobileStyle.Mobile || e.Y < CaptionHeight))
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
