using AssetManager.BLL;
using MyGeneration.dOOdads;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using static MyGeneration.dOOdads.WhereParameter;

namespace BLL.Entities
{
    /// <summary>
    /// Adapter class for the PersonnelGroupsRepository
    /// </summary>
    public class PersonnelGroupsManager : IHierarchicalEntityManager
    {
        /// <summary>
        /// This event is raised if and when any entities are deleted.
        /// </summary>
        /// <remarks>
        /// This allows us to reset Search caches that normally
        /// wouldn't be notified of changes.
        /// </remarks>
        public event EventHandler EntityDeleted;

        /// <summary>
        /// Status used for every check-in made when a group's people are deleted.
        /// </summary>
        private readonly int _defaultCheckInStatus;

        public PersonnelGroupsManager(int defaultCheckInStatus)
        {
            _defaultCheckInStatus = defaultCheckInStatus;
        }


        /// <summary>
        /// Constructs a personnel group object.
        /// </summary>
        /// <param name="node">The <see cref="TreeNode"/>.</param>
        /// <returns>The <see cref="IHierarchicalEntity" />.</returns>
        public IHierarchicalEntity GetEntityFromTreeNode(TreeNode node)
        {
            // The node must have a parent node, and both Tags must convert to int.
            return new PersonnelGroup
            {
                PersonnelGroupID = Convert.ToInt32(node.Tag),
                ParentPersonnelGroup_ID = Convert.ToInt32(node.Parent.Tag),
                PersonnelGroupName = node.Text
            };
        }
        /// <summary>
        /// Gets a data view of Personnel Groups from the database.
        /// </summary>
        /// <returns>The <see cref="DataView"/>.</returns>
        public DataView GetDataInDataView()
        {
            var groups = new PersonnelGroupsRepository();
            groups.LoadAll();
            // Sorting by name sets the order of the returned default view.
            groups.Sort = "PersonnelGroupName ASC";
            return groups.DefaultView;
        }

        /// <summary>
        /// Gets a hierarchical entity.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The <see cref="IHierarchicalEntity"/>.</returns>
        public IHierarchicalEntity GetEntity(int key)
        {
            var group = new PersonnelGroupsRepository();
            if (group.LoadByPrimaryKey(key))
            {
                return group.ToEntity();
            }
            // Throws rather than returning null when no row has this key.
            throw new ApplicationException("Missing Personnel Group");
        }

        public IHierarchicalEntity CreateHierarchicalEntity()
        {
            return new PersonnelGroup();
        }

        /// <summary>
        /// Adds a new hierarchical entity.
        /// </summary>
        /// <param name="newEntity">The new entity that is to be added</param>
        /// <returns>
        /// The <see cref="IHierarchicalEntity"/>.
        /// </returns>
        public IHierarchicalEntity AddNewEntity(IHierarchicalEntity newEntity)
        {
            var entityToAdd = new PersonnelGroupsRepository();
            // AddNew comes before the columns are set, and ToEntity reads the row after Save, so
            // the result reflects what was written.
            entityToAdd.AddNew();
            entityToAdd.ParentPersonnelGroup_ID = newEntity.ParentId;
            entityToAdd.PersonnelGroupName = newEntity.Name;
            entityToAdd.Save();

            return entityToAdd.ToEntity();
        }


        /// <summary>
        /// Updates the personnel group.
        /// </summary>
        /// <param name="updatedEntity">The updated entity.</param>
        public void UpdateEntity(IHierarchicalEntity updatedEntity)
        {
            var entityToUpdate = new PersonnelGroupsRepository();
            if (entityToUpdate.LoadByPrimaryKey(updatedEntity.Id))
            {
                entityToUpdate.PersonnelGroupName = updatedEntity.Name;
                entityToUpdate.ParentPersonnelGroup_ID = updatedEntity.ParentId;
            }

            entityToUpdate.Save();
        }

