// Stand-in for DevExpress: DevExpress.Utils.ContextButton, a small button drawn on each item of a gallery.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ContextButton
    {
        public ContextItemAlignment Alignment { get; set; }
        public Image Glyph { get; set; }
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
