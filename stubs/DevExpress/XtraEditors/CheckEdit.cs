// Stand-in for DevExpress: DevExpress.XtraEditors.CheckEdit, a WinForms CheckBox whose caption is Properties.Caption and whose
// EditValue is its Checked state.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.PropertiesChanged += (s, e) =>
            {
                Text = Properties.Caption;
                AutoCheck = !Properties.ReadOnly;
                var a = Properties.Appearance;
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) BackColor = a.BackColor;
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
                if (a.Options.UseFont && a.Font != null) Font = a.Font;
            };
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public object StyleController { get; set; }

        string toolTip;
        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTip.Set(this, value); } }

        /// <summary>
        /// EditValue is always a bool here, where DevExpress gives Properties.ValueChecked or
        /// ValueUnchecked and can hold a grayed state.
        /// </summary>
        public object EditValue
        {
            get => Checked;
            set => Checked = value is bool b ? b : value != null && !(value is DBNull) && Convert.ToBoolean(value);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Properties.RaiseEditValueChanged(this);
        }
    }
}
