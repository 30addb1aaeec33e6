// Stand-in for DevExpress: DevExpress.XtraBars.Alerter.AlertFormEventHandler, the handler of AlertFormEventArgs.

namespace DevExpress.XtraBars.Alerter
{
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);
}
