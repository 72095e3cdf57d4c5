/*
 * Wraps the PersonnelGroups table, a tree linked through ParentPersonnelGroup_ID whose top level
 * is group -1. Save stamps every loaded row with UTC dates and an audit transaction ID, and
 * rejects any deletion or re-parenting that the ContainsGroup-based tests or checkForRecursion
 * forbid. It then writes, updates the audit entry and raises the static events. Static helpers
 * list a group's descendants, either into a shared Hashtable or as an IdList built from one
 * in-memory load.
 */
using System;
using System.Data;
using TelreRo;
using FirebirdSql.Data.FirebirdClient;
using System.Collections;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
	public class PersonnelGroups : _PersonnelGroups
	{
		public static event EventHandler PersonnelGroupSaved;
		public static event EventHandler PersonnelGroupDeleted;
		private string auditSource = "Data Entry";

		public PersonnelGroups()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
		}

		public DataRow DataRow
		{
			get { return base.DataRow; }
		}

		public override string PersonnelGroupName
		{
			get
			{
				return base.PersonnelGroupName;
			}

			set
			{
				// Longer names keep only their first 50 characters, so a 60-character name loses
				// its last 10.
				if (value.Length > 50)
				{
					base.PersonnelGroupName = value.Substring(0, 50);
				}
				else
				{
					base.PersonnelGroupName = value;
				}
			} 
		}

		public int GroupMemberCount
		{
			get
			{
				// Queries on every read, counting Personnel rows whose PersonnelGroup_ID equals
				// this group's ID.
				Personnel personnelRecord = new Personnel();
				personnelRecord.Where.PersonnelGroup_ID.Value =  this.PersonnelGroupID;
				personnelRecord.Where.PersonnelGroup_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
				personnelRecord.Query.Load();
				return personnelRecord.RowCount;
			}
		}

		public static int TotalRecordCount
		{
			get 
			{
				PersonnelGroups totalRecsRecord = new PersonnelGroups();
				string tableName          = "PersonnelGroups";
				string uniqueColumnName   = "PersonnelGroupID";
 
				string sql = "SELECT COUNT(\"" + uniqueColumnName + "\") FROM \"" + tableName + "\"";
				totalRecsRecord.LoadFromRawSql(sql);
      
				// The COUNT result is the single value in row 0, column 0 of the loaded table.
				return Convert.ToInt32(totalRecsRecord.DefaultView.Table.Rows[0][0]);
			}
		}

		public void SaveAsAdministrator()
		{
			// Same as Save() but without Authorization.CheckModifyPriviliges; stamping,
			// validation, audit and events all still run.
			this.Save(false);
		}

		public override void Save()
		{
			this.Save(true);
		}

		public void Save(bool CheckAuthorization)
		{
			if (CheckAuthorization)
			{
				Authorization.CheckModifyPriviliges();
			}

			// Added and modified rows share this ID. Each deleted row replaces it with its own
			// original TransactionID, so with several deletions the last one visited decides which
			// audit entry gets updated.
			int transactionID = AuditTrailLog.UniqueID;

			Hashtable deletedGroups = new Hashtable();

			// Rewinds to the first row unless the current row is deleted, in which case the walk
			// starts where it is.
			if (this.DataRow.RowState != DataRowState.Deleted)
			{
				base.Rewind();
			}
			do
			{
				switch (this.DataRow.RowState)
				{
					case DataRowState.Added:
					{
						this.DateCreated = System.DateTime.Now.ToUniversalTime();
						this.DateUpdated = System.DateTime.Now.ToUniversalTime();
						this.TransactionID = transactionID;
						break;
					}
					case DataRowState.Modified:
					{
						this.DateUpdated = System.DateTime.Now.ToUniversalTime();
						this.TransactionID = transactionID;
						break;
					}
					case DataRowState.Deleted:
						// A deleted row can only be read through its Original version;
						// nbrOfChildren holds the group's own ID, which is what the three checks
						// below receive.
						transactionID = Convert.ToInt32(this.DataRow["TransactionID", DataRowVersion.Original]);
						int nbrOfChildren = Convert.ToInt32(this.DataRow["PersonnelGroupID", DataRowVersion.Original]);
						deletedGroups.Add(Convert.ToInt32(this.DataRow["PersonnelGroupID", DataRowVersion.Original]), null);

						// Refuses to delete group -1, a group whose subtree holds every person
						// with SystemRole_ID 19, or a group holding the logged-in user. Throwing
						// here prevents base.Save, so nothing is written.
						if (nbrOfChildren == -1)
						{
							throw new ApplicationException("Cannot delete the top level group");
						}
						else if (this.groupContainsLastSystemAdministrators(nbrOfChildren))
						{
							throw new CannotRemoveLastSystemAdministratorException();
						}
						else if (this.groupContainsCurrentUser(nbrOfChildren))
						{
							throw new AttemptToRemoveLoggedInUserException();
						}
						break;
					case DataRowState.Unchanged:
						// In a do-while, continue jumps to the MoveNext test, so unchanged rows
						// skip the recursion check.
						continue;
				}


				// Added and modified rows may not take themselves or one of their own descendants
				// as parent.
				if ((this.DataRow.RowState != DataRowState.Deleted) && (!this.IsColumnNull("PersonnelGroupID")) )
				{
					checkForRecursion(this.PersonnelGroupID, this.ParentPersonnelGroup_ID);
				}
			}
			while (base.MoveNext());

			base.Save();

			AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, this.AuditSource);

			// Send notification
			if (PersonnelGroupSaved != null)
			{
				PersonnelGroupSaved(this, null);
			}
			if ((deletedGroups.Count > 0) && (PersonnelGroupDeleted != null))
			{
				// The sender here is the Hashtable whose keys are the deleted group IDs, not this
				// object.
				PersonnelGroupDeleted(deletedGroups, null);
			}
		}


		// Exception is thrown if try to remove last sys admins
		public bool groupContainsLastSystemAdministrators(int groupID)
		{
			if (groupID == -1)
			{
				return false;
			}

			// Returns true only if every person loaded with SystemRole_ID 19 has a group that is
			// groupID or lies beneath it. The first person with no group, or with a group outside
			// the subtree, gives false.
			PersonnelSystemRoles pSysRoles = new PersonnelSystemRoles();
			pSysRoles.Where.SystemRole_ID.Value = 19;
			pSysRoles.Where.SystemRole_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

			pSysRoles.Query.Load();

			do
			{
				Personnel personnel = new Personnel();
				personnel.LoadByPrimaryKey(pSysRoles.Personnel_ID);
				if (personnel.IsColumnNull("PersonnelGroup_ID"))
				{
					return false;
				}
				else if (!ContainsGroup(groupID, personnel.PersonnelGroup_ID))
				{
					return false;
				}
			}
			while (pSysRoles.MoveNext());

			return true;
		}

		public bool groupContainsCurrentUser(int groupID)
		{
			Personnel personnel = new Personnel();
			personnel.LoadByPrimaryKey(Personnel.CurrentUser.PersonnelID);
			if (!ContainsGroup(groupID, personnel.PersonnelGroup_ID))
			{
				return false;
			}

			return true;
		}

		public bool ContainsGroup(int deleteGroupID, int childGroupID)
		{
			// Check for the occurance of the group to be deleted either as:
			//  deleteGroupID == childGroupID
			//  deleteGroupID == child group's father
			//  deleteGroupID == child group's father's father...

			if (childGroupID == deleteGroupID)
			{
				return true;
			}

			// Climbs from the child toward the top, comparing each parent with deleteGroupID until
			// the parent ID is -1. For example, with deleteGroupID 3 and the chain 7→5→3, the
			// first parent is 5 and the next is 3, which returns true.
			int curGroupID = childGroupID;
			while (curGroupID != -1)
			{
				PersonnelGroups thisGroup = new PersonnelGroups();
				thisGroup.LoadByPrimaryKey(curGroupID);

				PersonnelGroups parentGroup = new PersonnelGroups();
				parentGroup.LoadByPrimaryKey(thisGroup.ParentPersonnelGroup_ID);
				if (parentGroup.PersonnelGroupID == deleteGroupID)
				{
					return true;
				}
				else
				{
					curGroupID = parentGroup.PersonnelGroupID;
				}
			}
			return false;
		}

		private void checkForRecursion(int itemID, int proposedParentID)
		{
			if (itemID == proposedParentID)
			{
				// a group's parent cannot be set to itself.
				throw new RecursivePersonnelGroupException();
			}

			// Walks the subtree depth-first. With 9 under 4 under 2, making 9 the parent of 2
			// finds 4 among 2's children, recurses into 4, and throws on 9.
			PersonnelGroups children = new PersonnelGroups();
			children.Where.ParentPersonnelGroup_ID.Value = itemID;
			children.Where.ParentPersonnelGroup_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

			children.Query.Load();
			if (children.RowCount == 0)
			{
				return;
			}

			do
			{
				if (proposedParentID == children.PersonnelGroupID)
				{
					throw new RecursivePersonnelGroupException("A personnel group cannot be set to a subgroup of itself.");
				}

				checkForRecursion(children.PersonnelGroupID, proposedParentID);
			}while (children.MoveNext());
		}

		
		public static Hashtable GetChildGroups(int ParentGroupID, bool ClearList)
		{
			// Accumulates into the static childGroups table: pass true to start a fresh list,
			// while the recursive calls pass false to keep adding. Every call returns the same
			// instance, so a later call also changes earlier results.
			if (ClearList)
			{
				childGroups.Clear();
			}
			
			PersonnelGroups tree = new PersonnelGroups();
			tree.Where.ParentPersonnelGroup_ID.Value = ParentGroupID;
			tree.Where.ParentPersonnelGroup_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			if (tree.Query.Load() && tree.RowCount > 0)
			{
				do
				{
					childGroups.Add(tree.PersonnelGroupID,tree.PersonnelGroupName);
					GetChildGroups(tree.PersonnelGroupID, false);
				}while (tree.MoveNext());
			}

			return childGroups;
		}
		public static IdList GetChildGroups(int PersonnelGroupID)
		{
			// Reads the whole table once so that the recursive overload can search in memory.
			PersonnelGroups allGroups = new PersonnelGroups();
			allGroups.LoadAll();
			return PersonnelGroups.GetChildGroups(PersonnelGroupID, allGroups);
		}
		public static IdList GetChildGroups(int PersonnelGroupID, PersonnelGroups allGroups)
		{
			IdList childGroups = new IdList();
			// Excluding the row whose ID equals the parent keeps a self-parented group from
			// recursing forever. Results come depth-first, each child followed by its descendants.
			foreach (DataRow child in allGroups.DefaultView.Table.Select("ParentPersonnelGroup_ID = " + String.Format("{0}", PersonnelGroupID) + " AND PersonnelGroupID <> " + PersonnelGroupID))
			{
				childGroups.Add((int)child["PersonnelGroupID"]);
				childGroups.AddRange(PersonnelGroups.GetChildGroups((int)child["PersonnelGroupID"], allGroups));
			}
			return childGroups;
		}
		public static string GetPersonnelGroupNameByID(int PersonnelGroupID)
		{
			string result = string.Empty;
			// Group -1 and unknown IDs both yield an empty string.
			if (PersonnelGroupID == -1)
			{
				return result;
			}

			PersonnelGroups pgRecord = new PersonnelGroups();
			pgRecord.LoadByPrimaryKey(PersonnelGroupID);
			if (pgRecord.RowCount > 0)
			{
				result = pgRecord.PersonnelGroupName;
			}

			return result;
		}

		public string AuditSource
		{
			get { return this.auditSource; }
			set { this.auditSource = value; }
		}

		private static Hashtable childGroups = new Hashtable();
	}

	public class RecursivePersonnelGroupException : ApplicationException
	{
		public RecursivePersonnelGroupException() : base()
		{
		}
		
		public RecursivePersonnelGroupException(string s) : base(s)
		{
		}

		public RecursivePersonnelGroupException(string s, Exception ex) : base(s,ex)
		{
		}
	}
}
