// Stand-in for DevExpress: DevExpress.XtraLayout.EmptySpaceItem, free space in a layout.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }
}
