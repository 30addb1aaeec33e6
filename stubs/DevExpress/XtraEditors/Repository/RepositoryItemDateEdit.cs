// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemDateEdit, the settings of a date editor.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public CalendarView CalendarView { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public bool ShowClear { get; set; } = true;
        public virtual bool ShowToday => true;

        /// <summary>The format a date is shown with: the mask (when it is the display format), the display format, or the short date.</summary>
        internal string DateFormat =>
            Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) ? Mask.EditMask
            : !string.IsNullOrEmpty(DisplayFormat.FormatString) ? DisplayFormat.FormatString
            : !string.IsNullOrEmpty(Mask.EditMask) ? Mask.EditMask : "d";

        internal override string GetDisplayText(object value) =>
            value is DateTime d ? (DateFormat.Contains("{0") ? string.Format(DateFormat, d) : d.ToString(DateFormat)) : ListSourceHelper.ToText(value);
    }
}
