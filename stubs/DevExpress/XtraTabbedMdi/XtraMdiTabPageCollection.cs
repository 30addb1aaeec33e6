// Stand-in for DevExpress: DevExpress.XtraTabbedMdi.XtraMdiTabPageCollection, the tabs of the MDI children in tab order; found by
// index or by child form. Removing a page removes only its tab.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPageCollection : Collection<XtraMdiTabPage>
    {
        readonly XtraTabbedMdiManager manager;

        internal XtraMdiTabPageCollection(XtraTabbedMdiManager manager) { this.manager = manager; }

        public XtraMdiTabPage this[Form mdiChild]
        {
            get
            {
                foreach (var page in this) if (page.MdiChild == mdiChild) return page;
                return null;
            }
        }

        protected override void InsertItem(int index, XtraMdiTabPage item) { base.InsertItem(index, item); manager.OnPagesChanged(); }
        protected override void RemoveItem(int index) { var page = this[index]; base.RemoveItem(index); manager.OnPageRemoved(page); }
    }
}
