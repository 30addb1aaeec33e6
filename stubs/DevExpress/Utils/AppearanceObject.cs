// Stand-in for DevExpress: DevExpress.Utils.AppearanceObject, colours and font that a control or cell is drawn with.
// Setting a value raises Changed, so that the owner can apply it to its WinForms control.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        Color backColor, backColor2, foreColor, borderColor;
        Font font;

        internal event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; OnChanged(); } }

        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
