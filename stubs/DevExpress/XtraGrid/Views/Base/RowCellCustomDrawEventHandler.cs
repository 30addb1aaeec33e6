// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler, the handler of RowCellCustomDrawEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
