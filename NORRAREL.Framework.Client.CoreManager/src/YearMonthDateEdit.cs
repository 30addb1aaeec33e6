/*
 * A DevExpress date editor that shows and accepts only year and month, using the "yyyy/M" format
 * and mask, with no clear button and, through its repository item, no Today button. DateMode
 * decides whether DateTime returns the stored value or the last millisecond of its month.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
namespace NORRAREL.Framework.Client.CoreManager
{
    public class YearMonthDateEdit : DateEdit
    {
        public YearMonthDateEdit()
        {
            this.Properties.DisplayFormat.FormatString = "yyyy/M";
            this.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.Properties.Mask.EditMask = "yyyy/M";
            this.Properties.ShowClear = false;
        }

        protected override void CreateRepositoryItem()
        {
            // Replaces the properties object with the nested subclass, whose ShowToday always
            // reports false.
            this.fProperties = new YearMonthRepositoryItemDateEdit(this);
        }

        private class YearMonthRepositoryItemDateEdit : RepositoryItemDateEdit
        {
            public YearMonthRepositoryItemDateEdit(DateEdit dateEdit)
            {
                this.SetOwnerEdit(dateEdit);
            }
            [Browsable(false)]
            public override bool ShowToday
            {
                get { return false; }
            }
        }

        /// <summary>
        /// Declared with new, so code holding this editor as a DateEdit reads the base value and
        /// skips the DateMode adjustment.
        /// </summary>
        public new DateTime DateTime
        {
            get
            {
                if (DateMode == DateResultModeEnum.LastDayOfMonth)
                {
                    DateTime value = base.DateTime;
                    // Takes the first of the month, adds one month and subtracts one millisecond.
                    // Any day in month M therefore gives 23:59:59.999 on M's last day, with month
                    // lengths and leap years handled by AddMonths.
                    return new DateTime(value.Year, value.Month, 1).AddMonths(1).AddMilliseconds(-1);
                }
                // In FirstDayOfMonth mode the stored value is returned unchanged, without
                // resetting its day.
                return base.DateTime;
            }
            set
            {
                base.DateTime = value;
            }
        }

        public enum DateResultModeEnum : int
        {
            FirstDayOfMonth = 0,
            LastDayOfMonth
        }

        [Browsable(true)]
        public DateResultModeEnum DateMode { get; set; }
    }
}
