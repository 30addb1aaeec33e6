// Stand-in for DevExpress: DevExpress.XtraEditors.ProgressBarControl, a WinForms ProgressBar.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : ProgressBar
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();
    }
}
