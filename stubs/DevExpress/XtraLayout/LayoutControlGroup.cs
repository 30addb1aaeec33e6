// Stand-in for DevExpress: DevExpress.XtraLayout.LayoutControlGroup, a group of layout items; with borders its caption and
// frame are drawn by the layout control. Hiding or disabling it does the same to all its items.
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        /// <summary>The layout control whose Root this group is.</summary>
        internal LayoutControl RootOwner { get; set; }

        internal override void UpdateControls()
        {
            foreach (var item in Items) item.UpdateControls();
            base.UpdateControls();
        }
    }
}
