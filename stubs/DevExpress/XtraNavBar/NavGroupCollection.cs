// Stand-in for DevExpress: DevExpress.XtraNavBar.NavGroupCollection, the groups of a navigation bar.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public class NavGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl navBar;

        internal NavGroupCollection(NavBarControl navBar) { this.navBar = navBar; }

        public NavBarGroup Add()
        {
            var group = new NavBarGroup();
            Add(group);
            return group;
        }

        /// <summary>
        /// Removing one group does not rebuild here, unlike DevExpress, so its header stays.
        /// </summary>
        protected override void InsertItem(int index, NavBarGroup item) { base.InsertItem(index, item); item.NavBar = navBar; navBar.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); navBar.Rebuild(); }
    }
}
