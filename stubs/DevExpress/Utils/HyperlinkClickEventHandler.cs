// Stand-in for DevExpress: DevExpress.Utils.HyperlinkClickEventHandler, the handler of HyperlinkClickEventArgs.

namespace DevExpress.Utils
{
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}
