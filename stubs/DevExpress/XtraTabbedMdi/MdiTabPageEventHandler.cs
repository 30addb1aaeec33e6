// Stand-in for DevExpress: DevExpress.XtraTabbedMdi.MdiTabPageEventHandler, the handler of MdiTabPageEventArgs.

namespace DevExpress.XtraTabbedMdi
{
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);
}
