// Stand-in for DevExpress: DevExpress.XtraTab.TabPageChangedEventHandler, the handler of TabPageChangedEventArgs.

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
