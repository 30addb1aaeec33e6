// Stand-in for DevExpress: DevExpress.XtraLayout.HiddenItemsCollection, the items a layout control does not show.
using System.Collections.ObjectModel;

namespace DevExpress.XtraLayout
{
    public class HiddenItemsCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControl owner;

        internal HiddenItemsCollection(LayoutControl owner) { this.owner = owner; }

        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.UpdateControls();
        }
    }
}
