using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;
using static TrainingManager.Tests.SessionsTab.SessionsFixture;

namespace TrainingManager.Tests.PersonnelTab
{
    [Collection("Bll")]
    public class PersonnelFormTests : Answering, IClassFixture<PersonnelFixture>
    {
        static object Db(string sql) { var v = Scalar(sql); return v is DBNull ? null : v; }
        static PersonnelForm Form => Application.OpenForms.OfType<PersonnelForm>().Last();

        static void Type(Control form, string name, string text)
        {
            var box = Field<Control>(form, name);
            box.Text = text;
            box.DataBindings["Text"]?.WriteValue();
        }

        // Shows group g in the tab and opens person p (or a new person) in the person form.
        static PersonnelForm Open(int g, int p = 0)
        {
            Raise(Program.PersonnelListPresenter, "personnelView_RefreshClicked");
            Tab.PersonnelTreeView.SelectedGroupID = g;
            if (p == 0) { Raise(Tab, "toolStripButtonNewPersonnel_Click"); return Form; }
            var row = Tab.Grid.GridView.Rows.Cast<DataGridViewRow>().First(r => (int)((DataRowView)r.DataBoundItem)["PERSONNELID"] == p);
            Tab.Grid.GridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Raise(Tab, "toolStripButtonEditPersonnel_Click");
            return Form;
        }

        static void SaveAndClose(PersonnelForm form) => Field<ToolStripButton>(form, "toolStripButtonSaveAndClosePersonnel").PerformClick();

        static int InGroup(int g)
        {
            int id = NewPerson().PersonnelID;
            Scalar($"update \"Personnel\" set \"PersonnelGroup_ID\" = {g} where \"PersonnelID\" = {id}");
            return id;
        }

        [Fact]
        public void NewPersonGetsLoginJobRolePasswordAndIsEdited()
        {
            // the trial holds 25 people: the other tests' people go first
            Scalar("delete from \"Personnel\" where LOGINNAME is distinct from 'admin'");
            int g = Group();
            int role = (int)Scalar($"insert into \"PickListValues\" (\"PickList_ID\", \"DisplayText\") values (3, '{Unique("Role")}') returning \"PickListValueID\"");
            var form = Open(g);
            Assert.Equal(FormMode.Add, form.Mode);
            string last = Unique("Smith");
            Type(form, "textBoxFirstName", "John");
            Type(form, "textBoxLastName", last);
            Raise(form, "updateLoginName", null, new KeyEventArgs(Keys.A));
            string login = "j" + last.Substring(0, 7).ToLower();
            Assert.Equal(login, Field<Control>(form, "textBoxLoginName").Text);
            form.JobRolesDataSource.DefaultView.Cast<DataRowView>().First(r => (int)r["PickListValueID"] == role)["IsMember"] = true;
            SaveAndClose(form);
            Assert.True(form.IsDisposed);
            int id = (int)Db($"select \"PersonnelID\" from \"Personnel\" where \"LastName\" = '{last}' and LOGINNAME = '{login}' and \"PersonnelGroup_ID\" = {g}");
            Assert.Equal(1L, Db($"select count(*) from \"PersonnelJobFunctions\" where \"Personnel_ID\" = {id} and \"JobFunction_ID\" = {role}"));
            Assert.Contains(id, Ids);
            // no password until one is set: what a new person holds logs no one in
            Assert.False(UserAccount.LoginWithHash(login, (string)Db($"select PASSWORDHASH from \"Personnel\" where \"PersonnelID\" = {id}") ?? ""));

            form = Open(g, id);
            Assert.Equal(FormMode.Edit, form.Mode);
            Answer<SetPasswordForm>(f =>
            {
                Type(f, "textBoxNew", "pw1");
                Type(f, "textBoxConfirm", "pw1");
                Field<KryptonButton>(f, "buttonOk").PerformClick();
            });
            Raise(form, "kryptonButtonSetPassword_Click");
            Assert.True(UserAccount.LoginWithHash(login, UserAccount.GetPasswordHash("pw1")));
            new Bll.BllFixture();
            Type(form, "textBoxPhoneNumber", "555-0101");
            SaveAndClose(form);
            Assert.Equal("555-0101", Db($"select \"PhoneNumber\" from \"Personnel\" where \"PersonnelID\" = {id}"));
        }

