/*
 * Tests the Personnel tab through the shared main window: the group tree and its list of people,
 * searching, status filters, row count, the saved sort order, adding, renaming, moving and
 * deleting groups, and deleting people. Tests call the list presenter's and the tab's private
 * handlers with Raise, after Reload refreshes the presenter so rows inserted by SQL appear. Ids
 * reads the person ids bound to the grid, and most assertions compare them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.PersonnelTab
{
    [Collection("Bll")]
    public class PersonnelTabTests : Answering, IClassFixture<PersonnelFixture>
    {
        /// <summary>
        /// Typed as object because its handlers are reached only by reflection.
        /// </summary>
        static object List => Program.PersonnelListPresenter;
        static void Reload() => Raise(List, "personnelView_RefreshClicked");
        static object Db(string sql) { var v = Scalar(sql); return v is DBNull ? null : v; }

        /// <summary>
        /// Status defaults to 5; the filter test uses 6 for a person only the Inactive filter
        /// shows.
        /// </summary>
        static int InGroup(int group, int status = 5)
        {
            int id = NewPerson().PersonnelID;
            Scalar($"update \"Personnel\" set \"PersonnelGroup_ID\" = {group}, \"Status_ID\" = {status} where \"PersonnelID\" = {id}");
            return id;
        }

        static void Select(int id)
        {
            // Clearing first leaves this row as the only selected one; the current cell must be a
            // visible one.
            Tab.Grid.GridView.ClearSelection();
            var row = Tab.Grid.GridView.Rows.Cast<DataGridViewRow>().First(r => (int)((DataRowView)r.DataBoundItem)["PERSONNELID"] == id);
            row.Selected = true;
            Tab.Grid.GridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        [Fact]
        public void TabListsPeopleOfGroupAndSubgroups()
        {
            int g = Group(), h = Group(g);
            int p = InGroup(h);
            Reload();
            Tab.PersonnelTreeView.SelectedGroupID = g;
            // Selecting the parent group must list a person who is only in its subgroup.
            Assert.Equal(new[] { p }, Ids);
            Assert.Equal(Tab.PersonnelTreeView.SelectedGroupText, Tab.RightHeader.Text);
        }

        [Fact]
        public void SearchStatusFilterRowCountAndSortSaved()
        {
            int g = Group(), a = InGroup(g), b = InGroup(g), off = InGroup(g, 6);
            int count = -1;
            // The event's sender carries the new row count.
            Tab.PersonnelListRowCountChanged += (s, e) => count = (int)s;
            Reload();
            Tab.PersonnelTreeView.SelectedGroupID = g;
            Assert.Equal(new[] { a, b }, Ids.OrderBy(i => i));
            // Lets the row count event fire before it is checked.
            Application.DoEvents();
            Assert.Equal(2, count);
            // Searching by b's exact last name must leave only b.
            Tab.SearchBox.Text = (string)Db($"select \"LastName\" from \"Personnel\" where \"PersonnelID\" = {b}");
            Assert.Equal(new[] { b }, Ids);
            Tab.SearchBox.Text = "zzz-nobody";
            Assert.True(Field<Label>(Tab, "labelNoResults").Visible);
            Tab.SearchBox.Text = "";
            // Each filter handler gets its ButtonSpecAny as the sender; Active is chosen last so
            // later tests see active people.
            Raise(Tab, "buttonSpecInactive_Click", Field<ButtonSpecAny>(Tab, "buttonSpecInactive"));
            Assert.Equal(new[] { off }, Ids);
            Raise(Tab, "buttonSpecAll_Click", Field<ButtonSpecAny>(Tab, "buttonSpecAll"));
            Assert.Equal(3, Ids.Length);
            Raise(Tab, "buttonSpecActive_Click", Field<ButtonSpecAny>(Tab, "buttonSpecActive"));
            var col = Tab.Grid.GridView.Columns[0];
            Tab.Grid.GridView.Sort(col, ListSortDirection.Descending);
            // Sorting the grid saves the sort as a bracketed column name followed by DESC.
            Assert.Equal($"[{col.DataPropertyName}] DESC", AppSettings.Default.SortExpressionPersonnel);
        }

        [Fact]
        public void GroupsAreAddedRenamedMovedAndDeleted()
        {
            int parent = Group();
            Reload();
            Tab.PersonnelTreeView.SelectedGroupID = parent;
            string name = Unique("New ");
            // The answer is set before the handler that opens the New Group dialog.
            Answer<PersonnelGroupForm>(f => { f.PersonnelGroupText = name; f.DialogResult = DialogResult.OK; });
            Raise(List, "PersonnelTreeView_NewPersonnelGroupClicked");
            int id = (int)Db($"select \"PersonnelGroupID\" from \"PersonnelGroups\" where \"PersonnelGroupName\" = '{name}' and \"ParentPersonnelGroup_ID\" = {parent}");
            // The new group must become the selected node.
            Assert.Equal(id, Tab.PersonnelTreeView.SelectedGroupID);

            var node = Field<TreeView>(Tab.PersonnelTreeView, "treeView").SelectedNode;
            // Editing the node's label must rename the group in the database.
            Raise(List, "PersonnelTreeView_LabelEdited", null, new NodeLabelEditEventArgs(node, "Renamed"));
            Assert.Equal("Renamed", Db($"select \"PersonnelGroupName\" from \"PersonnelGroups\" where \"PersonnelGroupID\" = {id}"));

            // A parent of -1 moves the group to the top level.
            Answer<PersonnelGroupForm>(f => { f.ParentPersonnelGroupID = -1; f.DialogResult = DialogResult.OK; });
            Raise(List, "PersonnelTreeView_EditPersonnelGroupClicked");
            Assert.Equal(-1, Db($"select \"ParentPersonnelGroup_ID\" from \"PersonnelGroups\" where \"PersonnelGroupID\" = {id}"));

            int sub = Group(id);
            Answer(DialogResult.Yes);
            // Deleting a group after Yes must also remove its subgroup and its tree node.
            Raise(List, "PersonnelTreeView_DeletePersonnelGroupClicked");
            Assert.Null(Db($"select \"PersonnelGroupID\" from \"PersonnelGroups\" where \"PersonnelGroupID\" in ({id}, {sub})"));
            Assert.Empty(Field<TreeView>(Tab.PersonnelTreeView, "treeView").Nodes.Find(id.ToString(), true));
        }

        [Fact]
        public void DeleteAsksAndDeletesOrSetsInactive()
        {
            int g = Group(), plain = InGroup(g), trained = InGroup(g);
            var c = NewCourse();
            Scalar($"insert into \"Transcript\" (\"ClassSession_ID\", \"Personnel_ID\", \"Status_ID\", \"DateCreated\", \"DateUpdated\") values ({NewSession(c, DateTime.Today).ClassSessionID}, {trained}, 2, current_timestamp, current_timestamp)");
            Reload();
            Tab.PersonnelTreeView.SelectedGroupID = g;
            Select(plain);
            // A person without training records is deleted outright after Yes.
            Answer(DialogResult.Yes);
            Raise(Tab, "toolStripButtonDeletePersonnel_Click");
            Assert.Null(Db($"select \"PersonnelID\" from \"Personnel\" where \"PersonnelID\" = {plain}"));
            Select(trained);
            // A person with a transcript record gets a different dialog; answering No must set
            // them inactive (status 6).
            Answer<ConfirmRecordDelete>(f => f.DialogResult = DialogResult.No);
            Raise(Tab, "toolStripButtonDeletePersonnel_Click");
            Assert.Equal(6, Db($"select \"Status_ID\" from \"Personnel\" where \"PersonnelID\" = {trained}"));
            // The inactive person leaves the active list, which is then empty.
            Assert.Empty(Ids);
        }
    }
}
