using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.SessionsTab
{
    [Collection("Bll")]
    public class ClassSessionsTabTests : IClassFixture<PersonnelTab.PersonnelFixture>
    {
        static ClassSessionsView View => Program.MainView.ClassSessionsView;
        static DataRowView[] Rows => ((BindingSource)View.Grid.DataSource).Cast<DataRowView>().ToArray();

        [Fact]
        public void ListLoadsWhenTabShown()
        {
            var s = NewSession(NewCourse(), DateTime.Today.AddDays(3));
            Program.MainView.SelectedTab = Program.MainView.ClassSessionsView.Parent as TabPage;
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Contains(Rows, r => (int)r["CLASSSESSIONID"] == s.ClassSessionID);
        }
    }
}
