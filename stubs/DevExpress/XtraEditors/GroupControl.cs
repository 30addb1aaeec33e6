// Stand-in for DevExpress: DevExpress.XtraEditors.GroupControl, a WinForms GroupBox with its caption in Text.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
