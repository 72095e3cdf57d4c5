/*
 * Adds audit stamping and error translation to saving job-function rows, plus a helper that copies
 * each person's JOBROLEIDSUMMARY into a DataView. Save stamps every loaded row with one
 * transaction ID and writes. It turns a failure on FK_PERSONNELJOBFUNCTIONS_1 into an
 * ApplicationException, and otherwise updates the audit log entry.
 */
using System;
using System.Data;

using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;

using FirebirdSql.Data.FirebirdClient;

namespace TelreRo.TrainingManager.BLL
{
	public class PersonnelJobFunctions : _PersonnelJobFunctions
	{
		private string auditSource = "Data Entry";
		
		public PersonnelJobFunctions()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
		}

		public override void Save()
		{
			// With nothing loaded there is no row to save.
			if (this.DataRow == null)
			{
				return;
			}

			int transactionID = AuditTrailLog.UniqueID;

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
						this.TransactionID = transactionID;
						break;
					}
					case DataRowState.Modified:
					{
						this.TransactionID = transactionID;
						break;
					}
					case DataRowState.Deleted:
						transactionID = Convert.ToInt32(this.DataRow["TransactionID", DataRowVersion.Original]);
						break;
				}
			}
			while (base.MoveNext());

			try
			{
				base.Save();
			}
			catch (FbException fbException)
			{
				// Only this constraint is translated, to the message PersonnelDeletedBeforeSave;
				// any other FbException is rethrown unchanged. In both cases the audit entry is
				// not updated.
				if (fbException.Message.Contains("violation of FOREIGN KEY constraint \"FK_PERSONNELJOBFUNCTIONS_1\""))
				{
					throw new ApplicationException("PersonnelDeletedBeforeSave");
				}
				else
				{
					throw;
				}
			}

			AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, this.AuditSource);
		}

		public static void AddJobRolesColumn(DataView DbView, string PersonnelIDColumnName, string JobRoleIDColumnName)
		{
			// An empty view returns before the column is added.
			if (DbView.Table.Rows.Count == 0)
			{
				return;
			}

			if (!DbView.Table.Columns.Contains(JobRoleIDColumnName))
			{
				 DbView.Table.Columns.Add(JobRoleIDColumnName);
			}
			Personnel personnelRecord = new Personnel();
			personnelRecord.Query.AddResultColumn("PersonnelID");
			personnelRecord.Query.AddResultColumn("JOBROLEIDSUMMARY");
			// One query loads every person's summary; the loop then narrows it with Filter instead
			// of querying once per row.
			personnelRecord.Query.Load();
				
			foreach (DataRowView dbRow in DbView)
			{
				personnelRecord.Filter = "PersonnelID = " + Convert.ToInt32(dbRow[PersonnelIDColumnName]).ToString();
				if (personnelRecord.RowCount > 0)
				{
					// Appends to whatever the cell holds; a DBNull cell converts to an empty
					// string, so the result is just the summary.
					dbRow[JobRoleIDColumnName] += personnelRecord.JOBROLEIDSUMMARY;
				}
			}
		}
	
		
		public string AuditSource
		{
			get { return this.auditSource; }
			set { this.auditSource = value; }
		}
	}
}
