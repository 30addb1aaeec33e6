// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.EditorButton, a button inside a button editor.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        /// <summary>
        /// This stub keeps only the kind, caption, width, enabled, visible, left-side and image
        /// arguments and drops the image location, shortcut, appearance, tool tip, tag and super
        /// tip, which DevExpress stores on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency) : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }

        /// <summary>The image its WinForms button shows: its own, or an arrow for drop-down kinds.</summary>
        internal Image DisplayImage
        {
            get
            {
                if (Image != null || Kind != ButtonPredefines.Combo && Kind != ButtonPredefines.DropDown && Kind != ButtonPredefines.Down) return Image;
                var arrow = new Bitmap(7, 4);
                using (var g = Graphics.FromImage(arrow)) g.FillPolygon(Brushes.Black, new[] { new Point(0, 0), new Point(7, 0), new Point(3, 4) });
                return arrow;
            }
        }

        /// <summary>The text its WinForms button shows.</summary>
        internal string DisplayCaption
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                                        case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "×";
                    default: return "";
                }
            }
        }
    }
}
