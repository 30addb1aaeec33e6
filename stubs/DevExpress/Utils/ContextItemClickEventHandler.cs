// Stand-in for DevExpress: DevExpress.Utils.ContextItemClickEventHandler, the handler of ContextItemClickEventArgs.

namespace DevExpress.Utils
{
    public delegate void ContextItemClickEventHandler(object sender, ContextItemClickEventArgs e);
}
