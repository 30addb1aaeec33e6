// Stand-in for DevExpress: DevExpress.XtraNavBar.NavItemCollection, the items of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public class NavItemCollection : Collection<NavBarItem>
    {
        readonly NavBarControl navBar;

        internal NavItemCollection(NavBarControl navBar) { this.navBar = navBar; }

        public NavBarItem Add()
        {
            var item = new NavBarItem();
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, NavBarItem item) { base.InsertItem(index, item); item.NavBar = navBar; }
    }
}
