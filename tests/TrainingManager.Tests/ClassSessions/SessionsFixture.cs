using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using System.ComponentModel;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.SessionsTab
{
    /// <summary>The main window logged in as admin (presenters built as the program builds them); message boxes
    /// raised while it is built are dismissed. Courses are written by SQL (the Reports tab follows saved courses).</summary>
    public class SessionsFixture
    {
        /// <summary>
        /// Static, so the assignments view is loaded once per run even though a fixture is built
        /// for each test class.
        /// </summary>
        static bool loaded;

        public SessionsFixture()
        {
            new Bll.BllFixture();
            Cleanup();
            // A WinForms timer ticks only while messages are pumped, which a modal loop does, so
            // it can close dialogs raised during setup.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            timer.Start();
            // The main view and login are shared by every fixture and made only once.
            if (Program.MainView == null) Program.MainView = new Main(new Form());
            if (Program.ClassSessionListPresenter == null && !UserAccount.Login("admin", "admin")) throw new InvalidOperationException("login");
            timer.Dispose();
            if (!loaded) PersonnelTab.PersonnelFixture.Raise(Program.MainView.AssignTrainingView, "AssignTrainingView_Load"); // as when its tab is first shown
            loaded = true;
        }

        /// <summary>Selects the tab and lets the views run their idle work (the first load, merges).</summary>
        public static void Show(string tab)
        {
            // Reports is selected first so the requested tab always gets a selection change, even
            // if it was already current.
            foreach (string name in new[] { "tabPageReports", tab })
                Program.MainView.SelectedTab = Program.MainView.Controls.Find(name, true).OfType<TabPage>().First();
            ClassSessionsView.Refreshed = AssignTrainingView.Refreshed = false; // as Main does when a tab is selected
            Application.RaiseIdle(EventArgs.Empty);
        }

        /// <summary>Removes the sessions of these tests' courses, to stay within the trial's 25 sessions.</summary>
        public static void Cleanup()
        {
            // Test courses are titled from "CS-", as Course makes them; "starting with" is
            // Firebird's prefix match.
            const string mine = "(select \"ClassSessionID\" from \"ClassSessions\" where \"Course_ID\" in (select \"CourseID\" from \"Courses\" where \"CourseTitle\" starting with 'CS-'))";
            // Transcripts go first because they refer to the sessions deleted next.
            Scalar("delete from \"Transcript\" where \"ClassSession_ID\" in " + mine);
            Scalar("delete from \"ClassSessions\" where \"ClassSessionID\" in " + mine);
        }

        public static int Course(decimal cost = 7)
        {
            int id = (int)Scalar($"insert into \"Courses\" (\"CourseTitle\", \"Status_ID\", \"RecertificationRequirement_ID\", \"DefaultStudentCost\", \"DefaultFixedCost\", \"DateCreated\", \"DateUpdated\") values ('{Unique("CS-")}', 15, 0, {cost}, 50, current_timestamp, current_timestamp) returning \"CourseID\"");
            Scalar($"insert into \"CourseVersionHistory\" (\"Course_ID\", \"CourseVersion\", \"EffectiveDate\", \"RetrainingRequired\") values ({id}, 1, '2020-01-01', 1)");
            return id;
        }

        public static int Session(int course, int days)
        {
            var s = new ClassSessions();
            s.AddNew();
            s.Course_ID = course;
            s.CourseVersion = 1;
            s.StartDateTime = DateTime.Today.AddDays(days).AddHours(9);
            s.EndDateTime = s.StartDateTime.AddHours(2);
            s.Save();
            return s.ClassSessionID;
        }

        public static int Person(string email = "") =>
            (int)Scalar($"insert into \"Personnel\" (\"FirstName\", \"LastName\", LOGINNAME, \"EmailAddress\", \"Status_ID\", \"HireDate\", \"PersonnelGroup_ID\", \"DateCreated\", \"DateUpdated\") values ('Ann', '{Unique("Lee")}', '{Unique("u")}', '{email}', 5, current_date, -1, current_timestamp, current_timestamp) returning \"PersonnelID\"");

        /// <summary>
        /// Student cost 7 matches the default cost Course gives.
        /// </summary>
        public static void Enroll(int session, int person, int status = 0) =>
            Scalar($"insert into \"Transcript\" (\"ClassSession_ID\", \"Personnel_ID\", \"Status_ID\", \"StudentCost\", \"TransactionID\", \"DateCreated\", \"DateUpdated\") values ({session}, {person}, {status}, 7, 0, current_timestamp, current_timestamp)");

        /// <summary>Makes the row of this key current and selected, as a click on it does.</summary>
        public static void Select(GridBase grid, string key, int id)
        {
            var bs = (BindingSource)grid.DataSource;
            // The key must be in the list; the grid row at this position is then the bound row.
            bs.Position = bs.Find(key, id);
            grid.GridView.ClearSelection();
            grid.GridView.Rows[bs.Position].Selected = true;
        }

        public static DataRowView[] Rows(GridBase grid) => ((IBindingList)grid.DataSource).Cast<DataRowView>().ToArray();
    }
}
