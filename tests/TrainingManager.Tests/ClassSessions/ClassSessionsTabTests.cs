/*
 * Drives the Class Sessions tab of the running application. It covers the list's date filter,
 * search, item count and saved sort; creating, editing, copying and deleting sessions through
 * ClassSessionForm; enrolling, completing and removing students; and printing rosters and
 * certificates and opening reminder emails. Courses, sessions and people come from fixture
 * helpers, and database state is checked through single values with Db and counts with N. Forms
 * are opened through ClassSessionFormPresenter, followed by Application.DoEvents so pending window
 * messages are handled before fields are used. Dialogs the presenter shows are given their answers
 * in advance with Answer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;
using static TrainingManager.Tests.SessionsTab.SessionsFixture;

namespace TrainingManager.Tests.SessionsTab
{
    [Collection("Bll")]
    public class ClassSessionsTabTests : Answering, IClassFixture<SessionsFixture>
    {
        static ClassSessionsView View => Program.MainView.ClassSessionsView;
        static object List => Program.ClassSessionListPresenter;
        /// <summary>
        /// Listed reads the grid's bound rows, so it reflects the current filter and search.
        /// </summary>
        static bool Listed(int id) => Rows(View.Grid).Any(r => (int)r["CLASSSESSIONID"] == id);
        static object Db(string sql) => Scalar(sql);
        /// <summary>
        /// The argument is the text after from, so it may be a table with a where clause or a join.
        /// </summary>
        static long N(string sql) => Convert.ToInt64(Scalar("select count(*) from " + sql));

        [Fact]
        public void ListFiltersSearchesCountsAndKeepsItsSort()
        {
            // Session's second argument is a day offset from today, with the session starting at
            // 09:00. One session is three days ahead and the other ninety days past.
            int c = Course(), next = Session(c, 3), old = Session(c, -90);
            Show("tabPageClassSessions");
            var filter = Field<ToolStripComboBox>(View, "comboDateFilter");
            filter.SelectedItem = "Upcoming Sessions";
            Assert.True(Listed(next) && !Listed(old));
            filter.SelectedItem = "All Sessions";
            Assert.True(Listed(next) && Listed(old));
            Application.DoEvents(); // the grid tells its count once its rows settle
            // The status label shows the row count followed by Items, for example 5 Items for five
            // rows.
            Assert.Equal(View.Grid.GridView.RowCount + " Items", Field<ToolStripStatusLabel>(Program.MainView, "toolStripStatusLabelItemCount").Text);
            // Searching by the course title must match exactly the two sessions of this course.
            View.SearchBox.Text = Db($"select \"CourseTitle\" from \"Courses\" where \"CourseID\" = {c}").ToString();
            Assert.Equal(2, Rows(View.Grid).Length);
            View.SearchBox.Text = "";
            // Sorting the session grid must save its own sort expression and leave the Assignments
            // one unchanged, so the Assignments value is kept first for comparison.
            string assignments = AppSettings.Default.SortExpressionAssignments;
            View.Grid.GridView.Sort(View.Grid.GridView.Columns.Cast<DataGridViewColumn>().First(k => k.DataPropertyName.ToUpper() == "COURSETITLE"), ListSortDirection.Descending);
            // Descending on COURSETITLE is saved as [COURSETITLE] DESC.
            Assert.Equal("[COURSETITLE] DESC", AppSettings.Default.SortExpressionClassSessions);
            Assert.Equal(assignments, AppSettings.Default.SortExpressionAssignments);
        }

        /// <summary>
        /// Last picks the newest ClassSessionForm when earlier ones are still open.
        /// </summary>
        static ClassSessionForm Form => Application.OpenForms.OfType<ClassSessionForm>().Last();

        static void Save(ClassSessionForm f)
        {
            // Marks the form dirty before the click, so the save does not depend on field changes
            // having set that flag.
            f.IsDirty = true;
            Field<ToolStripButton>(f, "buttonSave").PerformClick();
        }

        [Fact]
        public void SessionNewEditCopyDelete()
        {
            Cleanup();
            // The new session is later found by DefaultStudentCost 12, so it takes that default
            // from the course. The same query also expects CourseVersion 1 and FixedCost 50.
            int c = Course(12);
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.New, -1);
            Application.DoEvents();
            Field<ComboBox>(Form, "comboCourse").SelectedValue = c;
            // The private RaiseSelectedCourseChanged is invoked after the course is chosen, so the
            // form reacts to the course before saving.
            typeof(ClassSessionForm).GetMethod("RaiseSelectedCourseChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Form, new object[] { EventArgs.Empty });
            Save(Form);
            int id = (int)Db($"select max(\"ClassSessionID\") from \"ClassSessions\" where \"Course_ID\" = {c} and \"CourseVersion\" = 1 and \"DefaultStudentCost\" = 12 and \"FixedCost\" = 50");
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, id);
            Application.DoEvents();
            Field<NumericUpDown>(Form, "numericCapacity").Value = 33;
            Save(Form);
            Assert.Equal(33, Db($"select \"Capacity\" from \"ClassSessions\" where \"ClassSessionID\" = {id}"));
            Show("tabPageClassSessions");
            Field<ToolStripComboBox>(View, "comboDateFilter").SelectedItem = "All Sessions";
            // With one enrolled student, the copy answered Yes below leads to two transcripts in
            // total for the course.
            Enroll(id, Person());
            Select(View.Grid, "CLASSSESSIONID", id);
            Answer(DialogResult.Yes);
            Raise(Program.ClassSessionFormPresenter, "classSessionsView_CopyToNewClicked");
            Form.Close();
            Assert.Equal(2, N($"\"Transcript\" t join \"ClassSessions\" s on s.\"ClassSessionID\" = t.\"ClassSession_ID\" where s.\"Course_ID\" = {c}"));
            Select(View.Grid, "CLASSSESSIONID", id);
            // Delete confirms through its own ConfirmRecordDelete form, which is answered by
            // setting that form's DialogResult.
            Answer<ConfirmRecordDelete>(f => f.DialogResult = DialogResult.Yes);
            Raise(List, "classSessionsView_DeleteClassSessionClicked");
            // After the original is deleted, only the copy remains for the course.
            Assert.Equal(1, N($"\"ClassSessions\" where \"Course_ID\" = {c}"));
            Assert.False(Listed(id));
        }

        [Fact]
        public void SessionFormShowsItsDatesAndSavesDateOrLocationChanges()
        {
            int c = Course(), id = Session(c, 4);
            // A new value in pick list 5 gives the form a location to choose. Its returned id is
            // what Location_ID should hold after saving.
            int place = (int)Db($"insert into \"PickListValues\" (\"PickList_ID\", \"DisplayText\") values (5, '{Unique("Room")}') returning \"PickListValueID\"");
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, id);
            Application.DoEvents();
            var start = Field<DateTimePicker>(Form, "pickerStart");
            // The start picker shows its value in the general short date and time format g.
            Assert.Equal(start.Value.ToString("g"), start.Text);
            start.Value = start.Value.AddDays(1);
            Field<ToolStripButton>(Form, "buttonSave").PerformClick();
            // The session started at today+4 09:00, so moving it one day later stores today+5
            // 09:00.
            Assert.Equal(DateTime.Today.AddDays(5).AddHours(9), Db($"select \"StartDateTime\" from \"ClassSessions\" where \"ClassSessionID\" = {id}"));
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, id);
            Application.DoEvents();
            var location = Field<ComboBox>(Form, "comboLocation");
            location.SelectedValue = place;
            // SelectionChangeCommitted is raised by hand because setting SelectedValue in code
            // does not fire it.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(location, new object[] { EventArgs.Empty });
            Field<ToolStripButton>(Form, "buttonSave").PerformClick();
            Assert.Equal(place, Db($"select \"Location_ID\" from \"ClassSessions\" where \"ClassSessionID\" = {id}"));
        }

        [Fact]
        public void StudentRemovedInTheSelectDialogIsUnenrolled()
        {
            int c = Course(), id = Session(c, 2), p = Person();
            Enroll(id, p);
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, id);
            Application.DoEvents();
            var form = Form;
            // The dialog selects the one student, runs its remove handler and closes with OK. The
            // presenter then applies the removal, leaving no transcript.
            Answer<SelectStudents>(f =>
            {
                var grid = Field<GridBase>(f, "gridBaseSelectedStudents").GridView;
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Raise(f, "kryptonButtonRemoveSelected_Click");
                f.DialogResult = DialogResult.OK;
            });
            // The form is passed as the sender of the add handler, which opens SelectStudents.
            Raise(Program.ClassSessionFormPresenter, "EnrolledStudentsGrid_AddStudent", form);
            form.Close();
            Assert.Equal(0, N($"\"Transcript\" where \"ClassSession_ID\" = {id}"));
        }

        [Fact]
        public void EnrollIsOffWithNoSessionSelected()
        {
            Show("tabPageClassSessions");
            View.Grid.GridView.ClearSelection();
            // RaiseIdle lets idle-time handlers update the toolbar before the Enroll button's
            // Enabled is read.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.False(Field<ToolStrip>(View, "toolStrip").Items.OfType<ToolStripButton>().First(b => b.Text == "Enroll").Enabled);
        }

        [Fact]
        public void EnrolmentAddSetStatusRemoveAndTotals()
        {
            int c = Course(), id = Session(c, 2), p1 = Person(), p2 = Person();
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, id);
            Application.DoEvents();
            var form = Form;
            // The student cost of 7 is set before enrolling, so the saved total for the one
            // remaining student is 7.00.
            Field<NumericUpDown>(form, "numericStudentCost").Value = 7;
            Answer<SelectStudents>(f =>
            {
                // The rows added to StudentsToEnrollDataTable are what the presenter enrolls after
                // the dialog returns OK.
                foreach (int p in new[] { p1, p2 }) { var r = f.StudentsToEnrollDataTable.NewRow(); r["PERSONNELID"] = p; f.StudentsToEnrollDataTable.Rows.Add(r); }
                f.DialogResult = DialogResult.OK;
            });
            Raise(Program.ClassSessionFormPresenter, "EnrolledStudentsGrid_AddStudent", form);
            var grid = form.EnrolledStudentsGrid.Grid;
            Assert.Equal(2, N($"\"Transcript\" where \"ClassSession_ID\" = {id}"));
            Assert.Equal(2, grid.GridView.RowCount);
            grid.GridView.ClearSelection();
            grid.GridView.Rows[0].Selected = true;
            Answer<CompletionDateForm>(f => { f.Score = "90"; f.DialogResult = DialogResult.OK; });
            // Sets status 2 on the selected row through the completion dialog, whose answer gives
            // a score of 90. The query checks that status, score and completion date were all
            // stored.
            grid.PromptForCompletionDate(2);
            Assert.Equal(1, N($"\"Transcript\" where \"ClassSession_ID\" = {id} and \"Status_ID\" = 2 and \"Score\" = 90 and \"CompletionDate\" is not null"));
            grid.GridView.ClearSelection();
            // The student still at STATUSVALUE 0 is the one removed, so the completed student
            // stays.
            grid.GridView.Rows.Cast<DataGridViewRow>().First(r => (int)((DataRowView)r.DataBoundItem)["STATUSVALUE"] == 0).Selected = true;
            Answer(DialogResult.Yes);
            Raise(Program.ClassSessionFormPresenter, "EnrolledStudentsGrid_RemoveStudent", form);
            Assert.Equal(1, grid.GridView.RowCount);
            Assert.Equal(1, form.EnrolledStudentsGrid.AttendingStudentsCount);
            Save(form);
            // One enrolled student at 7 each gives 7.00, and the completed record has locked the
            // session: 1 7.00 1.
            Assert.Equal("1 7.00 1", Db($"select \"EnrolledStudents\" || ' ' || \"TotalStudentCost\" || ' ' || \"Locked\" from \"ClassSessions\" where \"ClassSessionID\" = {id}"));
        }

        [Fact]
        public void EnrolledStudentsShowTheSessionColumns()
        {
            int c = Course(), id = Session(c, 4);
            Enroll(id, Person());
            Program.ClassSessionFormPresenter.openClassSessionForm(FormMode.Edit, id);
            Application.DoEvents();
            var form = Form;
            var row = form.EnrolledStudentsGrid.Grid.GridView.Rows[0];
            // The enrolled grid also shows session columns: the course title and the start at
            // today+4 09:00.
            Assert.Equal(Db($"select \"CourseTitle\" from \"Courses\" where \"CourseID\" = {c}"), row.Cells["CourseTitle"].Value);
            Assert.Equal(DateTime.Today.AddDays(4).AddHours(9), row.Cells["StartDateTime"].Value);
            form.Close();
        }

        [Fact]
        public void RosterBlankExtraRowsAndCertificates()
        {
            int id = Session(Course(), 1);
            int p = Person();
            Enroll(id, p, 2);
            string name = Db($"select \"LastName\" from \"Personnel\" where \"PersonnelID\" = {p}").ToString();
            Show("tabPageClassSessions");
            Field<ToolStripComboBox>(View, "comboDateFilter").SelectedItem = "All Sessions";
            Select(View.Grid, "CLASSSESSIONID", id);
            // Roster options go through the roster handler with the option text as the argument,
            // and certificates through their own handler. Each option must open a preview whose
            // pages contain the person's last name.
            foreach (string option in new[] { "Class Roster", "Extra Rows...", "Blank Roster...", "Certificates" })
            {
                // An OK answer is registered before each option in case it asks something first.
                Answer(DialogResult.OK);
                Raise(List, option == "Certificates" ? "classSessionsView_PrintCertificatesButtonClicked" : "classSessionsView_ClassRosterButtonClicked", option);
                var preview = Application.OpenForms.OfType<PrintPreviewFormEx>().Last();
                Assert.Contains(preview.Viewer.PrintingSystem.Pages.SelectMany(b => b), b => b.Text?.Contains(name) == true);
                preview.Close();
            }
        }

        [Fact]
        public void ReminderOpensMailtoLinkToStudents()
        {
            int id = Session(Course(), 4);
            Enroll(id, Person(Unique("s") + "@x.org"));
            Show("tabPageClassSessions");
            Select(View.Grid, "CLASSSESSIONID", id);
            // XdgOpen captures the target that the reminder action opens. It must be a mailto link
            // starting with the student's address, which begins with s.
            Assert.StartsWith("mailto:s", XdgOpen(() => Raise(List, "classSessionsView_EmailReminderClicked")));
        }
    }
}
