// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo, the row under a point of a grid.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public bool InRow => RowHandle >= 0;
    }
}
