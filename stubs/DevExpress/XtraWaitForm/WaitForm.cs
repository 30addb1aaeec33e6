// Stand-in for DevExpress: DevExpress.XtraWaitForm.WaitForm, the base of wait forms that the splash screen manager shows;
// subclasses show the caption and description they are given.
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraForm
    {
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }
}
