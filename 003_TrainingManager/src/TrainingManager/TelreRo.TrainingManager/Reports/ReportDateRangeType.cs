namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Enum of the date range types that the reports support
    /// </summary>
    public enum ReportDateRangeType
    {
        /// <summary>
        /// All dates (Past and Future)
        /// </summary>
        All,
        /// <summary>
        /// Future dates only
        /// </summary>
        Future,
        /// <summary>
        /// Past dates only
        /// </summary>
        Past,
        /// <summary>
        /// Mixed past dates
        /// </summary>
        MixedPast,
        /// <summary>
        /// Mixed future dates
        /// </summary>
        MixedFuture
    }
}
