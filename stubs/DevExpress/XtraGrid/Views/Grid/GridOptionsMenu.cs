// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.GridOptionsMenu.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }
}
