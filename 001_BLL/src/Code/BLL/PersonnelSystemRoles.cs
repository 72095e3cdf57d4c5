/*
 * Saves personnel system-role rows with audit stamping. Every loaded row gets one transaction ID,
 * the audit entry is updated with the fixed source Data Entry, and the static SystemRoleChanged
 * event fires after each successful save.
 */
using System;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;

namespace TelreRo.TrainingManager.BLL
{
	public class PersonnelSystemRoles : _PersonnelSystemRoles
	{
		public PersonnelSystemRoles()
		{
			this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
		}
		public override void Save()
		{
			// No authorization check runs here; a deleted row replaces the shared ID with its
			// original TransactionID before the audit update.
			int transactionID = AuditTrailLog.UniqueID;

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
						transactionID = Convert.ToInt32(this.DataRow["TransactionID", System.Data.DataRowVersion.Original]);
						break;
				}
			}
			while (base.MoveNext());

			base.Save();
			AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, "Data Entry");

			if (SystemRoleChanged != null)
			{
				SystemRoleChanged(this,null);
			}
		}
		public static event EventHandler SystemRoleChanged;
	}
}
