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
        [Fact]
        public void TabListsPeopleOfGroupAndSubgroups()
        {
            var p = NewPerson();
            Tab.PersonnelTreeView.SelectedGroupID = -1;
            Assert.Contains(((BindingSource)Tab.Grid.DataSource).Cast<DataRowView>(), r => (int)r["PERSONNELID"] == p.PersonnelID);
        }
    }
}
