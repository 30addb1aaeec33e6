// Stand-in for CCWin: SkinButton, a Button that shows its normal, hover and pressed images (DrawType Img)
// or its base colour, and can be held in one state (StopState); the shape settings are kept.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Radius, RoundStyle, BackRectangle and ImageSize are stored but shape nothing here, because
    /// this stub only swaps BackgroundImage or BackColor, while CCWin's button paints itself with
    /// rounded corners from Radius and RoundStyle.
    /// </summary>
    public class SkinButton : Button
    {
        private ControlState controlState;
        private StopStates stopState;
        private Color baseColor = Color.FromArgb(51, 161, 224);
        private DrawStyle drawType = DrawStyle.Draw;
        private Image normlBack, mouseBack, downBack;

        public SkinButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public Rectangle BackRectangle { get; set; }
        public Size ImageSize { get; set; }
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }

        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; ShowState(); }
        }

        public DrawStyle DrawType
        {
            get { return drawType; }
            set { drawType = value; ShowState(); }
        }

        public Image NormlBack
        {
            get { return normlBack; }
            set { normlBack = value; ShowState(); }
        }

        public Image MouseBack
        {
            get { return mouseBack; }
            set { mouseBack = value; ShowState(); }
        }

        public Image DownBack
        {
            get { return downBack; }
            set { downBack = value; ShowState(); }
        }

        public ControlState ControlState
        {
            get { return controlState; }
            set { controlState = value; ShowState(); }
        }

        public StopStates StopState
        {
            get { return stopState; }
            set { stopState = value; ShowState(); }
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
            ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
        }

        private ControlState ShownState
        {
            get
            {
                switch (stopState)
                {
                    case StopStates.Hover:
                    case StopStates.StopMouse:
                        return ControlState.Hover;
                    case StopStates.Pressed:
                        return ControlState.Pressed;
                    case StopStates.StopLeave:
                        return ControlState.Normal;
                    default:
                        return controlState;
                }
            }
        }

        private void ShowState()
        {
            ControlState state = ShownState;
            if (drawType == DrawStyle.Img)
            {
                Image image = state == ControlState.Pressed ? downBack ?? mouseBack : state == ControlState.Hover ? mouseBack : null;
                BackgroundImage = image ?? normlBack;
            }
            else if (drawType == DrawStyle.Draw && BackColor != Color.Transparent)
            {
                BackColor = state == ControlState.Normal ? baseColor : ControlPaint.Light(baseColor);
            }
        }
    }
}
