/*
 * Builds the integration checks and runs them each time IntegrationTests is read. RunnableTest.Run
 * clears earlier results, calls the subclass's Execute and turns the outcome into a Passed or
 * Failed display line, keeping the exception text in DebugResult. Each subclass supplies only a
 * name and an Execute that throws on failure.
 */
using System;
using System.Collections.Generic;
using TelreRo.Common;
using TelreRo.Common.Services.IntegrationTestService;
using TelreRo.Common.Services.IntegrationTests;
using TelreRo.Common.Services.PromotionsService;
using TelreRo.TrainingManager.BLL;
using TrainingManager.FactoryModels.Promotions;

namespace TrainingManager.IntegrationTests
{
    /// <summary>The checks About's Alt+T runner lists: each is run when the list is made, its results in DisplayResult/DebugResult.</summary>
    public class IntegrationTestFactory
    {
        public IEnumerable<IIntegrationTest> IntegrationTests
        {
            get
            {
                // New instances are made on every read, so results never carry over from an
                // earlier run.
                var tests = new List<RunnableTest> { new DatabaseTest(), new PromotionsTest() };
                tests.ForEach(t => t.Run());
                return tests;
            }
        }
    }

    public abstract class RunnableTest : BaseIntegrationTest
    {
        protected RunnableTest(string name) : base(name) { }

        protected abstract void Execute();

        public void Run()
        {
            // Cleared first, so a rerun starts empty before Execute or the catch writes to the
            // results.
            ClearResults();
            try
            {
                Execute();
                DisplayResult = "Passed";
            }
            catch (Exception ex)
            {
                DisplayResult = "Failed: " + ex.Message;
                // Appended, so any text Execute wrote before throwing stays ahead of the stack
                // trace.
                DebugResult += ex.ToString();
            }
        }
    }

    /// <summary>The database answers: server time and the number of courses.</summary>
    public class DatabaseTest : RunnableTest
    {
        public DatabaseTest() : base("Database connection") { }

        protected override void Execute() =>
            DebugResult = "Server time " + SchemaVersion.GetDatabaseServerTime() + ", " + Courses.TotalRecordCount + " courses";
    }

    /// <summary>Which promotions would show today, without showing them.</summary>
    public class PromotionsTest : RunnableTest
    {
        /// <summary>
        /// There are two placeholders: the second uses the d format, the short date for a DateTime,
        /// and each entry ends in a newline.
        /// </summary>
        public PromotionsTest() : base("Promotions") => FormatString = "{0}: last shown {1:d}" + System.Environment.NewLine;

        protected override void Execute() =>
            new PromotionsManager(new PromotionsFactory(AppSettings.Default, "Enterprise Edition"), this).ShowPromotions();
    }
}
