using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.PersonnelTab
{
    [Collection("Bll")]
    public class PersonnelTabTests : IClassFixture<PersonnelFixture>
    {
        static void Reload() => Raise(Program.PersonnelListPresenter, "personnelView_RefreshClicked");

        [Fact]
        public void TabListsPeopleOfGroupAndSubgroups()
        {
            int g = Group(), h = Group(g);
            var p = NewPerson();
            Scalar($"update \"Personnel\" set \"PersonnelGroup_ID\" = {h} where \"PersonnelID\" = {p.PersonnelID}");
            Reload();
            Tab.PersonnelTreeView.SelectedGroupID = g;
            Assert.Equal(new[] { p.PersonnelID }, Ids);
            Assert.Equal(Tab.PersonnelTreeView.SelectedGroupText, Tab.RightHeader.Text);
        }
    }
}
