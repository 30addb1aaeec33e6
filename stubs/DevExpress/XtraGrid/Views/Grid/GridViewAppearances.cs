// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.GridViewAppearances, the colours of the parts of a grid view.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
    }
}
