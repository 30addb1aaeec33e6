// Stand-in for DevExpress: DevExpress.XtraLayout.LayoutControl, a WinForms Panel holding the controls at the places the
// designer gave them. It draws what the layout items add: the captions left of their controls, the texts of label items,
// and the frames and captions of groups with borders. Groups are placed by the controls in them.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Controls stay where the designer put them: this stub only paints captions, label texts and
    /// group frames, and never sizes or moves controls from the items' sizes, constraints or
    /// padding, unlike DevExpress, which arranges them itself.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;

        public LayoutControl()
        {
            HiddenItems = new HiddenItemsCollection(this);
            DoubleBuffered = true;
            AutoScroll = true;
        }

        public HiddenItemsCollection HiddenItems { get; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        /// <summary>
        /// Stored only, since this stub has no customization form, unlike DevExpress, where users
        /// can rearrange items at run time.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.RootOwner = null;
                root = value;
                if (value == null) return;
                value.RootOwner = this;
                value.UpdateControls();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            Draw(e.Graphics, root, Point.Empty);
        }

        /// <summary>Draws the group's items; origin is where the group's item Locations start.</summary>
        void Draw(Graphics g, LayoutControlGroup group, Point origin)
        {
            if (!group.IsShown) return;
            origin = OriginOf(group, origin);
            foreach (var item in group.Items)
            {
                if (!item.IsShown) continue;
                var color = item.AppearanceItemCaption.Options.UseForeColor ? item.AppearanceItemCaption.ForeColor : ForeColor;
                var font = item.AppearanceItemCaption.Options.UseFont && item.AppearanceItemCaption.Font != null ? item.AppearanceItemCaption.Font : Font;
                switch (item)
                {
                    case LayoutControlItem ci when ci.Control != null && ci.Control.Visible && ci.CaptionWidth > 0:
                        var c = ci.Control.Bounds;
                        TextRenderer.DrawText(g, ci.Text, font, new Rectangle(c.Left - ci.CaptionWidth, c.Top, ci.TextSize.Width, c.Height), color,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                        break;
                    case SimpleLabelItem label when label.TextVisible:
                        TextRenderer.DrawText(g, label.Text, font, new Rectangle(origin + (Size)label.Location, label.Size), color,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
                        break;
                    case LayoutControlGroup inner:
                        if (inner.GroupBordersVisible && inner.TextVisible && !string.IsNullOrEmpty(inner.Text))
                        {
                            var frame = new Rectangle(origin + (Size)inner.Location, inner.Size);
                            var captionFont = inner.AppearanceGroup.Options.UseFont && inner.AppearanceGroup.Font != null ? inner.AppearanceGroup.Font : Font;
                            var captionColor = inner.AppearanceGroup.Options.UseForeColor ? inner.AppearanceGroup.ForeColor : ForeColor;
                            ControlPaint.DrawBorder(g, frame, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                            TextRenderer.DrawText(g, inner.Text, captionFont, new Rectangle(frame.X + 6, frame.Y + 2, frame.Width - 12, 18), captionColor,
                                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        }
                        Draw(g, inner, origin + (Size)inner.Location);
                        break;
                }
            }
        }

        /// <summary>Where the group's items start, told by one of its items that holds a control.</summary>
        static Point OriginOf(LayoutControlGroup group, Point placed)
        {
            foreach (var item in group.Items)
                if (item is LayoutControlItem ci && ci.Control != null)
                    return new Point(ci.Control.Left - ci.CaptionWidth - ci.Padding.Left - ci.Location.X, ci.Control.Top - ci.Padding.Top - ci.Location.Y);
            return placed;
        }

        public void BeginInit() { }

        public void EndInit() => Invalidate();
    }
}
