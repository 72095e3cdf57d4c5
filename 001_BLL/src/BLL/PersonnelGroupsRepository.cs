namespace AssetManager.BLL
{
    using System;
    using System.Collections;
    using TelreRo.Common.DAL;

    public class PersonnelGroupsRepository : AssetManager.DAL._PersonnelGroups
    {
        public PersonnelGroupsRepository()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Exposes the current row so Save can read its RowState.
        /// </summary>
        public System.Data.DataRow DataRow => base.DataRow;

        public override void Save()
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Personnel Group record while logged in with read-only access");
            }

            // The recursion check is skipped for deleted rows and for rows that have no
            // PersonnelGroupID yet.
            if ((DataRow.RowState != System.Data.DataRowState.Deleted) && (this.IsColumnNull("PersonnelGroupID") == false))
            {
                CheckForRecursion(PersonnelGroupID, this.ParentPersonnelGroup_ID);
            }

            // The reload flag is set before the base save, so it is raised even if that save
            // throws.
            global::BLL.TimeStamps.SetReloadFlag(AppDataChangeType.PersonnelGroupRowsChanged);
            base.Save();
        }

        // Find all child groups, recursively, of the given personnel group
        public static ArrayList GetChildGroups(int personnelGroupId)
        {
            var personnelGroups = new PersonnelGroupsRepository();
            var childGroups = new ArrayList();

            personnelGroups.Where.ParentPersonnelGroup_ID.Value = personnelGroupId;
            personnelGroups.Where.ParentPersonnelGroup_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelGroups.Query.Load();

            if (personnelGroups.RowCount > 0)
            {
                do
                {
                    childGroups.Add(personnelGroups.PersonnelGroupID);
                    // Depth-first, one query per group. Termination relies on the stored data
                    // having no parent cycle, which Save's recursion check enforces.
                    childGroups.AddRange(GetChildGroups(personnelGroups.PersonnelGroupID));
                } while (personnelGroups.MoveNext());
            }

            return childGroups;
        }

        // If we are in edit mode then do a check to make sure that the new
        // value of the ParentPersonnelGroup_ID does not lead to a recursive situation.
        // This consists of checking that the ParentPersonnelGroup_ID is not the
        // same as the current pgroup being edited.  Then, look for any "child" groups
        // of the current group -- if one of them IS the ParentPersonnelGroup_ID
        // then throw an exception.

        // Calling program should watch for RecusivePersonnelGroupException
        private void CheckForRecursion(int itemId, int proposedParentId)
        {
            if (itemId == proposedParentId)
            {
                throw new RecursivePersonnelGroupException();
            }

            var personnelGroups = new PersonnelGroupsRepository();
            personnelGroups.Where.ParentPersonnelGroup_ID.Value = itemId;
            personnelGroups.Where.ParentPersonnelGroup_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            personnelGroups.Query.Load();
            if (personnelGroups.RowCount == 0)
            {
                return;
            }

            do
            {
                // With A as parent of B and B as parent of C, making C the parent of A throws on
                // the second level of descent.
                if (proposedParentId == personnelGroups.PersonnelGroupID)
                {
                    throw new RecursivePersonnelGroupException("A personnel group cannot be set to a subgroup of itself.");
                }

                // Recurses into each child, so every descendant at any depth is compared with the
                // proposed parent.
                CheckForRecursion(personnelGroups.PersonnelGroupID, proposedParentId);
            } while (personnelGroups.MoveNext());
        }
    }

    /// <summary>
    /// Raised by the repository's Save when the chosen parent would create a cycle.
    /// </summary>
    public class RecursivePersonnelGroupException : ApplicationException
    {
        public RecursivePersonnelGroupException()
        {
        }

        public RecursivePersonnelGroupException(string s)
            : base(s)
        {
        }

        public RecursivePersonnelGroupException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }
}
