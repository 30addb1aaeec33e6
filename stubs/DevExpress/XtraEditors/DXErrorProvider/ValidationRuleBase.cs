// Stand-in for DevExpress: DevExpress.XtraEditors.DXErrorProvider.ValidationRuleBase, a rule that a control's value must meet.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; }

        internal abstract bool Validate(Control control, object value);
    }
}
