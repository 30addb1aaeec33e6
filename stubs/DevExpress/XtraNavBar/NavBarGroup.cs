// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarGroup, a group of item links under a caption; collapsed, it hides them.
using System.Collections.Generic;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroup
    {
        string caption;
        bool expanded;

        internal NavBarControl NavBar { get; set; }

        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }

        public string Caption { get => caption; set { caption = value; NavBar?.Rebuild(); } }
        public bool Expanded { get => expanded; set { expanded = value; NavBar?.Rebuild(); } }
        public NavLinkCollection ItemLinks { get; }
    }
}