        [Fact]
        public void TrainingRecordIsAddedEditedAndDeletedFromTranscript()
        {
            int g = Group(), p = InGroup(g);
            var c = NewCourse();
            var form = Open(g, p);
            var transcript = form.TranscriptControl;
            var page = Field<TabPage>(form, "tabPageTranscript");
            ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            int versions = -1;
            string hours = null;
            Answer<TrainingRecordForm>(f =>
            {
                versions = Field<ComboBox>(f, "comboBoxVersions").Items.Count; // the first course's versions
                f.CourseID = c.CourseID;
                f.CourseVersion = 1;
                f.Status = 2;
                f.Score = "90";
                f.Hours = "2";
                Application.RaiseIdle(EventArgs.Empty);
                Field<KryptonButton>(f, "buttonOk").PerformClick();
            });
            Raise(transcript, "toolStripButtonNewTranscriptEntry_Click");
            int t = (int)Db($"select t.\"TranscriptID\" from \"Transcript\" t join \"ClassSessions\" s on s.\"ClassSessionID\" = t.\"ClassSession_ID\" where t.\"Personnel_ID\" = {p} and s.\"Course_ID\" = {c.CourseID} and t.\"Score\" = 90 and s.\"Hours\" = 2");
            var rows = (DataView)transcript.Grid.DataSource;
            Assert.Equal(t, (int)rows[0]["TRANSCRIPTID"]);

            Assert.True(versions > 0);
            Answer<TrainingRecordForm>(f => { hours = f.Hours; f.Score = "75"; Application.RaiseIdle(EventArgs.Empty); Field<KryptonButton>(f, "buttonOk").PerformClick(); });
            Raise(transcript, "Grid_ItemClicked", rows[0]);
            Assert.Equal(75m, Db($"select \"Score\" from \"Transcript\" where \"TranscriptID\" = {t}"));
            Assert.Equal(2m, decimal.Parse(hours));

            transcript.Grid.GridView.Rows[0].Selected = true;
            Answer(DialogResult.Yes);
            Raise(transcript, "Grid_DeleteItemClicked", transcript.Grid.GridView.SelectedRows);
            Assert.Null(Db($"select \"TranscriptID\" from \"Transcript\" where \"TranscriptID\" = {t}"));
            Assert.Equal(0, ((DataView)transcript.Grid.DataSource).Count);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void TranscriptGridSortsByAHeaderOfItsChosenColumns()
        {
            int g = Group(), p = InGroup(g);
            int course = Course();
            foreach (int days in new[] { -9, -3 }) Enroll(Session(course, days), p);
            var grid = Open(g, p).TranscriptControl.Grid.GridView;
            grid.Sort(grid.Columns["StartDateTime"], System.ComponentModel.ListSortDirection.Descending);
            var starts = grid.Rows.Cast<DataGridViewRow>().Select(r => (DateTime)((DataRowView)r.DataBoundItem)["STARTDATETIME"]).ToArray();
            Assert.Equal(new[] { DateTime.Today.AddDays(-3).AddHours(9), DateTime.Today.AddDays(-9).AddHours(9) }, starts);
            Form.Close();
        }

        [Fact]
        public void RoleTickedInTheCurrentRowAndTrainerTickedLastAreSaved()
        {
            int g = Group(), p = InGroup(g);
            int role = (int)Scalar($"insert into \"PickListValues\" (\"PickList_ID\", \"DisplayText\") values (3, '{Unique("Role")}') returning \"PickListValueID\"");
            var form = Open(g, p);
            var grid = Field<TelreRo.TrainingManager.UserControls.Personnel.PersonnelJobFunctions>(form.PersonnelGeneralControl, "jobFunctions").Grid;
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (int)((DataRowView)r.DataBoundItem)["PickListValueID"] == role).Cells[0];
            grid.BeginEdit(false);
            ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
            grid.NotifyCurrentCellDirty(true);
            var trainer = Field<KryptonCheckBox>(form, "kryptonCheckBoxIsTrainer");
            trainer.Checked = true;
            SaveAndClose(form);
            Assert.Equal(1L, Db($"select count(*) from \"PersonnelJobFunctions\" where \"Personnel_ID\" = {p} and \"JobFunction_ID\" = {role}"));
            Assert.Equal((short)1, Db($"select \"IsTrainer\" from \"Personnel\" where \"PersonnelID\" = {p}"));
        }

