// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler, the handler of CellValueChangedEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
