using Xunit;

// The database connection (TelreRoDatabase.ConnectionString) and the logged-in user are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrainingManager.Tests
{
    static class NoPromotions
    {
        // A promotion falls due days after the settings were first written and is shown as a dialog by every main
        // window: a test run on older settings marks them shown today (a test that wants one sets its own date).
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void MarkShown()
        {
            var s = TelreRo.Common.AppSettings.Default;
            s.LastAMPopUpShown = s.LastTMWebPopUpShown = s.LastEEPopUpShown = System.DateTime.Today;
        }
    }
}
