// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler, the handler of RowCellStyleEventArgs.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
}
