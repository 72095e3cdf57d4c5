/*
 * Drives the Assign Training tab through the running application's views and presenters, and
 * checks both what the grid lists and what is stored in TrainingTemplateItems. Assign and Group
 * insert rows straight with SQL. Row reads a saved item back as one space-separated string of
 * course, template type, record, rule, value and unit id, with a dash when there is no unit id.
 * Each dialog's handling is registered with Answer before the presenter or view handler that opens
 * it is raised. Fill sets the form's fields and then clicks its Save button. Handlers are raised
 * by their private method names through Raise.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;
using static TrainingManager.Tests.SessionsTab.SessionsFixture;

namespace TrainingManager.Tests.SessionsTab
{
    [Collection("Bll")]
    public class AssignmentsTabTests : Answering, IClassFixture<SessionsFixture>
    {
        static AssignTrainingView View => Program.MainView.AssignTrainingView;
        static object List => Program.AssignmentsListPresenter;
        /// <summary>
        /// When no row matches, Row returns null, which the delete test relies on.
        /// </summary>
        static string Row(int id) => Scalar($"select \"Course_ID\" || ' ' || \"TemplateType_ID\" || ' ' || \"Record_ID\" || ' ' || \"RecertificationRequirement_ID\" || ' ' || \"RecertificationValue\" || ' ' || coalesce(\"RecertificationUnit_ID\", '-') from \"TrainingTemplateItems\" where \"TrainingTemplateItemID\" = {id}")?.ToString();
        /// <summary>
        /// Inserts a minimal item with rule 0 and InitialType By Hire Date, and returns the new id
        /// through the returning clause.
        /// </summary>
        static int Assign(int course, int type, int record) => (int)Scalar($"insert into \"TrainingTemplateItems\" (\"Course_ID\", \"TemplateType_ID\", \"Record_ID\", \"InitialType\", \"RecertificationRequirement_ID\", \"DateCreated\", \"DateUpdated\") values ({course}, {type}, {record}, 'By Hire Date', 0, current_timestamp, current_timestamp) returning \"TrainingTemplateItemID\"");
        /// <summary>
        /// Unique keeps group names distinct.
        /// </summary>
        static int Group() => (int)Scalar($"insert into \"PersonnelGroups\" (\"PersonnelGroupName\", \"DateCreated\", \"DateUpdated\") values ('{Unique("G")}', current_timestamp, current_timestamp) returning \"PersonnelGroupID\"");

        /// <summary>
        /// Calls the view's private click handler for the named button spec and passes that button
        /// as the sender.
        /// </summary>
        static void Filter(string button)
        {
            Raise(View, button + "_Click", Field<ButtonSpecAny>(View, button));
        }

        [Fact]
        public void ListShowsAssignmentsByType()
        {
            // One item of each type is made for the same course, so each filter can be checked for
            // its own row.
            int c = Course(), g = Group(), byGroup = Assign(c, 7, g), byPerson = Assign(c, 4, Person());
            Show("tabPageAssignTraining");
            Filter("buttonSpecGroup");
            var rows = Rows(View.Grid);
            Assert.Contains(rows, r => (int)r["TRAININGTEMPLATEITEMID"] == byGroup);
            // Every row under the Group filter must be of type Group, not only the row added here.
            Assert.All(rows, r => Assert.Equal("Group", r["REQTYPE"]));
            Filter("buttonSpecIndividual");
            Assert.Contains(Rows(View.Grid), r => (int)r["TRAININGTEMPLATEITEMID"] == byPerson);
            Assert.All(Rows(View.Grid), r => Assert.Equal("Individual", r["REQTYPE"]));
            Filter("buttonSpecAll");
            // The All filter lists the individual item too.
            Assert.Contains(Rows(View.Grid), r => (int)r["TRAININGTEMPLATEITEMID"] == byPerson);
        }

        static void Fill(AssignmentForm f, Action<AssignmentForm> act)
        {
            act(f);
            // The Save button is found by its text beginning with Save.
            f.Controls.OfType<Button>().First(b => b.Text.StartsWith("Save")).PerformClick();
        }

        [Fact]
        public void AssignmentNewEditCopyDelete()
        {
            int c = Course(), g = Group(), g2 = Group();
            Show("tabPageAssignTraining");
            Filter("buttonSpecGroup");
            // The form's handling is registered first; the presenter event raised next opens the
            // form.
            Answer<AssignmentForm>(f => Fill(f, x =>
            {
                Field<ComboBox>(x, "comboTarget").SelectedValue = g;
                Field<ComboBox>(x, "comboCourse").SelectedValue = c;
                Field<CheckBox>(x, "checkSubGroups").CheckState = CheckState.Unchecked;
            }));
            Raise(Program.AssignmentFormPresenter, "AssignTrainingView_NewAssignmentClicked");
            int id = (int)Scalar($"select max(\"TrainingTemplateItemID\") from \"TrainingTemplateItems\" where \"Course_ID\" = {c}");
            // With only target, course and sub-groups set, the new group assignment is stored as
            // type 6 with rule 0, value 1 and unit id 3.
            Assert.Equal($"{c} 6 {g} 0 1 3", Row(id));
            Select(View.Grid, "TRAININGTEMPLATEITEMID", id);
            Answer<AssignmentForm>(f => Fill(f, x =>
            {
                // Choosing the second rule with 2 Months changes the stored tail to 1 2 2.
                Field<ComboBox>(x, "comboRule").SelectedIndex = 1;
                Field<NumericUpDown>(x, "numericRetrain").Value = 2;
                Field<ComboBox>(x, "comboUnit").SelectedItem = "Months";
            }));
            Raise(Program.AssignmentFormPresenter, "AssignTrainingView_AssignmentClicked");
            Assert.Equal($"{c} 6 {g} 1 2 2", Row(id));
            Select(View.Grid, "TRAININGTEMPLATEITEMID", id);
            string type = null;
            // The copy form's type is captured while only the target is changed. The next line
            // starts the copy by clicking GridBase's private menuCopyToNew item through
            // reflection.
            Answer<AssignmentForm>(f => Fill(f, x => { type = x.AssignmentType; Field<ComboBox>(x, "comboTarget").SelectedValue = g2; }));
            ((ToolStripMenuItem)typeof(GridBase).GetField("menuCopyToNew", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(View.Grid)).PerformClick();
            Assert.Equal("Group", type);
            int copy = (int)Scalar($"select max(\"TrainingTemplateItemID\") from \"TrainingTemplateItems\" where \"Course_ID\" = {c}");
            // The copy keeps the rule, value and unit of the edited item and takes the new group
            // as its record.
            Assert.Equal($"{c} 6 {g2} 1 2 2", Row(copy));
            Assert.Contains(Rows(View.Grid), r => (int)r["TRAININGTEMPLATEITEMID"] == copy);
            Select(View.Grid, "TRAININGTEMPLATEITEMID", id);
            // The delete confirmation is answered Yes. Afterwards the item is gone from both the
            // table and the grid.
            Answer(DialogResult.Yes);
            Raise(List, "assignTrainingView_DeleteAssignmentsClicked");
            Assert.Null(Row(id));
            Assert.DoesNotContain(Rows(View.Grid), r => (int)r["TRAININGTEMPLATEITEMID"] == id);
        }

        [Fact]
        public void TypeChangedInTheFormIsKeptAndSaved()
        {
            int c = Course(), p = Person();
            Show("tabPageAssignTraining");
            Filter("buttonSpecAll");
            string type = null;
            Answer<AssignmentForm>(f => Fill(f, x =>
            {
                var combo = Field<ComboBox>(x, "comboType");
                combo.SelectedIndex = combo.FindStringExact("Individual");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // protected OnSelectionChangeCommitted is invoked to let the form react to the new
                // type.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
                type = x.AssignmentType;
                Field<ComboBox>(x, "comboTarget").SelectedValue = p;
                Field<ComboBox>(x, "comboCourse").SelectedValue = c;
            }));
            Raise(Program.AssignmentFormPresenter, "AssignTrainingView_NewAssignmentClicked");
            Assert.Equal("Individual", type);
            // The Individual choice is stored as template type 4, with the same 0 1 3 tail as the
            // group case.
            Assert.Equal($"{c} 4 {p} 0 1 3", Row((int)Scalar($"select max(\"TrainingTemplateItemID\") from \"TrainingTemplateItems\" where \"Course_ID\" = {c}")));
            Scalar($"delete from \"TrainingTemplateItems\" where \"Course_ID\" = {c}");
        }

    }
}
