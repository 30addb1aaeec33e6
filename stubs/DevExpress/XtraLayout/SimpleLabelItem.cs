// Stand-in for DevExpress: DevExpress.XtraLayout.SimpleLabelItem, a text of a layout that the layout control draws at its place.
namespace DevExpress.XtraLayout
{
    public class SimpleLabelItem : BaseLayoutItem
    {
    }
}
