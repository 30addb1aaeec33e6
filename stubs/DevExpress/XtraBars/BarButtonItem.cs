// Stand-in for DevExpress: DevExpress.XtraBars.BarButtonItem.
namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public BarItemPaintStyle PaintStyle { get; set; }
    }
}
