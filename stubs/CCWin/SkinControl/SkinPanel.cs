// Stand-in for CCWin: SkinPanel, a Panel that draws its normal, hover or pressed image behind its controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinPanel : Panel
    {
        private ControlState controlState;

        public SkinPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }
        public Rectangle BackRectangle { get; set; }
        public bool Palace { get; set; }
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }

        public ControlState ControlState
        {
            get { return controlState; }
            set { controlState = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = ControlState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ControlState = ControlState.Pressed;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ControlState = ControlState.Hover;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = controlState == ControlState.Pressed ? DownBack ?? MouseBack
                : controlState == ControlState.Hover ? MouseBack : null;
            image = image ?? NormlBack;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
        }
    }
}
