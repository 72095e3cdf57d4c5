using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls.Personnel;

namespace TrainingManager.Tests.PersonnelTab
{
    /// <summary>The main window on the TM test database, logged in as admin: the presenters are built as the program builds them.</summary>
    public class PersonnelFixture
    {
        /// <summary>
        /// Built once per test class through IClassFixture, and shared by that class's tests.
        /// </summary>
        public PersonnelFixture()
        {
            new Bll.BllFixture();
            // Closes every modal dialog while the window is built and the login runs. It is
            // disposed before the tests, so it cannot take their dialogs.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            timer.Start();
            if (Program.MainView == null) Program.MainView = new Main(new Form());
            // A null PersonnelListPresenter is taken as not yet logged in.
            if (Program.PersonnelListPresenter == null) Assert(UserAccount.Login("admin", "admin"));
            // DoEvents lets the window finish showing while the closing timer still runs.
            if (!Program.MainView.Visible) { Program.MainView.Show(); Application.DoEvents(); }
            timer.Dispose();
            // Find searches nested controls; First throws if the tab page is missing.
            Program.MainView.SelectedTab = Program.MainView.Controls.Find("tabPagePersonnel", true).OfType<TabPage>().First();
            Application.DoEvents();
            // the Reports tab's refresh on saved people (its own job, tested there) is left out of these tests
            var reports = Field<object>(Program.MainView, "reportUserControl1");
            Bll.BllFixture.Unhook(reports, typeof(Personnel), typeof(PersonnelGroups), typeof(Transcript), typeof(Courses));
        }

        /// <summary>
        /// Gives the group a unique name under parent (-1 by default) and returns its new ID
        /// through RETURNING.
        /// </summary>
        public static int Group(int parent = -1) =>
            (int)Bll.BllFixture.Scalar($"insert into \"PersonnelGroups\" (\"PersonnelGroupName\", \"ParentPersonnelGroup_ID\", \"DateCreated\", \"DateUpdated\") values ('{Bll.BllFixture.Unique("G")}', {parent}, current_timestamp, current_timestamp) returning \"PersonnelGroupID\"");

        /// <summary>
        /// The IDs in the grid's current binding order.
        /// </summary>
        public static int[] Ids => ((BindingSource)Tab.Grid.DataSource).Cast<System.Data.DataRowView>().Select(r => (int)r["PERSONNELID"]).ToArray();

        static void Assert(bool ok) { if (!ok) throw new InvalidOperationException("login failed"); }

        public static PersonnelView Tab => Program.MainView.PersonnelView;

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public static void Raise(object o, string handler, object sender = null, EventArgs e = null) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
             .Invoke(o, new[] { sender, e ?? EventArgs.Empty });

        /// <summary>Answers the next modal dialog of type T (a message box is a Form too) while the code waits on it.</summary>
        public static Timer Answer<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Last picks the newest matching dialog, so a nested dialog is answered before its
                // owner.
                var f = Application.OpenForms.Cast<Form>().OfType<T>().LastOrDefault(x => x.Modal && x.Visible);
                if (f == null) return;
                // Disposed before act, so it answers a single dialog even if act shows another T.
                timer.Dispose();
                act(f);
            };
            timer.Start();
            // Returned so a caller can dispose it with using when no dialog comes.
            return timer;
        }

        /// <summary>A key typed into an editable combo box, as Mono takes it: the box's SelectedIndex is cleared.</summary>
        public static void TypedKey(ComboBox box, char key = 'a') =>
            typeof(ComboBox).GetMethod("OnTextKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { box, new KeyPressEventArgs(key) });

        /// <summary>
        /// Takes whatever modal form comes next, message boxes included.
        /// </summary>
        public static Timer Answer(DialogResult result) => Answer<Form>(f => f.DialogResult = result);
    }
}
