using System.Linq;
using TelreRo.Common;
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

            var settings = AppSettings.Default;
            settings.RememberPassword = settings.LoginAutomatically = true;
            settings.PasswordHash = UserAccount.GetPasswordHash("admin");
            UserAccount.Logoff();
            Assert.True(main.LoginControl.Visible);
            main.LoginControl.InitializeLoginScreen();
            Assert.False(main.LoginControl.Visible);
            settings.RememberPassword = settings.LoginAutomatically = false;
            settings.PasswordHash = string.Empty;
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
