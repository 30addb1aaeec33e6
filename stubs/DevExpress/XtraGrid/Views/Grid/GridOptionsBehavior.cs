// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior: cells can be edited only when Editable and not ReadOnly.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
}
