// Stand-in for DevExpress: DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule, a rule that checks the value by
// ConditionOperator.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }

        internal override bool Validate(Control control, object value) =>
            ConditionOperator != ConditionOperator.IsNotBlank || (value?.ToString() ?? "").Trim().Length > 0;
    }
}
