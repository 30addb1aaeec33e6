// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarItemLink, an item shown in a group.
namespace DevExpress.XtraNavBar
{
    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item) { Item = item; }

        public NavBarItem Item { get; }
    }
}
