// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit, the settings of a lookup editor and its drop-down columns.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }
}
