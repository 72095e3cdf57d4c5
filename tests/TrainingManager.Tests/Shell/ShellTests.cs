/*
 * Drives the application shell: logging in on the main window, logging in automatically from saved
 * settings, reopening at the saved window location, reporting a missing database file on the login
 * panel, and running the About box's hidden tools. Most tests reuse Program.MainView, creating it
 * on first use. WithNewMain instead builds a second window and afterwards restores Program's
 * views, the writable static fields of the presenter and Reports tab, and the event hooks.
 * Settings a test changes are set back before it ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using TelreRo.Common;
using TelreRo.Common.DAL;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TrainingManager.IntegrationTests;
using Xunit;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.Shell
{
    public class ShellTests
    {
        /// <summary>
        /// xUnit creates an instance for each test, so the fixture's setup runs before every test
        /// here.
        /// </summary>
        public ShellTests() => new Bll.BllFixture();

        [Fact]
        public void StartLogsInToTheMainWindowWithItsTabs()
        {
            var main = Program.MainView ??= new Main(new Form());
            main.Show();
            Application.DoEvents();
            // Logging off must bring the login panel back before the wrong-password attempt.
            UserAccount.Logoff();
            Assert.True(main.LoginControl.Visible);
            main.LoginControl.LoginName = "admin";
            main.LoginControl.Password = "wrong";
            Assert.False(main.LoginControl.LogIn());
            main.LoginControl.Password = "admin";
            Assert.True(main.LoginControl.LogIn());
            Assert.False(main.LoginControl.Visible);
            Assert.True(Personnel.CurrentUser.IsSystemAdministrator);
            Assert.NotNull(Program.CourseCatalogPresenter);
            Assert.NotNull(Program.AssignmentFormPresenter);
            // The tabs are read from the selected tab's parent, in the order they appear there.
            Assert.Equal(new[] { "tabPageCourseCatalog", "tabPageClassSessions", "tabPagePersonnel", "tabPageAssignTraining", "tabPageReports" },
                main.SelectedTab.Parent.Controls.Cast<TabPage>().Select(t => t.Name));

            var settings = AppSettings.Default;
            settings.RememberPassword = settings.LoginAutomatically = true;
            // With a stored hash and both flags on, InitializeLoginScreen logs in without any
            // typed password and hides the panel.
            settings.PasswordHash = UserAccount.GetPasswordHash("admin");
            UserAccount.Logoff();
            Assert.True(main.LoginControl.Visible);
            main.LoginControl.InitializeLoginScreen();
            Assert.False(main.LoginControl.Visible);
            settings.RememberPassword = settings.LoginAutomatically = false;
            settings.PasswordHash = string.Empty;
        }

        /// <summary>Runs act on a second main window, built and shown as the program's start does; the suite's own window,
        /// its course catalog presenter and the static hooks are put back afterwards.</summary>
        internal static void WithNewMain(Action<Main> act)
        {
            var reports = typeof(TelreRo.TrainingManager.UserControls.Reports.ReportUserControl);
            // Takes a snapshot of every writable static field in the two types, with its current
            // value, so finally can restore whatever the new window changes.
            var statics = new[] { typeof(CourseCatalogPresenter), reports }.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, v: f.GetValue(null))).ToList();
            reports.GetField("courses", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null); // the new Reports tab loads its own list
            var (main, presenter) = (Program.MainView, Program.CourseCatalogPresenter);
            var fresh = new Main(new Form());
            try
            {
                // Program.MainView is set before Show, so startup code that reads it sees the new
                // window.
                Program.MainView = fresh;
                fresh.Show();
                Application.DoEvents();
                act(fresh);
            }
            finally
            {
                (Program.MainView, Program.CourseCatalogPresenter) = (main, presenter);
                statics.ForEach(s => s.f.SetValue(null, s.v));
                Bll.BllFixture.Unhook(fresh, typeof(UserAccount));
                Bll.BllFixture.Unhook(fresh.LoginControl, typeof(UserAccount));
                // The list grows while it is indexed, so every nested control is appended and
                // visited, level by level.
                var controls = new[] { (Control)fresh }.ToList();
                for (int i = 0; i < controls.Count; i++) controls.AddRange(controls[i].Controls.Cast<Control>());
                // Any control with a private Application_Idle method has that handler removed from
                // Application.Idle.
                foreach (var c in controls.Where(c => c.GetType().GetMethod("Application_Idle", BindingFlags.NonPublic | BindingFlags.Instance) != null))
                    Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), c, c.GetType().GetMethod("Application_Idle", BindingFlags.NonPublic | BindingFlags.Instance));
                controls.OfType<TelreRo.TrainingManager.UserControls.Reports.ReportUserControl>().ToList().ForEach(ReportsTab.ReportTests.Detach);
                fresh.Dispose();
            }
        }

        [Fact]
        public void WindowOpensWhereItWasLeft()
        {
            var s = AppSettings.Default;
            var old = s.MainWindowLocation;
            s.MainWindowLocation = new Point(60, 70);
            try { WithNewMain(main => Assert.Equal(new Point(60, 70), main.Location)); }
            finally { s.MainWindowLocation = old; }
        }

        [Fact]
        public void MissingDatabaseIsSaidOnTheLoginPanel()
        {
            var main = Program.MainView ??= new Main(new Form());
            main.Show();
            var s = AppSettings.Default;
            (s.LoginName, s.RememberPassword, s.LoginAutomatically, s.PasswordHash) = ("admin", true, true, UserAccount.GetPasswordHash("admin"));
            // Points the connection at a file that does not exist, in the same folder as the test
            // database.
            TelreRoDatabase.ConnectionString = TestDatabase.ConnectionString(Path.Combine(Path.GetDirectoryName(TestDatabase.TrainingManagerPath), "missing.fdb"));
            try
            {
                main.LoginControl.InitializeLoginScreen(); // the program's start, with "Log in automatically" on
                Assert.True(main.LoginControl.Visible);
                Assert.StartsWith("The database can't be opened.", Field<Label>(main.LoginControl, "labelMessage").Text);
            }
            finally
            {
                // The real connection is restored and the suite logs back in, so later tests still
                // have a current user.
                TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;
                (s.RememberPassword, s.LoginAutomatically, s.PasswordHash) = (false, false, string.Empty);
                main.LoginControl.Password = "admin";
                main.LoginControl.LogIn();
            }
        }

        [Fact]
        public void AboutHiddenToolsRunAgainstTheDatabase()
        {
            var tests = new IntegrationTestFactory().IntegrationTests.ToList();
            // Every integration test the factory supplies must report "Passed".
            Assert.All(tests, t => Assert.Equal("Passed", t.DisplayResult));
            Assert.Contains("DATA VALIDATION REPORT", new UpdateDataForWebEdition().ReportText);
        }
    }
}
