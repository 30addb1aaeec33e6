// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarLinkEventHandler, the handler of NavBarLinkEventArgs.

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}
