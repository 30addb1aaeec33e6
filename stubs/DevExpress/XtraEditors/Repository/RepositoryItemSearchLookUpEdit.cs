// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit, a lookup whose drop-down is a grid view.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        public GridView View { get; } = new GridView();
        public bool ShowClearButton { get; set; } = true;
    }
}
