// Stand-in for CCWin: the renderer behind SkinToolStrip and SkinContextMenuStrip, drawing their items in
// the skin colours (background, hovered and pressed items, borders, separators, text and arrows).
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    internal class SkinToolStripRenderer : ToolStripProfessionalRenderer
    {
        public Color Back = Color.White;
        public Color ItemHover = Color.FromArgb(60, 148, 212);
        public Color ItemPressed = Color.FromArgb(60, 148, 212);
        public Color ItemBorder = Color.FromArgb(60, 148, 212);
        public bool ItemBorderShow = true;
        public Color ItemSplitter = Color.FromArgb(197, 197, 197);
        public Color DropDownImageSeparator = Color.FromArgb(197, 197, 197);
        public Color Fore = Color.Black;
        public Color HoverFore = Color.White;
        public Color Arrow = Color.Black;

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (var brush = new SolidBrush(Back))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItem(e);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            RenderItem(e);
        }

        private void RenderItem(ToolStripItemRenderEventArgs e)
        {
            if (!e.Item.Selected && !e.Item.Pressed)
            {
                return;
            }
            var bounds = new Rectangle(Point.Empty, e.Item.Size);
            using (var brush = new SolidBrush(e.Item.Pressed ? ItemPressed : ItemHover))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            if (ItemBorderShow)
            {
                using (var pen = new Pen(ItemBorder))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.Selected || e.Item.Pressed ? HoverFore : Fore;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = Arrow;
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            using (var pen = new Pen(ItemSplitter))
            {
                int y = e.Item.Height / 2;
                e.Graphics.DrawLine(pen, 0, y, e.Item.Width, y);
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (var pen = new Pen(DropDownImageSeparator))
            {
                e.Graphics.DrawLine(pen, e.AffectedBounds.Right, e.AffectedBounds.Top, e.AffectedBounds.Right, e.AffectedBounds.Bottom);
            }
        }
    }
}
