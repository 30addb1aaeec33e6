// Stand-in for DevExpress: DevExpress.XtraEditors.DateEdit, a date editor whose EditValue is a DateTime (or null when empty);
// its drop-down is a WinForms MonthCalendar, typed text is parsed with the display format.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemDateEdit(); }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            var format = Properties.DateFormat;
            if (DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)
                || DateTime.TryParse(text, out d)) return d;
            return EditValue;
        }

        protected override void OnLeave(EventArgs e)
        {
            ShowValue();
            base.OnLeave(e);
        }

        internal override int PopupHeight => 0;

        internal override Control CreatePopupControl()
        {
            // Mono draws the day numbers of a calendar in the menu font, not in the smaller default one.
            var calendar = new MonthCalendar { MaxSelectionCount = 1, ShowToday = Properties.ShowToday, Font = SystemFonts.MenuFont };
            if (Properties.MinValue != DateTime.MinValue) calendar.MinDate = Properties.MinValue.Date;
            if (Properties.MaxValue != DateTime.MinValue) calendar.MaxDate = Properties.MaxValue.Date;
            if (EditValue is DateTime current && current >= calendar.MinDate && current <= calendar.MaxDate) calendar.SetDate(current);
            calendar.DateSelected += (s, e) =>
            {
                var time = EditValue is DateTime old ? old.TimeOfDay : TimeSpan.Zero;
                EditValue = e.Start.Date + time;
                ClosePopup();
                Focus();
            };
            return calendar;
        }
    }
}
