using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TrainingManager.IntegrationTests;
using Xunit;

namespace TrainingManager.Tests.Shell
{
    public class ShellTests
    {
        public ShellTests() => new Bll.BllFixture();

        [Fact]
        public void StartLogsInToTheMainWindowWithItsTabs()
        {
            var main = Program.MainView ??= new Main(new Form());
            main.Show();
            Application.DoEvents();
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
            Assert.Equal(new[] { "tabPageCourseCatalog", "tabPageClassSessions", "tabPagePersonnel", "tabPageAssignTraining", "tabPageReports" },
                main.SelectedTab.Parent.Controls.Cast<TabPage>().Select(t => t.Name));
            Assert.False(Program.IsLicensed());
        }

        [Fact]
        public void PasswordChangeNeedsTheCurrentPassword()
        {
            Assert.Equal("8C6976E5B5410415BDE908BD4DEE15DFB167A9C873FC4BB8A81F6F2AB448A918", UserAccount.GetPasswordHash("admin"));
            UserAccount.Logoff();
            Assert.Throws<TrainingRecordAccessDeniedException>(() => UserAccount.ChangePassword("admin", "new", "wrong"));
            UserAccount.ChangePassword("admin", "new", "admin");
            try
            {
                Assert.False(UserAccount.Login("admin", "admin"));
                Assert.True(UserAccount.Login("admin", "new"));
            }
            finally
            {
                UserAccount.ChangePassword("admin", "admin", "new");
            }
        }

        [Fact]
        public void AboutHiddenToolsRunAgainstTheDatabase()
        {
            var tests = new IntegrationTestFactory().IntegrationTests.ToList();
            Assert.All(tests, t => Assert.Equal("Passed", t.DisplayResult));
            Assert.Contains("DATA VALIDATION REPORT", new UpdateDataForWebEdition().ReportText);
        }
    }
}
