/*
 * Manages the values of each pick list, keyed by PickList_ID, with audit stamping and change
 * notifications. Save first inspects the current row to see whether it is a job role, then stamps
 * every loaded row, writes, and updates the audit log. It raises up to three static events and
 * asks Personnel to refresh job-role summaries when a job role was modified or deleted. Static
 * helpers reorder a list alphabetically, look up names, build data sources, and cache the IDs of
 * three training-status values found by their display text.
 */
using System;
using System.Collections;
using System.Data;
using TelreRo.Common;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
	public class PickListValues : _PickListValues
	{
		public static event EventHandler PickListValuesUpdated;
		public static event EventHandler JobRoleDeleted;
		public static event EventHandler JobRolesChanged;
		private static int trainingStatusExempt = -1;
		private static int trainingStatusPending = -1;
		private static int trainingStatusWaitListed = -1;
		private int IDToSave;
		private string auditSource = "Data Entry";

		public PickListValues() : base()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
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
			
			int transactionID = AuditTrailLog.UniqueID;

			Hashtable deletedJobRoles = new Hashtable();
			// Both checks look only at the current row, so they run before Rewind moves the
			// cursor. checkIfJobRoleSummaryRequiresUpdate also sets IDToSave, which is used after
			// the write.
			bool jobRoleListSummaryRequiresUpdate = this.checkIfJobRoleSummaryRequiresUpdate();
			bool jobRoleListEvent = this.jobRoleListChanged();

			if (this.DataRow.RowState != System.Data.DataRowState.Deleted)
			{
				base.Rewind();
			}
			do
			{
				switch (this.DataRow.RowState)
				{
					case System.Data.DataRowState.Added:
					{
						this.TransactionID = transactionID;
						break;
					}
					case System.Data.DataRowState.Modified:
					{
						this.TransactionID = transactionID;
						break;
					}
					case System.Data.DataRowState.Deleted:
						// Deleted rows are read through their Original version. Deleted values of
						// the JobRole list (PickList_ID 3) are collected so that JobRoleDeleted
						// can report them, with the Hashtable as sender.
						transactionID = Convert.ToInt32(this.DataRow["TransactionID", System.Data.DataRowVersion.Original]);
						int deletedPickList = Convert.ToInt32(this.DataRow["PickList_ID", System.Data.DataRowVersion.Original]);
						int deletedPickListValue = Convert.ToInt32(this.DataRow["PickListValueID", System.Data.DataRowVersion.Original]);
						if (deletedPickList == (int)PickList.PickListTypeOfValues.JobRole)
						{
							deletedJobRoles.Add(deletedPickListValue, null);
						}
						break;
					case System.Data.DataRowState.Unchanged:
						break;
				}
			}
			while (base.MoveNext());

			base.Save();

			AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, this.auditSource);

			// Send notification
			if (PickListValuesUpdated != null)
			{
				PickListValuesUpdated(this, null);
			}
			if ((deletedJobRoles.Count > 0) && (JobRoleDeleted != null))
			{
				JobRoleDeleted(deletedJobRoles, null);
			}

			if (jobRoleListSummaryRequiresUpdate)
			{
				// Called only after base.Save has succeeded, with the ID recorded before the loop.
				Personnel.UpdateRelatedJobRoles(this.IDToSave);
			}
			if (jobRoleListEvent && JobRolesChanged != null)
			{
				JobRolesChanged(this, null);
			}
		}

		public void SaveAsAdministrator()
		{
			this.Save(false);
		}

		public static void SortAndSaveAlphabetically(int PickListID)
		{
			PickListValues excelSort = new PickListValues();
			excelSort.Where.PickList_ID.Value = PickListID;
			excelSort.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			excelSort.Query.Load();
			if (excelSort.RowCount == 0)
			{
				return;
			}

			// Renumbers SortValue from 0 in DisplayText order and saves through Save(), which
			// checks modify privileges. For example, Gamma, Alpha, Beta become Alpha 0, Beta 1,
			// Gamma 2. An empty list returns without saving.
			excelSort.Sort = "DisplayText";
			int tempCounter = 0;
			do
			{
				excelSort.SortValue = tempCounter;
				tempCounter ++;
			} while (excelSort.MoveNext());
			excelSort.Save();
		}

		public static string GetJobRoleNameByID(int JobRoleID)
		{
			string result = string.Empty;
			// -1 and unknown IDs both return an empty string.
			if (JobRoleID == -1)
			{
				return result;
			}

			PickListValues jrRecord = new PickListValues();
			jrRecord.LoadByPrimaryKey(JobRoleID);
			if (jrRecord.RowCount > 0)
			{
				result = jrRecord.DisplayText;
			}

			return result;
		}

		private bool checkIfJobRoleSummaryRequiresUpdate()
		{
			// IDToSave starts at -1 and is set only for a modified or deleted row of the JobRole
			// list; added job roles return false.
			this.IDToSave = -1;
			// If deleted job role:
			if ((this.RowState() == DataRowState.Deleted) && (Convert.ToInt32(this.DataRow["PickList_ID", DataRowVersion.Original]) == (int)PickList.PickListTypeOfValues.JobRole))
			{
				this.IDToSave = Convert.ToInt32(this.DataRow["PickListValueID", DataRowVersion.Original]);
				return true;
			}
				// If changed job role:
			else if (this.RowState() == DataRowState.Modified && this.PickList_ID == (int)PickList.PickListTypeOfValues.JobRole)
			{
				this.IDToSave = this.PickListValueID;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checking to see if a job role was created/updated/deleted
		/// </summary>
		private bool jobRoleListChanged()
		{
			// Unlike the summary check, any row state counts here, including added and unchanged
			// rows. The local holds the row's list ID whatever its state, read from Original for
			// deleted rows.
			int deletedPickList  = -1;

			if (this.RowState() == DataRowState.Deleted)
			{
				deletedPickList = Convert.ToInt32(this.DataRow["PickList_ID", DataRowVersion.Original]);
			}
			else
			{
				deletedPickList = this.PickList_ID;
			}
			return deletedPickList == (int)PickList.PickListTypeOfValues.JobRole;
		}

		public DataRow DataRow
		{
			get 
			{ 
				return base.DataRow;
			}
		}
		public string AuditSource
		{
			get { return this.auditSource; }
			set { this.auditSource = value; }
		}

		public static int TrainingStatusExempt
		{
			get
			{
				// A negative value means the ID has not been found yet. The first read that finds
				// an Exempt value in the TrainingStatus list caches its ID for the life of the
				// process, so later renames are not picked up. A miss stays -1 and repeats the
				// query on every read.
				if (trainingStatusExempt < 0)
				{
					PickListValues records = new PickListValues();
					records.Where.PickList_ID.Value = (int)PickList.PickListTypeOfValues.TrainingStatus;
					records.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
					records.Where.PickList_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

					records.Where.DisplayText.Value = "Exempt";
					records.Where.DisplayText.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
					records.Where.DisplayText.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

					records.Query.Load();
					if (records.RowCount > 0)
					{
						trainingStatusExempt = records.PickListValueID;
					}
					else
					{
						trainingStatusExempt = -1;
					}
				}
				return trainingStatusExempt;
			}
		}
		public static int TrainingStatusPending
		{
			get
			{
				// Same lazy lookup as TrainingStatusExempt, matching the display text Pending.
				if (trainingStatusPending < 0)
				{
					PickListValues records = new PickListValues();
					records.Where.PickList_ID.Value = (int)PickList.PickListTypeOfValues.TrainingStatus;
					records.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
					records.Where.PickList_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

					records.Where.DisplayText.Value = "Pending";
					records.Where.DisplayText.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
					records.Where.DisplayText.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

					records.Query.Load();
					if (records.RowCount > 0)
					{
						trainingStatusPending = records.PickListValueID;
					}
					else
					{
						trainingStatusPending = -1;
					}
				}
				return trainingStatusPending;
			}
		}
		public static int TrainingStatusWaitListed
		{
			get
			{
				// Same lazy lookup, matching the display text Wait-Listed exactly, hyphen
				// included.
				if (trainingStatusWaitListed < 0)
				{
					PickListValues records = new PickListValues();
					records.Where.PickList_ID.Value = (int)PickList.PickListTypeOfValues.TrainingStatus;
					records.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
					records.Where.PickList_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

					records.Where.DisplayText.Value = "Wait-Listed";
					records.Where.DisplayText.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
					records.Where.DisplayText.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

					records.Query.Load();
					if (records.RowCount > 0)
					{
						trainingStatusWaitListed = records.PickListValueID;
					}
					else
					{
						trainingStatusWaitListed = -1;
					}
				}
				return trainingStatusWaitListed;
			}
		}

		public static PickListValues GetTrainingStatusList()
		{
			// Returns the TrainingStatus list's values ordered by SortValue.
			PickListValues pl = new PickListValues();
			pl.Where.PickList_ID.Value = (int)PickList.PickListTypeOfValues.TrainingStatus;
			pl.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			pl.Sort = "SortValue";
			pl.Query.Load();
			pl.Sort = "SortValue";
			return pl;
		}

		public static PickListValues PickListDataSource(int pickListID, bool includeEmptyRow)
		{
			PickListValues records = new PickListValues();
			records.Where.PickList_ID.Value = pickListID;
			records.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			records.Query.Load();

			if (includeEmptyRow)
			{
				// The blank row has a null PickListValueID and empty DisplayText. It is added only
				// to the loaded table in memory, then takes its place in the SortValue ordering
				// applied below.
				DataRow newRow = records.DefaultView.Table.NewRow();
				newRow["PickListValueID"] = DBNull.Value;
				newRow["DisplayText"] = string.Empty;
				records.DefaultView.Table.Rows.Add(newRow);
			}
			records.Sort = "SortValue";
			return records;
		}
	}
}
