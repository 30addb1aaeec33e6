// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.IndicatorObjectInfoArgs.

namespace DevExpress.XtraGrid.Views.Grid
{
    public class IndicatorObjectInfoArgs
    {
        /// <summary>
        /// This is fixed true because this stub raises the event only for row headers. In
        /// DevExpress, the indicator corner above the rows raises it with false.
        /// </summary>
        public bool IsRowIndicator => true;
        public string DisplayText { get; set; }
    }
}
