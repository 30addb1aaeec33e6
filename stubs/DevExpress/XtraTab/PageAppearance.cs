// Stand-in for DevExpress: DevExpress.XtraTab.PageAppearance, the colours of a tab page; PageClient colours its client area.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        internal PageAppearance(Control page = null)
        {
            if (page != null)
                PageClient.Changed += (s, e) => { if (PageClient.Options.UseBackColor && !PageClient.BackColor.IsEmpty) page.BackColor = PageClient.BackColor; };
        }

        public AppearanceObject PageClient { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
    }
}
