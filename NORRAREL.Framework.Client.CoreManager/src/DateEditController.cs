/*
 * Keeps a start and an end DevExpress date editor within a fixed span, counted in months or days,
 * that ends no later than the current system time. A factory method picks the span, and the
 * constructor fills both editors, sets their limits and attaches change handlers. When one editor
 * changes, its handler pulls the other editor's value and bounds back inside the span. Meanwhile
 * it detaches the opposite handler so that the two handlers do not trigger each other.
 */
using DevExpress.XtraEditors;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class DateEditController
    {
        /// <summary>
        /// Starts at -1, and the constructor adds dayLimit to it, so LimitDay with 7 stores 6 and
        /// the range covers seven calendar days counting both ends. Month limits leave it at -1, so
        /// a one-month range starts one day after the same day of the previous month.
        /// </summary>
        private readonly int _dayLimit = -1;
        private readonly int _monthLimit = 1;

        private DateEditController(DateEdit startDate, DateEdit endDate, int monthLimit, int dayLimit)
        {
            _monthLimit = monthLimit;
            _dayLimit += dayLimit;

            dtStartDate = startDate;
            dtEndDate = endDate;
            Initialize();
        }

        public DateEdit dtStartDate { get; private set; }

        public DateEdit dtEndDate { get; private set; }

        public static DateEditController LimitOneMonth(DateEdit startDate, DateEdit endDate)
        {
            return LimitMonth(startDate, endDate, 1);
        }

        public static DateEditController LimitMonth(DateEdit startDate, DateEdit endDate, int monthLimit)
        {
            return new DateEditController(startDate, endDate, monthLimit, 0);
        }

        public static DateEditController LimitSevenDay(DateEdit startDate, DateEdit endDate)
        {
            return LimitDay(startDate, endDate, 7);
        }

        public static DateEditController LimitDay(DateEdit startDate, DateEdit endDate, int dayLimit)
        {
            return new DateEditController(startDate, endDate, 0, dayLimit);
        }

        private void Initialize()
        {
            dtEndDate.DateTime = CoreTime.SystemTime.Date;
            dtStartDate.DateTime = dtEndDate.DateTime.AddDays(-1 * _dayLimit).AddMonths(-1 * _monthLimit);

            dtStartDate.Properties.ShowClear = false;
            dtEndDate.Properties.ShowClear = false;

            dtStartDate.Properties.MaxValue = CoreTime.SystemTime;
            dtEndDate.Properties.MaxValue = CoreTime.SystemTime;
            dtEndDate.Properties.MinValue = dtStartDate.DateTime;

            dtEndDate.Properties.EditValueChanged += EndDate_EditValueChanged;
            dtStartDate.Properties.EditValueChanged += StartDate_EditValueChanged;
        }

        /// <summary>
        /// Detaches both handlers first because Initialize attaches them again; without this, every
        /// Refresh would add another subscription. It then resets both editors to the default range
        /// ending today.
        /// </summary>
        public void Refresh()
        {
            dtEndDate.Properties.EditValueChanged -= EndDate_EditValueChanged;
            dtStartDate.Properties.EditValueChanged -= StartDate_EditValueChanged;

            Initialize();
        }

        private void StartDate_EditValueChanged(object sender, System.EventArgs e)
        {
            dtEndDate.Properties.EditValueChanged -= EndDate_EditValueChanged;

            var localStartDate = ConvertToQuestionMark.ConvertDateEditValue(dtStartDate);

            if (localStartDate != null)
            {
                // Stays at default(DateTime) when the end editor has no value. The comparison
                // below is then never negative, so an empty end date stays empty.
                var oldLocalEndDate = new System.DateTime();

                if (ConvertToQuestionMark.ConvertDateEditValue(dtEndDate) != null)
                {
                    var localEndDate = ConvertToQuestionMark.ConvertDateEditValue(dtEndDate);

                    if (localEndDate != null) oldLocalEndDate = localEndDate.Value;
                }

                var localEndDateTime = localStartDate.Value.AddDays(_dayLimit).AddMonths(_monthLimit);

                // Caps the latest allowed end at the current system time, even when the span would
                // reach further.
                if (localEndDateTime > CoreTime.SystemTime)
                {
                    localEndDateTime = CoreTime.SystemTime;
                }

                // The end date is moved only when it lies beyond the allowed limit; an earlier end
                // date is kept as it is.
                if (localEndDateTime.CompareTo(oldLocalEndDate) < 0)
                {
                    dtEndDate.DateTime = localEndDateTime;
                }

                dtStartDate.Properties.MaxValue = localEndDateTime;
                dtEndDate.Properties.MinValue = localStartDate.Value;
            }
            else
            {
                dtEndDate.Properties.MinValue = System.DateTime.MinValue;
            }

            dtEndDate.Properties.EditValueChanged += EndDate_EditValueChanged;
        }

        private void EndDate_EditValueChanged(object sender, System.EventArgs e)
        {
            dtStartDate.Properties.EditValueChanged -= StartDate_EditValueChanged;

            var localEndDate = ConvertToQuestionMark.ConvertDateEditValue(dtEndDate);

            if (localEndDate != null)
            {
                var localStartDate = ConvertToQuestionMark.ConvertDateEditValue(dtStartDate);

                // Earliest start allowed for this end. For a seven-day limit (_dayLimit 6), an end
                // on day 10 gives day 4.
                var localStartDateTime = localEndDate.Value.AddDays(-1 * _dayLimit).AddMonths(-1 * _monthLimit);

                // The start is only pulled forward when it is earlier than that bound; an empty
                // start is left alone.
                if (localStartDate != null && localStartDateTime.CompareTo(localStartDate.Value) > 0)
                {
                    dtStartDate.DateTime = localStartDateTime;
                }

                dtStartDate.Properties.MaxValue = localEndDate.Value;
            }
            else
            {
                // Clearing the end removes the start's upper bound.
                dtStartDate.Properties.MaxValue = System.DateTime.MaxValue;
            }

            dtStartDate.Properties.EditValueChanged += StartDate_EditValueChanged;
        }
    }
}
