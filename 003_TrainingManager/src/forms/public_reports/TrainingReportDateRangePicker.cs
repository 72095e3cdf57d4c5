/*
 * Turns a report date-range choice into concrete start and end dates relative to today, plus a
 * label to show for it. A DateRange wraps one ReportDateRange value. BeginDateValue, EndDateValue
 * and DisplayValue each switch on that value's name, so all three read the same stored state and
 * recompute from DateTime.Today on every read. Equality compares only the wrapped value.
 */
using DevExpress.XtraReports.Parameters;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Reports
{
    public class DateRange
    {
        /// <summary>
        /// The only state; every property is derived from it on each read.
        /// </summary>
        private ReportDateRange range;
        public DateRange(ReportDateRange Range) { this.range = Range; }
        public ReportDateRange Value
        {
            get { return this.range; }
            set { this.range = value; }
        }

        public DateTime BeginDateValue
        {
            get
            {
                // Cases match the name returned by ToString. A name with no case here, such as
                // Next90Days, falls to the default and begins today.
                switch (Value.ToString())
                {
                    case "ThisMonth":
                        return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    case "NextMonth":
                        // Year and month come from the same shifted date, so in December the next
                        // month is January of the following year.
                        return new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1);
                    case "PreviousMonth":
                        // In January, AddMonths(-1) yields December of the prior year, and its
                        // year is used.
                        return new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);
                    case "ThisYear":
                        return new DateTime(DateTime.Today.Year, 1, 1);
                    case "PreviousYear":
                        return new DateTime(DateTime.Today.AddYears(-1).Year, 1, 1);
                    case "Last30Days":
                        return DateTime.Today.AddDays(-30);
                    case "Last3Months":
                        // AddMonths clamps the day, so May 31 minus three months begins on the
                        // last day of February.
                        return DateTime.Today.AddMonths(-3);
                    case "Last6Months":
                        return DateTime.Today.AddMonths(-6);
                    case "Last1Year":
                        return DateTime.Today.AddYears(-1);
                    case "Last10Years":
                        return DateTime.Today.AddYears(-10);
                    case "AllDates":
                        // AllDates begins at the MinDate of a newly created DateTimePicker; a new
                        // picker is built on every read.
                        DateTimePicker picker = new DateTimePicker();
                        return picker.MinDate;
                    default:
                        return DateTime.Today;
                }
            }
        }

        public DateTime EndDateValue
        {
            get
            {
                // Only the names listed here get their own end; others, including ThisYear,
                // Last30Days and AllDates, end today.
                switch (Value.ToString())
                {
                    case "ThisMonth":
                        // The first of the month plus one month, minus one day, gives the month's
                        // last day: for March, April 1 minus one day is March 31, whatever the
                        // month's length.
                        return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
                    case "NextMonth":
                        return new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1).AddMonths(1).AddDays(-1);
                    case "PreviousMonth":
                        return new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1).AddMonths(1).AddDays(-1);
                    case "Next90Days":
                        return DateTime.Today.AddDays(90);
                    case "PreviousYear":
                        // Previous year ends on December 31 of last year, matching its January 1
                        // begin.
                        return new DateTime(DateTime.Today.AddYears(-1).Year, 12, 31);
                    default:
                        return DateTime.Today;
                }
            }
        }

        public string DisplayValue
        {
            get
            {
                switch (Value.ToString())
                {
                    case "ThisMonth":
                        // Month names come from the current culture, so they follow the user's
                        // locale while the surrounding text stays fixed.
                        return "This Month (" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.Month) + ")";
                    case "NextMonth":
                        return "Next Month (" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.AddMonths(1).Month) + ")";
                    case "PreviousMonth":
                        return "Previous Month (" + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Today.AddMonths(-1).Month) + ")";
                    case "ThisYear":
                        return "This Year (" + DateTime.Today.Year.ToString() + ")";
                    case "PreviousYear":
                        return "Previous Year (" + DateTime.Today.AddYears(-1).Year.ToString() + ")";
                    case "Last30Days":
                        return "Last 30 Days";
                    case "Last3Months":
                        return "Last 3 Months";
                    case "Last6Months":
                        return "Last 6 Months";
                    case "Last1Year":
                        // The name says one year but the label reads 12 months; both cover the
                        // same AddYears(-1) span.
                        return "Last 12 Months";
                    case "Last10Years":
                        return "Last 10 Years";
                    case "Next90Days":
                        return "Next 90 Days";
                    case "AllDates":
                        return "*All Dates*";
                    default:
                        return "Unknown";
                }
            }
        }

        /// <summary>
        /// Equal only when the other object is a DateRange wrapping the same value; null or any
        /// other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            DateRange date = obj as DateRange;
            if (date == null)
                return false;

            return date.Value == this.Value;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    } // end class

} // namespace
