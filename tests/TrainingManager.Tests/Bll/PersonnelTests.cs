/*
 * Tests of the personnel rules in the TM test database, run as the fixture's "admin" user. They
 * cover numbering, refused duplicates and missing names, and the guards against removing the
 * logged-in user or the last active system administrator. They also cover batch inactivation,
 * job-role summaries, group trees and pick-list sorting. The one test that logs in as someone else
 * puts "admin" back in a finally block, so the rest of the collection keeps that user.
 */
using System.Collections;
using System.Data;
using System.Linq;
using TelreRo.TrainingManager.BLL;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.Bll
{
    [Collection("Bll")]
    public class PersonnelTests
    {
        /// <summary>
        /// Loads the seeded "admin" row by login name into a new instance on each call, so a
        /// refused save on one instance leaves no edited fields in the next.
        /// </summary>
        private static Personnel Admin()
        {
            var p = new Personnel();
            p.Where.LOGINNAME.Value = "admin";
            p.Query.Load();
            return p;
        }

        /// <summary>
        /// Saves one PersonnelSystemRoles row linking the person to the given role ID.
        /// </summary>
        private static void AddRole(int personID, int role)
        {
            var r = new PersonnelSystemRoles();
            r.AddNew();
            r.Personnel_ID = personID;
            r.SystemRole_ID = role;
            r.Save();
        }

        /// <summary>
        /// A new person is numbered "PSN" plus seven digits, so ID 7 gives "PSN0000007". A second
        /// person given that number by hand is refused. With its last name then blanked and no
        /// first name set, the same entity is refused for the missing name instead.
        /// </summary>
        [Fact]
        public void PersonGetsNumberAndRefusesDuplicateNumberAndNoName()
        {
            var p = NewPerson();
            Assert.Equal("PSN" + p.PersonnelID.ToString("0000000"), p.PersonnelBarcode);
            var q = new Personnel();
            q.AddNew();
            q.LastName = "X";
            q.AutoBarcode = false;
            q.PersonnelBarcode = p.PersonnelBarcode;
            Assert.Throws<InvalidPersonnelNumberException>(() => q.Save());
            q.LastName = "";
            Assert.Throws<MissingFirstAndLastNameException>(() => q.Save());
        }

        /// <summary>
        /// Login names must be unique: a new person given an existing LOGINNAME is refused on Save.
        /// </summary>
        [Fact]
        public void NewPersonWithAnExistingLoginNameIsRefused()
        {
            var q = new Personnel();
            q.AddNew();
            q.LastName = "X";
            q.AutoBarcode = true;
            q.LOGINNAME = NewPerson().LOGINNAME;
            Assert.Throws<DuplicateLoginNameException>(() => q.Save());
        }

        /// <summary>
        /// Setting one's own record inactive is refused first. The second half logs in as an
        /// inactive person holding role 19 and tries to deactivate admin, which must fail because
        /// admin is the last active system administrator.
        /// </summary>
        [Fact]
        public void OwnLoginAndLastSystemAdministratorCannotBeRemoved()
        {
            var admin = Admin();
            admin.Status_ID = (int)Personnel.Status.Inactive;
            Assert.Throws<AttemptToRemoveLoggedInUserException>(() => admin.Save());

            // an inactive system administrator logged in: admin is the last active one
            var other = NewPerson();
            AddRole(other.PersonnelID, 19);
            other.Status_ID = (int)Personnel.Status.Inactive;
            other.Save();
            try
            {
                Personnel.CurrentUser = new TrainingManagerUser(other.LOGINNAME);
                admin = Admin();
                admin.Status_ID = (int)Personnel.Status.Inactive;
                Assert.Throws<CannotRemoveLastSystemAdministratorException>(() => admin.Save());
            }
            finally
            {
                // The fixture set "admin" as the current user for the whole collection, so it is
                // restored even when an assertion fails.
                Personnel.CurrentUser = new TrainingManagerUser("admin");
            }
        }

        /// <summary>
        /// SetPersonnelInactive takes a Hashtable keyed by person ID. Afterwards
        /// BatchUpdateInProgress must be false again, and the stored Status_ID must be 6.
        /// </summary>
        [Fact]
        public void SetPersonnelInactiveEndsTheBatch()
        {
            var p = NewPerson();
            Personnel.SetPersonnelInactive(new Hashtable { { p.PersonnelID, null } });
            Assert.False(Personnel.BatchUpdateInProgress);
            Assert.Equal(6, Scalar($"select \"Status_ID\" from \"Personnel\" where \"PersonnelID\" = {p.PersonnelID}"));
        }

        /// <summary>
        /// Both pick-list values are added to one entity and saved together, then Rewind returns to
        /// the first to read its ID. SetJobRoles must write one PersonnelJobFunctions row per ID
        /// and fill JOBROLEIDSUMMARY with the IDs joined by ", ", so IDs 41 and 42 give "41, 42".
        /// JOBROLESUMMARY must contain the second value's display text.
        /// </summary>
        [Fact]
        public void JobRolesMakeTheSummary()
        {
            var p = NewPerson();
            var roles = new PickListValues();
            foreach (var name in new[] { "Welder", "Driver" })
            {
                roles.AddNew();
                roles.PickList_ID = 3;
                roles.DisplayText = Unique(name);
            }
            roles.Save();
            roles.Rewind();
            int first = roles.PickListValueID;
            roles.MoveNext();
            p.SetJobRoles(new ArrayList { first, roles.PickListValueID });
            Assert.Equal(first + ", " + roles.PickListValueID, p.JOBROLEIDSUMMARY);
            Assert.Contains(roles.DisplayText, p.JOBROLESUMMARY);
            Assert.Equal(2, System.Convert.ToInt32(Scalar($"select count(*) from \"PersonnelJobFunctions\" where \"Personnel_ID\" = {p.PersonnelID}")));
        }

        /// <summary>
        /// Builds top with the children child and second, and grandChild under child.
        /// GetChildGroups(top) must return three IDs, so it walks every level rather than only
        /// direct children, and it leaves top itself out. Making top a child of its own grandchild
        /// is refused.
        /// </summary>
        [Fact]
        public void GroupsListAllDescendantsAndRefuseRecursion()
        {
            PersonnelGroups Group(int parent)
            {
                var g = new PersonnelGroups();
                g.AddNew();
                g.PersonnelGroupName = Unique("G");
                g.ParentPersonnelGroup_ID = parent;
                g.Save();
                return g;
            }
            var top = Group(-1);
            var child = Group(top.PersonnelGroupID);
            var grandChild = Group(child.PersonnelGroupID);
            var second = Group(top.PersonnelGroupID);
            var ids = PersonnelGroups.GetChildGroups(top.PersonnelGroupID);
            Assert.Equal(3, ids.Count);
            Assert.Contains(grandChild.PersonnelGroupID, ids);
            Assert.Contains(second.PersonnelGroupID, ids);
            top.ParentPersonnelGroup_ID = grandChild.PersonnelGroupID;
            Assert.Throws<RecursivePersonnelGroupException>(() => top.Save());
        }

        /// <summary>
        /// Adds "Zulu…" and then "Alpha…" to list 5, so insertion order differs from alphabetical
        /// order. After SortAndSaveAlphabetically, ordering the list's rows by SortValue must give
        /// the same sequence as ordering them by DisplayText.
        /// </summary>
        [Fact]
        public void PickListIsSortedAlphabetically()
        {
            var list = new PickListValues();
            foreach (var name in new[] { "Zulu", "Alpha" })
            {
                list.AddNew();
                list.PickList_ID = 5;
                list.DisplayText = Unique(name);
            }
            list.Save();
            PickListValues.SortAndSaveAlphabetically(5);
            var sorted = PickListValues.PickListDataSource(5, false);
            // Builds a view over the loaded rows with no filter and the given sort, and returns
            // the display texts in that order.
            string[] Order(string sort) => new DataView(sorted.DefaultView.Table, "", sort, DataViewRowState.CurrentRows).Cast<DataRowView>().Select(r => r["DisplayText"].ToString()).ToArray();
            Assert.Equal(Order("DisplayText"), Order("SortValue"));
        }
    }
}
