// Stand-in for DevExpress: DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider: Validate checks each control against
// its rule and shows the rule's error text on the failing ones with a WinForms ErrorProvider.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        readonly ErrorProvider errors = new ErrorProvider();

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container.Add(this); }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (rule == null) rules.Remove(control); else rules[control] = rule;
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => errors.SetIconAlignment(control, alignment);

        /// <summary>True when every control meets its rule.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in rules)
            {
                bool ok = pair.Value.Validate(pair.Key, pair.Key.Text);
                errors.SetError(pair.Key, ok ? "" : pair.Value.ErrorText);
                valid &= ok;
            }
            return valid;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
