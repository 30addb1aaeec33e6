// Stand-in for CCWin: SkinContextMenuStrip, a ContextMenuStrip drawn in its skin colours; the shape settings are kept.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinContextMenuStrip : ContextMenuStrip
    {
        private readonly SkinToolStripRenderer skin = new SkinToolStripRenderer();

        public SkinContextMenuStrip()
        {
            Renderer = skin;
        }

        public Color Arrow
        {
            get { return skin.Arrow; }
            set { skin.Arrow = value; Invalidate(); }
        }

        public Color Back
        {
            get { return skin.Back; }
            set { skin.Back = value; Invalidate(); }
        }

        public Color DropDownImageSeparator
        {
            get { return skin.DropDownImageSeparator; }
            set { skin.DropDownImageSeparator = value; Invalidate(); }
        }

        public Color Fore
        {
            get { return skin.Fore; }
            set { skin.Fore = value; Invalidate(); }
        }

        public Color HoverFore
        {
            get { return skin.HoverFore; }
            set { skin.HoverFore = value; Invalidate(); }
        }

        public Color ItemBorder
        {
            get { return skin.ItemBorder; }
            set { skin.ItemBorder = value; Invalidate(); }
        }

        public Color ItemHover
        {
            get { return skin.ItemHover; }
            set { skin.ItemHover = value; Invalidate(); }
        }

        public Color ItemPressed
        {
            get { return skin.ItemPressed; }
            set { skin.ItemPressed = value; Invalidate(); }
        }

        public Color ItemSplitter
        {
            get { return skin.ItemSplitter; }
            set { skin.ItemSplitter = value; Invalidate(); }
        }

        public bool ItemBorderShow
        {
            get { return skin.ItemBorderShow; }
            set { skin.ItemBorderShow = value; Invalidate(); }
        }

        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }
}
