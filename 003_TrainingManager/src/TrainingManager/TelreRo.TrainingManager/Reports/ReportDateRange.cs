namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Enum of the date ranges that the reports support
    /// </summary>
    public enum ReportDateRange
    {
        /// <summary>
        /// All available dates
        /// </summary>
        AllDates,
        /// <summary>
        /// Dates in the current year
        /// </summary>
        ThisYear,
        /// <summary>
        /// Dates in the previous year
        /// </summary>
        PreviousYear,
        /// <summary>
        /// Dates in the current month
        /// </summary>
        ThisMonth,
        /// <summary>
        /// Dates in the next month
        /// </summary>
        NextMonth,
        /// <summary>
        /// Dates in the previous month
        /// </summary>
        PreviousMonth,
        /// <summary>
        /// Dates in the next 90 days
        /// </summary>
        Next90Days,
        /// <summary>
        /// Dates in the last 30 days
        /// </summary>
        Last30Days,
        /// <summary>
        /// Dates in the last 3 months
        /// </summary>
        Last3Months,
        /// <summary>
        /// Dates in the last 6 months
        /// </summary>
        Last6Months,
        /// <summary>
        /// Dates in the last 1 year
        /// </summary>
        Last1Year,
        /// <summary>
        /// Dates in the last 10 years
        /// </summary>
        Last10Years
    }
}
