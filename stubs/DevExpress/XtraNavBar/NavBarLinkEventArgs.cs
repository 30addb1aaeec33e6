// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarLinkEventArgs, the item link clicked.
using System;

namespace DevExpress.XtraNavBar
{
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }

        public NavBarItemLink Link { get; }
    }
}