        /// <summary>
        /// Deletes the personnel group with its child groups and their people,
        /// checking back in all those people's checked out assets.
        /// </summary>
        /// <param name="entityToDelete">The entity to delete.</param>
        public void DeleteEntity(IHierarchicalEntity entityToDelete)
        {
            // Descendants plus the group itself, so people in every nested group are handled.
            var groupsToDelete = GetChildIds(entityToDelete.Id).ToList();
            groupsToDelete.Add(entityToDelete.Id);

            // delete the people too!
            foreach (var groupId in groupsToDelete)
            {
                var people = new Personnel();
                people.Where.PersonnelGroup_ID.Value = groupId;
                people.Where.PersonnelGroup_ID.Operator = Operand.Equal;
                people.Query.Load();

                // The do-while acts on the current row before MoveNext, so an empty result is
                // skipped here.
                if (people.RowCount > 0)
                {
                    do
                    {
                        // For each person, assets are checked in and history cleared before the
                        // row is marked deleted.
                        people.CheckInAllCheckedOutAssets($"{people.DisplayName} was deleted from the database.", _defaultCheckInStatus);
                        people.ClearActivityHistory();
                        people.MarkAsDeleted();
                    } while (people.MoveNext());

                    // One Save per group writes every deletion marked in the loop.
                    people.Save();
                }
            }

            // delete the groups
            var entityToDeleteDOOdad = new PersonnelGroupsRepository();
            // The group row is handled last, after the people rows in its subtree have been saved
            // as deleted.
            entityToDeleteDOOdad.LoadByPrimaryKey(entityToDelete.Id);
            entityToDeleteDOOdad.MarkAsDeleted();
            entityToDeleteDOOdad.Save();

            // Raised only after the save completes, so listeners such as search caches reset on
            // committed data.
            EntityDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets the entity items count.
        /// </summary>
        /// <param name="personnelGroupId">The personnel group identifier.</param>
        /// <returns></returns>
        public int GetEntityItemsCount(int personnelGroupId)
        {
            // Counts people across the group and all its descendants; e.g. 3 in the group plus 2
            // in a child gives 5.
            var countAll = 0;

            var groups = GetChildIds(personnelGroupId).ToList();
            groups.Add(personnelGroupId);

            foreach (var personnelGroupIdItem in groups)
            {
                var assets = new Personnel();
                // Only the key column is fetched, since just the row count is used.
                assets.Query.AddResultColumn("PersonnelID");
                assets.Where.PersonnelGroup_ID.Value = personnelGroupIdItem;
                assets.Where.PersonnelGroup_ID.Operator = Operand.Equal;
                assets.Query.Load();

                countAll = countAll + assets.RowCount;
            }

            return countAll;
        }

        /// <summary>
        /// Returns the ids of all descendants, depth first, excluding the group itself; with the
        /// list below and id 2 the result is [3, 5, 4].
        /// </summary>
        public List<int> GetChildIds(int personnelGroupId)
        {
            var group = new PersonnelGroupsRepository();
            // select PersonnelGroupID and ParentPersonnelGroup_ID from PersonnelGroups
            group.Query.AddResultColumn("PersonnelGroupID");
            group.Query.AddResultColumn("ParentPersonnelGroup_ID");
            // Every group is loaded in one query, so the tree walk below needs no further database
            // calls.
            group.Query.Load();

            // convert all the data rows retrieved by the query to a list of PersonnelGroup objects
            var allGroupsList = new List<PersonnelGroup>();
            // The do-while reads the first loaded row before any MoveNext.
            do
            {
                // ignore the personnel groups that don't have any parents since they are root-level
                if (!group.IsColumnNull("ParentPersonnelGroup_ID"))
                {
                    var personnelGroup = new PersonnelGroup
                    {
                        PersonnelGroupID = group.PersonnelGroupID,
                        ParentPersonnelGroup_ID = group.ParentPersonnelGroup_ID
                    };

                    allGroupsList.Add(personnelGroup);
                }
            } while (group.MoveNext());
            // should now have converted it to a list like:
            // [0] (id=3, parentid=2)
            // [1] (id=4, parentid=2)
            // [2] (id=5, parentid=3)

            // create one big long list of all the child IDs
            var returnedDescendants = GetChildGroupsInternal(personnelGroupId, allGroupsList);

            return returnedDescendants;
        }

        /// <summary>
        /// Recursive walk over the in-memory list; recursion depth equals the depth of the group
        /// tree.
        /// </summary>
        private List<int> GetChildGroupsInternal(int personnelGroupId, List<PersonnelGroup> allGroups)
        {
            var result = new List<int>();

            // recursively loop through the children groups to get all the
            // descendants of the parent group
            foreach (var childGroup in allGroups.Where(g => g.ParentPersonnelGroup_ID == personnelGroupId).ToList())
            {
                // Each child is added before its own descendants, which gives pre-order.
                result.Add(childGroup.PersonnelGroupID);
                result.AddRange(GetChildGroupsInternal(childGroup.PersonnelGroupID, allGroups));
            }

            return result;
        }
    }
}
