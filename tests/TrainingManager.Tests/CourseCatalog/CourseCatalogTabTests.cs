using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.CatalogTab
{
    [Collection("Bll")]
    public class CourseCatalogTabTests : IClassFixture<PersonnelTab.PersonnelFixture>
    {
        static CourseCatalogView View => Program.MainView.CourseCatalogView;
        static object Presenter => Program.CourseCatalogPresenter;
        static BindingSource List => (BindingSource)View.Grid.DataSource;
        static int[] Ids => List.Cast<DataRowView>().Select(r => (int)r["COURSEID"]).ToArray();
        static TreeView Tree => Field<TreeView>(View.CourseTreeView, "treeView1");
        static object Db(string sql) { var v = Scalar(sql); return v is DBNull ? null : v; }

        public CourseCatalogTabTests()
        {
            if (!Program.MainView.Visible) { Program.MainView.Show(); Application.DoEvents(); }
            // the Reports tab's course-combo refresh (its own job, tested there) is left out of these tests
            var f = typeof(Courses).GetField("CourseSaved", BindingFlags.Static | BindingFlags.NonPublic);
            var reports = Field<object>(Program.MainView, "reportUserControl1");
            f.SetValue(null, ((Delegate)f.GetValue(null))?.GetInvocationList().Where(d => d.Target != reports).Aggregate((Delegate)null, Delegate.Combine));
        }

        static CourseCategory NewCategory(int parent = -1)
        {
            var c = new CourseCategory();
            c.AddNew();
            c.CourseCategoryName = Unique("Cat ");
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
            Raise(Presenter, "importProcess1_ImportCompleted");
            View.CourseTreeView.SelectedGroupID = categoryID;
        }

        static void Call(object o, string method) =>
            typeof(GridBase).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, null);

        static CourseForm Open(Courses c)
        {
            Show(-1);
            List.Position = Array.IndexOf(Ids, c.CourseID);
            Raise(View, "toolStripButtonEditCourse_Click");
            return Application.OpenForms.OfType<CourseForm>().Last();
        }

        [Fact]
        public void ListShowsCoursesOfCategoryAndSubcategories()
        {
            var top = NewCategory();
            var c = CourseIn(NewCategory(top.CourseCategoryID));
            Show(top.CourseCategoryID);
            Assert.Equal(top.CourseCategoryID, View.SelectedCategoryID);
            Assert.Equal(top.CourseCategoryName, View.RightHeader.Text);
            Assert.Equal(new[] { c.CourseID }, Ids);
        }

        [Fact]
        public void NewCategoryGoesUnderSelectedOne()
        {
            var top = NewCategory();
            Show(top.CourseCategoryID);
            string name = Unique("New ");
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
            Raise(View.CourseTreeView, "treeView1_AfterLabelEdit", Tree, new NodeLabelEditEventArgs(Tree.SelectedNode, "Renamed"));
            Assert.Equal("Renamed", Db($"select \"CourseCategoryName\" from \"CourseCategory\" where \"CourseCategoryID\" = {a.CourseCategoryID}"));

            var target = Tree.Nodes.Find(b.CourseCategoryID.ToString(), true)[0];
            Raise(View.CourseTreeView, "treeView1_TreeViewNodeDropped", Tree, new TreeNodeDroppedEventArgs(Tree.SelectedNode, target));
            Assert.Equal(b.CourseCategoryID, Db($"select \"ParentCourseCategory_ID\" from \"CourseCategory\" where \"CourseCategoryID\" = {a.CourseCategoryID}"));
        }

        [Fact]
        public void CategoryDeleteRemovesItsSubcategoriesAndCourses()
        {
            var top = NewCategory();
            var sub = NewCategory(top.CourseCategoryID);
            var c = CourseIn(sub);
            var other = NewCourse();
            Show(top.CourseCategoryID);
            Answer(DialogResult.Yes);
            Raise(Presenter, "courseCatalogView_DeleteCourseCategoryClicked");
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
            var log = new System.Collections.Generic.List<string>();
            View.Grid.RowCountChanged += (o, e) => log.Add(o + "/" + View.Grid.GridView.RowCount);
            List.ListChanged += (o, e) => log.Add("LC" + e.ListChangedType);
            ((DataView)List.List).ListChanged += (o, e) => log.Add("DV" + e.ListChangedType);
            View.Grid.GridView.RowsRemoved += (o, e) => log.Add("RR");
            View.Grid.GridView.DataBindingComplete += (o, e) => log.Add("DBC");
            log.Add(List.List.GetType().Name);
            View.SearchBox.Text = c.CourseTitle;
            Raise(Presenter, "courseCatalogView_NewFilterSelected");
            Assert.Equal(new[] { c.CourseID }, Ids);
            Assert.Equal(1, View.Grid.GridView.RowCount);
            System.IO.File.WriteAllText("/tmp/catalog-dbg.txt", string.Join(",", log));
            Assert.Contains("1 Item", Field<ToolStripStatusLabel>(Program.MainView, "toolStripStatusLabelItemCount").Text);
            View.SearchBox.Text = "";
        }

        [Fact]
        public void SortIsSavedInSettings()
        {
            NewCourse();
            Show(-1);
            var column = View.Grid.GridView.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "Course Title");
            View.Grid.GridView.Sort(column, System.ComponentModel.ListSortDirection.Descending);
            Assert.Equal("COURSETITLE DESC", AppSettings.Default.SortExpressionCourses.ToUpperInvariant());
        }

        [Fact]
        public void ChosenColumnsAreShown()
        {
            Show(-1);
            Answer<SelectColumns>(f =>
            {
                foreach (ListViewItem i in Field<ListView>(f, "listViewColumns").Items) i.Checked = i.SubItems[1].Text == "Credits" || i.Checked && i.SubItems[1].Text != "Course Number";
                Field<Button>(f, "buttonOk").PerformClick();
            });
            Call(View.Grid, "SelectColumns");
            var shown = View.Grid.GridView.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();
            Assert.Contains("Credits", shown);
            Assert.DoesNotContain("Course Number", shown);
        }
    }
}
