// Stand-in for DevExpress: DevExpress.XtraNavBar.NavLinkCollection, the item links of a group.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;

        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item);
            Add(link);
            // Only Add redraws here; DevExpress also redraws on removals.
            group.NavBar?.Rebuild();
            return link;
        }
    }
}
