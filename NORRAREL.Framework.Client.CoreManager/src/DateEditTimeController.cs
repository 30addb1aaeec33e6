/*
 * Pairs a start and an end DevExpress date editor so that their range defaults to DefaultDate days
 * ending at CoreTime.GetSystemNowMaxTime and spans at most BetweenDate days. The two-argument
 * constructor sets both intervals to 30. Handlers attached in Initialize recompute the other
 * editor's minimum and maximum, with start bounds passed through FormatBeginTime and end bounds
 * through FormatEndTime. Each handler detaches the opposite one while it works so that its edits
 * don't echo back.
 */
using System;
using DevExpress.XtraEditors;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 传入时：年月日十、分、秒           
    ///       开始时间：时、分、秒 是 00:00:00 
    ///       结束时间：时、分、秒 是 23:59:59  
    /// </summary>
    public class DateEditTimeController
    {
        public DateEditTimeController(DateEdit startDate, DateEdit endDate)
        {
            dtStartDate = startDate;
            dtEndDate = endDate;
            DefaultDate = 30;
            BetweenDate = 30;
            Initialize();
        }

        public DateEditTimeController(DateEdit startDate, DateEdit endDate, int defaultDate, int betweenDate)
        {
            dtStartDate = startDate;
            dtEndDate = endDate;
            DefaultDate = defaultDate;
            BetweenDate = betweenDate;
            Initialize();
        }

        /// <summary>
        /// 输入开始时间，结束时间默认时间间隔(默认30天)
        /// </summary>
        private int DefaultDate { get; set; }

        /// <summary>
        /// 输入开始和结束时间之间的时间间隔 
        /// </summary>
        private int BetweenDate { get; set; }

        public DateEdit dtStartDate { get; private set; }

        public DateEdit dtEndDate { get; private set; }

        /// <summary>
        /// 当前日期往前30天
        /// </summary>
        private void Initialize()
        {
            dtEndDate.DateTime = Convert.ToDateTime(CoreTime.GetSystemNowMaxTime);
            // The start is the end's FormatBeginTime value minus DefaultDate days; with the
            // default of 30, it lies 30 days before the end's day.
            dtStartDate.DateTime = Convert.ToDateTime(dtEndDate.DateTime.FormatBeginTime()).AddDays(-DefaultDate);

            dtStartDate.Properties.ShowClear = false;
            dtEndDate.Properties.ShowClear = false;

            dtStartDate.Properties.MaxValue = Convert.ToDateTime(CoreTime.GetSystemNowMaxTime);
            dtEndDate.Properties.MaxValue = Convert.ToDateTime(CoreTime.GetSystemNowMaxTime);

            dtEndDate.Properties.EditValueChanged += EndDate_EditValueChanged;
            dtStartDate.Properties.EditValueChanged += StartDate_EditValueChanged;
        }


        private void StartDate_EditValueChanged(object sender, System.EventArgs e)
        {
            // Detached so that setting the end's EditValue below does not fire the end handler
            // back into this one.
            dtEndDate.Properties.EditValueChanged -= EndDate_EditValueChanged;

            var localStartDate = ConvertToQuestionMark.ConvertDateEditValue(dtStartDate);

            if (localStartDate != null)
            {
                dtEndDate.Properties.MinValue = Convert.ToDateTime(localStartDate.Value.FormatBeginTime());

                // Example with DefaultDate and BetweenDate both 30: a start 10 days ago reaches
                // past now, so only the end's maximum is capped at today's end time and its value
                // is left as is. A start 60 days ago takes the else branch, which puts the end at
                // the start plus 30 days and caps the end there.
                if (localStartDate.Value.AddDays(BetweenDate) > CoreTime.SystemTime)
                {
                    dtEndDate.Properties.MaxValue = Convert.ToDateTime(CoreTime.SystemTime.FormatEndTime());
                }
                else
                {
                    dtEndDate.EditValue = Convert.ToDateTime(localStartDate.Value.AddDays(DefaultDate).FormatEndTime());
                    dtEndDate.Properties.MaxValue = Convert.ToDateTime(localStartDate.Value.AddDays(BetweenDate).FormatEndTime());
                }
            }

            dtEndDate.Properties.EditValueChanged += EndDate_EditValueChanged;
        }

        private void EndDate_EditValueChanged(object sender, System.EventArgs e)
        {
            dtStartDate.Properties.EditValueChanged -= StartDate_EditValueChanged;

            var localEndDate = ConvertToQuestionMark.ConvertDateEditValue(dtEndDate);

            if (localEndDate != null)
            {
                // Limits the start to the end's day and to no more than BetweenDate days before
                // it. The start's value itself is not changed here, and a cleared end leaves both
                // bounds as they were.
                dtStartDate.Properties.MaxValue = Convert.ToDateTime(localEndDate.Value.FormatBeginTime());

                dtStartDate.Properties.MinValue =
                    Convert.ToDateTime(localEndDate.Value.AddDays(-BetweenDate).FormatBeginTime());
            }

            dtStartDate.Properties.EditValueChanged += StartDate_EditValueChanged;
        }
    }
}
