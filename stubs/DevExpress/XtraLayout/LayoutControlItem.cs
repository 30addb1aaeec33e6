// Stand-in for DevExpress: DevExpress.XtraLayout.LayoutControlItem, a control of a layout with its caption; the layout
// control draws the caption left of the control.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        bool contentVisible = true, hiddenByLayout, disabledByLayout;

        public Control Control
        {
            get => control;
            set { control = value; UpdateControls(); }
        }

        public bool ContentVisible
        {
            get => contentVisible;
            set { contentVisible = value; UpdateControls(); }
        }

        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        internal override void UpdateControls()
        {
            if (control != null)
            {
                // Only what the layout hid or disabled is shown or enabled again.
                if (!IsShown || !contentVisible) { control.Visible = false; hiddenByLayout = true; }
                else if (hiddenByLayout) { control.Visible = true; hiddenByLayout = false; }
                if (!IsEnabled) { control.Enabled = false; disabledByLayout = true; }
                else if (disabledByLayout) { control.Enabled = true; disabledByLayout = false; }
            }
            base.UpdateControls();
        }

        /// <summary>Width of the caption area left of the control.</summary>
        internal int CaptionWidth => TextVisible && !string.IsNullOrEmpty(Text) ? TextSize.Width + TextToControlDistance : 0;
    }
}
