// Stand-in for DevExpress: DevExpress.XtraEditors.MemoEdit, a multi-line text editor with a scroll bar.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
