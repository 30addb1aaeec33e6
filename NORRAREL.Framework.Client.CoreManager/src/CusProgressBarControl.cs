/*
 * Wraps a single DevExpress progress bar created by InitializeComponent and exposes it through
 * ProgressBar, so callers can drive it directly.
 */
using DevExpress.XtraEditors;

namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class CusProgressBarControl : System.Windows.Forms.UserControl
    {
        public ProgressBarControl ProgressBar { get; set; }

        public CusProgressBarControl()
        {
            InitializeComponent();
            ProgressBar = progressBarControl1;
        }

        public void SetProcessText(string msg)
        {
        }
    }
}
