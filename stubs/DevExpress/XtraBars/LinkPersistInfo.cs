// Stand-in for DevExpress: DevExpress.XtraBars.LinkPersistInfo, an item linked to a bar.
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { }
    }
}
