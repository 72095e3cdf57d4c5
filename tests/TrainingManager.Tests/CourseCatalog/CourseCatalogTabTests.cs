/*
 * Drives the Course Catalog tab of the shared main window by raising the view's, tree's and
 * presenter's private event handlers through Raise, then checks the result in the database by SQL
 * and in the grid's bound rows. Handlers that open modal dialogs are raised only after a timer
 * (Answer, or Then) has been set to answer them; those timers derive their cleanup from Answering,
 * so leftovers are disposed at the end of each test. Categories, courses, sessions and people are
 * created through the business objects and fixture helpers with unique names, so each test finds
 * its own rows. The constructor shows the main window and unhooks the Reports control from Courses
 * before any test runs.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.CatalogTab
{
    /// <summary>
    /// The Bll collection keeps xUnit from running this class in parallel with the other classes in
    /// that collection, which share the database and the main window.
    /// </summary>
    [Collection("Bll")]
    public class CourseCatalogTabTests : Answering, IClassFixture<PersonnelTab.PersonnelFixture>
    {
        static CourseCatalogView View => Program.MainView.CourseCatalogView;
        static object Presenter => Program.CourseCatalogPresenter;
        static BindingSource List => (BindingSource)View.Grid.DataSource;
        /// <summary>
        /// Reads the BindingSource in its current order and filter, so an index into Ids is also a
        /// position in List.
        /// </summary>
        static int[] Ids => List.Cast<DataRowView>().Select(r => (int)r["COURSEID"]).ToArray();
        /// <summary>
        /// The category tree is a private TreeView inside the view's tree control.
        /// </summary>
        static TreeView Tree => Field<TreeView>(View.CourseTreeView, "treeView1");
        /// <summary>
        /// A null column comes back as DBNull; turning it into null lets Assert.Null and
        /// comparisons against expected values work directly.
        /// </summary>
        static object Db(string sql) { var v = Scalar(sql); return v is DBNull ? null : v; }

        public CourseCatalogTabTests()
        {
            // Shown once for the whole run, with pending messages processed, so controls have
            // handles before handlers are raised.
            if (!Program.MainView.Visible) { Program.MainView.Show(); Application.DoEvents(); }
            // the Reports tab's course-combo refresh (its own job, tested there) is left out of these tests
            Unhook(Field<object>(Program.MainView, "reportUserControl1"), typeof(Courses));
        }

        static CourseCategory NewCategory(int parent = -1)
        {
            var c = new CourseCategory();
            c.AddNew();
            c.CourseCategoryName = Unique("Cat ");
            // A parent of -1 marks a top-level category, as the typed-category test expects of a
            // category created under the top.
            c.ParentCourseCategory_ID = parent;
            c.Save();
            return c;
        }

        static Courses CourseIn(CourseCategory cat)
        {
            var c = NewCourse();
            c.CourseCategory_ID = cat.CourseCategoryID;
            c.Save();
            return c;
        }

        static void Show(int categoryID)
        {
            // The presenter's import-completed handler is raised to reload the catalog, so rows
            // the test has just written can appear before the category is selected.
            Raise(Presenter, "importProcess1_ImportCompleted");
            View.CourseTreeView.SelectedGroupID = categoryID;
        }

        /// <summary>
        /// Invokes a private parameterless method declared on GridBase, used here to open the
        /// column chooser.
        /// </summary>
        static void Call(object o, string method) =>
            typeof(GridBase).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);

        static CourseForm Open(Courses c)
        {
            // Category -1 lists courses of every category, so the course can be located in Ids.
            Show(-1);
            // Since Ids follows the BindingSource's order, the index found there is the list
            // position of the course.
            List.Position = Array.IndexOf(Ids, c.CourseID);
            Raise(View, "toolStripButtonEditCourse_Click");
            // The course form stays open after the handler returns, so the last CourseForm in
            // OpenForms is the one just opened.
            return Application.OpenForms.OfType<CourseForm>().Last();
        }

        [Fact]
        public void ListShowsTheCoursesAfterLogin()
        {
            Shell.ShellTests.WithNewMain(main =>
            {
                Program.CourseCatalogPresenter = null; // built by the login, as at the program's start
                main.LoginControl.LoginName = "admin";
                main.LoginControl.Password = "admin";
                Assert.True(main.LoginControl.LogIn());
                // The row count right after login is compared with the count after an explicit
                // refresh, so equal counts show the login already loaded the list.
                int shown = main.CourseCatalogView.Grid.GridView.RowCount;
                Raise(Program.CourseCatalogPresenter, "courseCatalogView_RefreshClicked");
                Assert.Equal(main.CourseCatalogView.Grid.GridView.RowCount, shown);
            });
        }

        [Fact]
        public void ListShowsCoursesOfCategoryAndSubcategories()
        {
            var top = NewCategory();
            var c = CourseIn(NewCategory(top.CourseCategoryID));
            Show(top.CourseCategoryID);
            Assert.Equal(top.CourseCategoryID, View.SelectedCategoryID);
            Assert.Equal(top.CourseCategoryName, View.RightHeader.Text);
            // The course sits in a subcategory, yet selecting the top category lists it, and only
            // it, since both categories are new.
            Assert.Equal(new[] { c.CourseID }, Ids);
        }

        [Fact]
        public void NewCategoryGoesUnderSelectedOne()
        {
            var top = NewCategory();
            Show(top.CourseCategoryID);
            string name = Unique("New ");
            // The answer is set up before Raise because the category dialog is modal and blocks
            // the handler until it is answered.
            Answer<CourseCategoryForm>(f => { f.CourseCategoryText = name; f.DialogResult = DialogResult.OK; });
            Raise(View.CourseTreeView, "toolStripButtonNewCourseCategory_Click");
            Assert.Equal(top.CourseCategoryID, Db($"select \"ParentCourseCategory_ID\" from \"CourseCategory\" where \"CourseCategoryName\" = '{name}'"));
            Assert.Equal(name, View.SelectedCategoryText);
        }

        [Fact]
        public void CategoryIsRenamedAndMoved()
        {
            var a = NewCategory();
            var b = NewCategory();
            Show(a.CourseCategoryID);
            // Show made the node for category a the selected node, so the label edit on it renames
            // a.
            Raise(View.CourseTreeView, "treeView1_AfterLabelEdit", Tree, new NodeLabelEditEventArgs(Tree.SelectedNode, "Renamed"));
            Assert.Equal("Renamed", Db($"select \"CourseCategoryName\" from \"CourseCategory\" where \"CourseCategoryID\" = {a.CourseCategoryID}"));

            var target = Tree.Nodes.Find(b.CourseCategoryID.ToString(), true)[0];
            // Dropping a's node on b's node should make b the parent of a in the database.
            Raise(View.CourseTreeView, "treeView1_TreeViewNodeDropped", Tree, new TreeNodeDroppedEventArgs(Tree.SelectedNode, target));
            Assert.Equal(b.CourseCategoryID, Db($"select \"ParentCourseCategory_ID\" from \"CourseCategory\" where \"CourseCategoryID\" = {a.CourseCategoryID}"));
        }

        [Fact]
        public void CategoryDroppedOnItsOwnSubcategoryStaysWhereItIs()
        {
            var top = NewCategory();
            var sub = NewCategory(top.CourseCategoryID);
            Show(sub.CourseCategoryID);
            var tree = (KZTreeView)Tree;
            TreeNode parent = Tree.Nodes.Find(top.CourseCategoryID.ToString(), true)[0], child = Tree.Nodes.Find(sub.CourseCategoryID.ToString(), true)[0];
            tree.DraggingNode = parent;
            // DragEventArgs carries screen coordinates, so a point two pixels inside the child
            // node's bounds is converted with PointToScreen.
            var at = Tree.PointToScreen(new System.Drawing.Point(child.Bounds.X + 2, child.Bounds.Y + 2));
            Raise(tree, "KZTreeView_DragDrop", tree, new DragEventArgs(new DataObject(parent), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
            // The parent must still be above its child in the tree and keep its stored parent, so
            // the drop onto its own subcategory is refused.
            Assert.Same(parent, child.Parent);
            Assert.Equal(top.ParentCourseCategory_ID, Db($"select \"ParentCourseCategory_ID\" from \"CourseCategory\" where \"CourseCategoryID\" = {top.CourseCategoryID}"));
        }

        [Fact]
        public void CategoryDeleteRemovesItsSubcategoriesAndCourses()
        {
            var top = NewCategory();
            var sub = NewCategory(top.CourseCategoryID);
            var c = CourseIn(sub);
            // A course outside the deleted category, which must survive the delete.
            var other = NewCourse();
            Show(top.CourseCategoryID);
            Answer(DialogResult.Yes);
            Raise(Presenter, "courseCatalogView_DeleteCourseCategoryClicked");
            // The in-list covers both categories, so null means neither row remains.
            Assert.Null(Db($"select 1 from \"CourseCategory\" where \"CourseCategoryID\" in ({top.CourseCategoryID}, {sub.CourseCategoryID})"));
            Assert.Null(Db($"select 1 from \"Courses\" where \"CourseID\" = {c.CourseID}"));
            Assert.NotNull(Db($"select 1 from \"Courses\" where \"CourseID\" = {other.CourseID}"));
            Assert.Empty(Tree.Nodes.Find(top.CourseCategoryID.ToString(), true));
        }

        [Fact]
        public void SearchBoxFiltersAndStatusBarCountsRows()
        {
            var c = NewCourse();
            NewCourse();
            Show(-1);
            // The title is unique, so filtering by it should leave only course c.
            View.SearchBox.Text = c.CourseTitle;
            Raise(Presenter, "courseCatalogView_NewFilterSelected");
            Assert.Equal(new[] { c.CourseID }, Ids);
            Assert.Equal(1, View.Grid.GridView.RowCount);
            // Pending messages are processed before the status label is read.
            Application.DoEvents();
            Assert.Contains("1 Item", Field<ToolStripStatusLabel>(Program.MainView, "toolStripStatusLabelItemCount").Text);
            // The search text is cleared so later tests on the shared view are not filtered.
            View.SearchBox.Text = "";
        }

        [Fact]
        public void SortIsSavedInSettings()
        {
            NewCourse();
            Show(-1);
            var column = View.Grid.GridView.Columns[0];
            View.Grid.GridView.Sort(column, System.ComponentModel.ListSortDirection.Descending);
            // Compared case-insensitively and without square brackets, so a setting such as
            // [Title] DESC matches TITLE DESC.
            Assert.Equal(column.DataPropertyName.ToUpperInvariant() + " DESC", AppSettings.Default.SortExpressionCourses.ToUpperInvariant().Replace("[", "").Replace("]", ""));
        }

        [Fact]
        public void ChosenColumnsAreShown()
        {
            Show(-1);
            Answer<SelectColumns>(f =>
            {
                // Credits is checked and Course Number unchecked; every other column keeps its
                // state, since for them the expression reduces to i.Checked.
                foreach (ListViewItem i in Field<ListView>(f, "listViewColumns").Items) i.Checked = i.SubItems[1].Text == "Credits" || i.Checked && i.SubItems[1].Text != "Course Number";
                Field<Button>(f, "buttonOk").PerformClick();
            });
            // The column chooser opens modally and is answered by the timer set up above.
            Call(View.Grid, "SelectColumns");
            var shown = View.Grid.GridView.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
            Assert.Contains("Credits", shown);
            Assert.DoesNotContain("Course Number", shown);
        }

        /// <summary>Answers the next modal dialog other than <paramref name="not"/> within 5 seconds.</summary>
        static Timer Then(DialogResult r, Form not)
        {
            // Polls every 50 ms for the newest visible modal form other than not, for at most five
            // seconds from now.
            var until = DateTime.Now.AddSeconds(5);
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x != not);
                // Nothing found before the deadline means wait for the next tick.
                if (f == null && DateTime.Now < until) return;
                // The timer disposes itself on the first form found or at the deadline, so it
                // answers at most one dialog; not lets it skip a form already open, such as the
                // dialog whose own answer opens the next one.
                t.Dispose();
                if (f != null) f.DialogResult = r;
            };
            t.Start();
            return Scoped(t);
        }

        /// <summary>Closes a course form, saying No if it asks to save.</summary>
        static void Close(Form f)
        {
            // The using disposes the timer once Close returns, so a save prompt that never came
            // cannot be answered later.
            using (Then(DialogResult.No, f)) f.Close();
        }

        static Transcript Trained(Courses c)
        {
            var t = new Transcript();
            t.AddNew();
            // A training record for a new person in a session of the course held today.
            t.ClassSession_ID = NewSession(c, DateTime.Today).ClassSessionID;
            t.Course_ID = c.CourseID;
            t.Personnel_ID = NewPerson().PersonnelID;
            t.Status_ID = 2;
            t.Save();
            return t;
        }

        static void Type(Form f, string control, string text)
        {
            var c = Field<Control>(f, control);
            c.Text = text;
            // Setting Text alone does not reach the bound object, so the first binding writes the
            // value to the data source.
            c.DataBindings[0].WriteValue();
        }

        [Fact]
        public void NewCourseIsSavedInSelectedCategory()
        {
            // Courses with a TransactionID and an ID above 1 are collected as Hashtable keys, with
            // unused values, and deleted through Courses.DeleteCourses before the test.
            var ids = new Hashtable();
            using (var db = new FbConnection(TestDatabase.TrainingManager))
            {
                db.Open();
                var r = new FbCommand("select \"CourseID\" from \"Courses\" where \"TransactionID\" is not null and \"CourseID\" > 1", db).ExecuteReader();
                while (r.Read()) ids[r.GetInt32(0)] = null;
            }
            Courses.DeleteCourses(ids);
            var cat = NewCategory();
            Show(cat.CourseCategoryID);
            Raise(View, "toolStripButtonNewCourse_Click");
            var form = Application.OpenForms.OfType<CourseForm>().Last();
            Assert.Equal(FormMode.New, form.Mode);
            string title = Unique("New course ");
            Type(form, "textBoxCourseName", title);
            Type(form, "richTextBox1", "Some notes");
            // Then answers with Cancel a dialog other than the course form that appears after the
            // save.
            using (Then(DialogResult.Cancel, form)) Raise(form, "toolStripButtonSave_Click");
            // The notes are stored as UTF-16 bytes, so they are decoded with Encoding.Unicode.
            Assert.Equal("Some notes", System.Text.Encoding.Unicode.GetString((byte[])Db($"select \"NOTES\" from \"Courses\" where \"CourseTitle\" = '{title}'")));
            Assert.Equal(cat.CourseCategoryID, Db($"select \"CourseCategory_ID\" from \"Courses\" where \"CourseTitle\" = '{title}'"));
            // Saving the new course also writes exactly one version history row.
            Assert.Equal(1, Convert.ToInt32(Db($"select count(*) from \"CourseVersionHistory\" v join \"Courses\" c on c.\"CourseID\" = v.\"Course_ID\" where c.\"CourseTitle\" = '{title}'")));
            Assert.False(form.Visible);
            // The category is new, so the saved course is its only row.
            Assert.Single(Ids);
        }

        [Fact]
        public void TrialRefusesNewCourseAtItsLimit()
        {
            var made = new System.Collections.Generic.List<int>();
            try
            {
                while (Courses.TotalRecordCount < Program.TrialRecordLimit) made.Add(NewCourse(0).CourseID);
                int before = Application.OpenForms.OfType<CourseForm>().Count();
                using (Answer(DialogResult.OK)) Raise(View, "toolStripButtonNewCourse_Click");
                // The refusal is answered with OK, and no new course form may have opened.
                Assert.Equal(before, Application.OpenForms.OfType<CourseForm>().Count());
            }
            finally { if (made.Count > 0) Scalar($"delete from \"Courses\" where \"CourseID\" in ({string.Join(",", made)})"); }
        }

        [Fact]
        public void OpenedCourseShowsItsPlanAndSavesEdits()
        {
            var c = NewCourse();
            var a = new TrainingTemplateItems();
            a.AddNew();
            a.Course_ID = c.CourseID;
            a.TemplateType_ID = 4;
            a.Record_ID = NewPerson().PersonnelID;
            a.InitialType = "Immediately";
            a.RecertificationRequirement_ID = 0;
            a.Save();
            var form = Open(c);
            Assert.Equal(FormMode.Edit, form.Mode);
            Assert.Equal(c.CourseTitle, Field<Control>(form, "textBoxCourseName").Text);
            // The one training plan item made above should be the only row in the plan grid.
            Assert.Equal(1, ((DataView)form.TrainingPlanControl.Grid.GridView.DataSource).Count);
            Field<Control>(form, "textBoxCourseName").Text = "Edited " + c.CourseTitle; // typed, the box not left: saving validates it
            // Then answers with No a prompt that appears after the save.
            using (Then(DialogResult.No, form)) Raise(form, "toolStripButtonSave_Click");
            Assert.Equal("Edited " + c.CourseTitle, Db($"select \"CourseTitle\" from \"Courses\" where \"CourseID\" = {c.CourseID}"));
        }

        [Fact]
        public void VersionsAreAddedEditedAndDuplicatesRefused()
        {
            var c = NewCourse();
            var form = Open(c);
            var history = form.VersionHistoryControl;
            string count = $"select count(*) from \"CourseVersionHistory\" where \"Course_ID\" = {c.CourseID}";
            Answer<CourseVersionForm>(f => { Field<NumericUpDown>(f, "numericVersion").Value = 2; f.DialogResult = DialogResult.OK; });
            Raise(history, "toolStripButtonNewVersion_Click");
            // The course starts with one version, so adding version 2 makes two rows in the
            // database and the grid.
            Assert.Equal(2, Convert.ToInt32(Db(count)));
            Assert.Equal(2, history.Grid.GridView.RowCount);

            // Version 2 is entered again; the nested Then answers with OK the dialog that appears
            // beyond the version form, and the count stays at two.
            Answer<CourseVersionForm>(f => { Then(DialogResult.OK, f); Field<NumericUpDown>(f, "numericVersion").Value = 2; f.DialogResult = DialogResult.OK; });
            Raise(history, "toolStripButtonNewVersion_Click");
            Assert.Equal(2, Convert.ToInt32(Db(count)));

            history.Grid.GridView.ClearSelection();
            history.Grid.GridView.Rows[0].Selected = true;
            Answer<CourseVersionForm>(f => { Field<DateTimePicker>(f, "pickerEffective").Value = new DateTime(2001, 2, 3); f.DialogResult = DialogResult.OK; });
            Raise(history, "toolStripButtonEditVersion_Click");
            // The minimum effective date shows the first row's version was edited, not a new row
            // added.
            Assert.Equal(new DateTime(2001, 2, 3), Db($"select min(\"EffectiveDate\") from \"CourseVersionHistory\" where \"Course_ID\" = {c.CourseID}"));
            // Closed with No so the form does not save again.
            Close(form);
        }

        [Fact]
        public void DeleteSetsInactiveOrDeletes()
        {
            var a = NewCourse();
            var b = NewCourse();
            Trained(a);
            Show(-1);
            List.Position = Array.IndexOf(Ids, a.CourseID);
            View.Grid.GridView.ClearSelection();
            View.Grid.GridView.Rows[List.Position].Selected = true;
            // Course a has a training record; answering No should leave the course but set it to
            // status 16, Inactive, and take it off the list.
            Answer<ConfirmRecordDelete>(f => f.DialogResult = DialogResult.No);
            Raise(View, "toolStripButtonDeleteCourse_Click");
            Assert.Equal(16, Db($"select \"Status_ID\" from \"Courses\" where \"CourseID\" = {a.CourseID}"));
            Assert.DoesNotContain(a.CourseID, Ids);

            View.Grid.GridView.ClearSelection();
            View.Grid.GridView.Rows[Array.IndexOf(Ids, b.CourseID)].Selected = true;
            // Course b has no records, so a plain Yes answer should delete it outright.
            Then(DialogResult.Yes, null);
            Raise(View, "toolStripButtonDeleteCourse_Click");
            Assert.Null(Db($"select 1 from \"Courses\" where \"CourseID\" = {b.CourseID}"));
            Assert.DoesNotContain(b.CourseID, Ids);
        }

        [Fact]
        public void DeleteWithAllRecordsLeavesNoSessionsVersionsOrAssignments()
        {
            var c = NewCourse();
            Trained(c);
            Scalar($"insert into \"TrainingTemplateItems\" (\"Course_ID\", \"TemplateType_ID\", \"Record_ID\") values ({c.CourseID}, 4, 1)");
            Show(-1);
            View.Grid.GridView.ClearSelection();
            View.Grid.GridView.Rows[Array.IndexOf(Ids, c.CourseID)].Selected = true;
            Answer<ConfirmRecordDelete>(f => { Then(DialogResult.Yes, f); f.DialogResult = DialogResult.Yes; });   // "Yes, delete all records.", then Yes
            Raise(View, "toolStripButtonDeleteCourse_Click");
            Assert.Null(Db($"select 1 from \"Courses\" where \"CourseID\" = {c.CourseID}"));
            // One query sums the four counts from rdb$database, Firebird's one-row table; Firebird
            // returns count as a 64-bit integer, hence 0L.
            Assert.Equal(0L, Db($"select (select count(*) from \"ClassSessions\" where \"Course_ID\" = {c.CourseID}) + (select count(*) from \"Transcript\" where \"Course_ID\" = {c.CourseID})" +
                $" + (select count(*) from \"CourseVersionHistory\" where \"Course_ID\" = {c.CourseID}) + (select count(*) from \"TrainingTemplateItems\" where \"Course_ID\" = {c.CourseID}) from rdb$database"));
        }

        [Fact]
        public void SearchPickListChoosesTheTrainer()
        {
            var trainer = NewPerson();
            // Marked as a trainer so the trainer search can find this person.
            trainer.IsTrainer = true;
            trainer.Save();
            var form = Open(NewCourse());
            // The dialog's row count and label are captured inside the timer callback and asserted
            // only after the form is closed, so a failed check does not leave the course form
            // open.
            int rows = -1;
            string count = null;
            Answer<SearchForm>(f =>
            {
                Field<Control>(f, "kryptonTextBoxSearch").Text = trainer.LastName;
                count = Field<Control>(f, "kryptonLabelRecordCount").Text;
                var grid = Field<DataGridView>(f, "kzDataGridViewSearch");
                rows = grid.Rows.Count;
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().First(r => (int)((DataRowView)r.DataBoundItem)["PERSONNELID"] == trainer.PersonnelID).Selected = true;
                f.DialogResult = DialogResult.OK;
            });
            Raise(form, "kryptonButtonSearchTrainers_Click");
            // The chosen row's PERSONNELID should become the course's default trainer.
            Assert.Equal(trainer.PersonnelID, form.DataSource.DefaultTrainer_ID);
            Close(form);
            Assert.Equal(1, rows);
            Assert.Equal("Record Count: 1", count);
        }

        [Fact]
        public void CategoryTypedIntoTheCourseFormGoesUnderTheTopAndKeepsTheStatus()
        {
            var c = NewCourse();
            var form = Open(c);
            string name = Unique("Typed ");
            Field<ComboBox>(form, "comboBoxCourseStatus").SelectedValue = 16; // Inactive
            var category = Field<ComboBox>(form, "comboBoxCourseCategory");
            category.Focus(); // the name typed into the box, then Save & Close clicked
            form.CourseCategoryText = name;
            TypedKey(category);
            // The new category dialog shown during save is accepted, and the answer timer is
            // disposed once the save returns.
            using (Answer<CourseCategoryForm>(f => f.DialogResult = DialogResult.OK))
                Raise(form, "toolStripButtonSave_Click");
            Assert.True(form.IsDisposed);
            // The typed category is created at the top level, and the course keeps the Inactive
            // status chosen before saving.
            Assert.Equal(-1, Db($"select \"ParentCourseCategory_ID\" from \"CourseCategory\" where \"CourseCategoryName\" = '{name}'"));
            Assert.Equal(16, Db($"select \"Status_ID\" from \"Courses\" where \"CourseID\" = {c.CourseID}"));
            Assert.Equal(name, View.SelectedCategoryText);
        }

        [Fact]
        public void CategoryCancelledAtSaveIsAskedOnceAndTheCourseClosesWithoutIt()
        {
            var c = NewCourse();
            var form = Open(c);
            var category = Field<ComboBox>(form, "comboBoxCourseCategory");
            category.Focus();
            form.CourseCategoryText = Unique("Typed ");
            TypedKey(category);
            int asked = 0; // every dialog is cancelled: New Category, and a "save your changes?" prompt if one comes
            Action<Form> cancel = null;
            // The answer re-arms itself for the next dialog; a form already given Cancel but not
            // yet closed has a result other than None, so it is not counted twice.
            cancel = f => { if (f.DialogResult == DialogResult.None) asked++; f.DialogResult = DialogResult.Cancel; Answer(cancel); };
            using (Answer(cancel)) Raise(form, "toolStripButtonSave_Click");
            // One count means the category dialog was asked once and no save prompt followed.
            Assert.Equal(1, asked);
            Assert.True(form.IsDisposed);
            // Without the cancelled category the course's category stays at -1.
            Assert.Equal(-1, Db($"select \"CourseCategory_ID\" from \"Courses\" where \"CourseID\" = {c.CourseID}"));
        }

        [Fact]
        public void ExportWritesTheCourseList()
        {
            var c = NewCourse();
            // A unique file name in the temp folder keeps runs from reading each other's exports.
            string file = Path.Combine(Path.GetTempPath(), Unique("courses") + ".csv"), type = null;
            Answer<ExportDataForm>(f =>
            {
                type = f.SelectedRecordType;
                Field<Control>(f, "textBoxFile").Text = file;
                // A nested Then answers with No the dialog that appears after OK is clicked.
                Then(DialogResult.No, f);
                Field<Button>(f, "buttonOk").PerformClick();
            });
            Raise(View, "toolStripButtonExportCourses_Click");
            Assert.Equal("Courses", type);
            // The written file must contain the new course's title.
            Assert.Contains(c.CourseTitle, File.ReadAllText(file));
        }
    }
}
