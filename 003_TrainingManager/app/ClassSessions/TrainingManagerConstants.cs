namespace TelreRo.TrainingManager
{
    public static class TrainingManagerConstants
    {
        /// <summary>PickListValueID of the training statuses (seed rows of pick list 0).</summary>
        public enum TrainingStatusValue { Enrolled = 0, Cancelled = 1, Completed = 2, Failed = 3, NoShow = 4 }
    }
}
