using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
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
        static DataRowView[] Rows => ((BindingSource)View.Grid.DataSource).Cast<DataRowView>().ToArray();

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

        static void Reload()
        {
            Raise(Program.CourseCatalogPresenter, "importProcess1_ImportCompleted");
        }

        [Fact]
        public void ListShowsCoursesOfCategoryAndSubcategories()
        {
            var top = NewCategory();
            var sub = NewCategory(top.CourseCategoryID);
            var c = CourseIn(sub);
            Reload();
            View.CourseTreeView.SelectedGroupID = top.CourseCategoryID;
            Assert.Equal(top.CourseCategoryID, View.SelectedCategoryID);
            Assert.Equal(new[] { c.CourseID }, Rows.Select(r => (int)r["COURSEID"]));
        }
    }
}
