// Stand-in for DevExpress: DevExpress.XtraBars.BarEditItem, an editor of a bar.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
    }
}
