// Stand-in for DevExpress: DevExpress.XtraGrid.Columns.OptionsColumnFilter.
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }
}
