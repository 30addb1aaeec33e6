// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler, the handler of RowStyleEventArgs.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}