        [Fact]
        public void RoleTickedBeforeAnotherRoleIsDeletedIsStillSaved()
        {
            int g = Group(), p = InGroup(g);
            int role = (int)Scalar($"insert into \"PickListValues\" (\"PickList_ID\", \"DisplayText\") values (3, '{Unique("Role")}') returning \"PickListValueID\"");
            int other = (int)Scalar($"insert into \"PickListValues\" (\"PickList_ID\", \"DisplayText\", \"TransactionID\") values (3, '{Unique("Role")}', 0) returning \"PickListValueID\"");
            var form = Open(g, p);
            form.JobRolesDataSource.DefaultView.Cast<DataRowView>().First(r => (int)r["PickListValueID"] == role)["IsMember"] = true;
            var deleted = new PickListValues();
            deleted.LoadByPrimaryKey(other);
            deleted.MarkAsDeleted();
            deleted.Save();
            SaveAndClose(form);
            Assert.Equal(1L, Db($"select count(*) from \"PersonnelJobFunctions\" where \"Personnel_ID\" = {p} and \"JobFunction_ID\" = {role}"));
        }

        [Fact]
        public void SupervisorAndGroupPickedByKeyboardAreSavedAtOnce()
        {
            int g = Group(), g2 = Group(), p = InGroup(g), boss = InGroup(g);
            Scalar($"update \"Personnel\" set \"IsSupervisor\" = 1 where \"PersonnelID\" = {boss}");
            var form = Open(g, p);
            // Down then Return on Mono: the item is shown, then the key typed clears SelectedIndex, as Save & Close keeps the focus
            void PickByKeyboard(string name, int value)
            {
                var box = Field<ComboBox>(form, name);
                box.SelectedValue = value;
                TypedKey(box, '\r');
            }
            PickByKeyboard("comboBoxSupervisor", boss);
            PickByKeyboard("comboBoxPersonnelGroup", g2);
            using (Answer<PersonnelGroupForm>(f => f.Close())) // the New Group dialog, had the name gone unmatched
                SaveAndClose(form);
            Assert.Equal(boss, Db($"select SUPERVISOR_ID from \"Personnel\" where \"PersonnelID\" = {p}"));
            Assert.Equal(g2, Db($"select \"PersonnelGroup_ID\" from \"Personnel\" where \"PersonnelID\" = {p}"));
        }

        [Fact]
        public void NewGroupTypedAtSaveKeepsTheSupervisorAndClassification()
        {
            int g = Group(), p = InGroup(g), boss = InGroup(g);
            Scalar($"update \"Personnel\" set \"IsSupervisor\" = 1 where \"PersonnelID\" = {boss}");
            var form = Open(g, p);
            Field<ComboBox>(form, "comboBoxSupervisor").SelectedValue = boss;
            Field<ComboBox>(form.PersonnelGeneralControl, "comboClassification").SelectedValue = 7; // Employee
            string name = Unique("Delta");
            var group = Field<ComboBox>(form, "comboBoxPersonnelGroup");
            group.Text = name;
            TypedKey(group);
            using (Answer<PersonnelGroupForm>(f => f.DialogResult = DialogResult.OK))
                SaveAndClose(form);
            Assert.Equal(Db($"select \"PersonnelGroupID\" from \"PersonnelGroups\" where \"PersonnelGroupName\" = '{name}'"), Db($"select \"PersonnelGroup_ID\" from \"Personnel\" where \"PersonnelID\" = {p}"));
            Assert.Equal(boss, Db($"select SUPERVISOR_ID from \"Personnel\" where \"PersonnelID\" = {p}"));
            Assert.Equal(7, Db($"select \"Classification_ID\" from \"Personnel\" where \"PersonnelID\" = {p}"));
        }

        [Fact]
        public void ReassignDirectReportsMovesThemToTheNewSupervisor()
        {
            int from = InGroup(-1), to = InGroup(-1), report = InGroup(-1);
            Scalar($"update \"Personnel\" set SUPERVISOR_ID = {from} where \"PersonnelID\" = {report}");
            Answer<ReassignDirectReportsForm>(f =>
            {
                f.SelectedSupervisorFrom = from;
                Field<KryptonComboBox>(f, "kryptonComboBoxToSupervisor").SelectedValue = to;
                Answer(DialogResult.Yes);
                Field<KryptonButton>(f, "buttonOk").PerformClick();
                Answer(DialogResult.OK);
            });
            Raise(Program.MainView, "reassignDirectReportsToolStripMenuItem_Click");
            Assert.Equal(to, Db($"select SUPERVISOR_ID from \"Personnel\" where \"PersonnelID\" = {report}"));
        }
    }
}
