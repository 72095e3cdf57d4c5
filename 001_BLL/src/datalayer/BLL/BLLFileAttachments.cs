using System;
using System.IO;
using System.Windows.Forms;
using TelreRo.Common;
using Utilities = TelreRo.Common.Utilities;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the FileAttachments table
	/// </summary>
	public class FileAttachments:DAL._FileAttachments
	{
		public FileAttachments()
		{
			// Every business object here reads the shared TelreRo connection string, so all tables
			// use the same database.
			ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}

		/// <summary>
		/// Returns true if the file attachment is a picture
		/// </summary>
		public bool IsPicture
		{
			// The column stores the flag as an integer; only 1 reads as true, and any other value
			// reads as false.
			get { return base.IsPicture == 1; }
			set
			{
				if (value)
					base.IsPicture = 1;
				else
					base.IsPicture = 0;
			}
		}

		/// <summary>
		/// Gets the name of the file, without the directory
		/// </summary>
		public override string FileName
		{
			get
			{
				try {
					// FileInfo drops the directory part, e.g. "C:\docs\a.pdf" gives "a.pdf". The
					// setter still stores the full value as given.
					return new FileInfo(base.FileName).Name;
				}
				catch (PathTooLongException) {
					// if the path is too long, return the original file name
					return base.FileName;
				}
				catch (ArgumentException) {
					// this could happen if the path is corrupted, so in this case,
					// check if the path contains any invalid characters, and if so, clean it before we
					// try to get the file name
					try {
						// If the sanitized path also fails to parse, the raw stored value is
						// returned, so this getter never throws on bad path text.
						return new FileInfo(Utilities.SanitizeFilename(base.FileName, string.Empty)).Name;
					}
					catch (Exception) {
						return base.FileName;
					}
				}
			}
			set
			{
				base.FileName = value;
			}
		}

		/// <summary>
		/// Temporary ID, used when adding records to the grid
		/// </summary>
		public int TemporaryID
		{
			get
			{
				// The column may not exist yet on a freshly loaded table.
				addTempColumnIfMissing();

				try {
					// Rows without an assigned temporary ID report -1.
					if (DataRow["tempID"] == DBNull.Value)
						return -1;
				}
				catch (System.Data.RowNotInTableException) {
					// A row that is no longer in the table also reports -1 rather than throwing.
					return -1;
				}

				return Convert.ToInt32(DataRow["tempID"]);
			}
		}

		/// <summary>
		/// The actual data in the file attachments
		/// </summary>
		public override byte[] FileData
		{
			get { return base.FileData; }
			set
			{
				// Null is rejected outright; an empty array is accepted.
				if (value == null)
					throw new NullFileDataException("FileData cannot be set to a null value.");

				base.FileData = value;
			}
		}


		/// <summary>
		/// Add a new file attachment
		/// </summary>
		public override void AddNew()
		{
			base.AddNew();
			addTempColumnIfMissing();

			// New rows are numbered 0, 1, 2... in AddNew order, restarting at 0 whenever the
			// column has to be re-created.
			DataRow["tempID"] = tempid;
			tempid++;
		}

		/// <summary>
		/// Save the changes to the database
		/// </summary>
		public override void Save()
		{
			// The privilege check runs first, so nothing is changed or logged if it throws.
			Authorization.CheckModifyPriviliges();

			// put audit trail entry ahead of changes

			int logID = AuditTrailLog.UniqueID;

			// tempID is not a database column, so it is dropped before saving. Any later
			// TemporaryID read re-adds it with the counter back at 0.
			if (DataTable.Columns.Contains("tempID"))
				DataTable.Columns.Remove(DataTable.Columns["tempID"]);

			// A deleted row's values are readable only through the Original version; it reuses the
			// transaction it already had.
			if (DataRow.RowState == System.Data.DataRowState.Deleted)
				logID = Convert.ToInt32(DataRow["TransactionID", System.Data.DataRowVersion.Original]);
			else {
				// All added and modified rows get the same log ID, so one save maps to one audit
				// entry.
				Rewind();

				do {
					switch (this.DataRow.RowState) {
						case System.Data.DataRowState.Added:
							this.TransactionID = logID;
							break;

						case System.Data.DataRowState.Modified:
							this.TransactionID = logID;
							break;
				
						case System.Data.DataRowState.Deleted:
							break;

						default:
							break;
					}
				} while (MoveNext());
			}

			base.Save();
			// This runs only if base.Save did not throw.
			AuditTrailLog.UpdateLogEntryWithUserDetails(logID, "Data Entry");
		}


		/// <summary>
		/// Deletes a file from the database
		/// </summary>
		/// <param name="FileAttachmentID">File Attachment ID</param>
		/// <returns>Number of affected rows</returns>
		public static int DeleteFile(int FileAttachmentID)
		{
			// Stays -1 when no row matches the ID.
			int logID = -1;

			FileAttachments fa = new FileAttachments();
			fa.Where.FileAttachmentID.Value = FileAttachmentID;
			// Only TransactionID is needed here, to link the deletion to its audit entry.
			fa.Query.AddResultColumn("TransactionID");

			if (fa.Query.Load())
				logID = fa.TransactionID;

			System.Collections.Specialized.ListDictionary parms = new System.Collections.Specialized.ListDictionary();
			parms.Add(Parameters.FileAttachmentID, FileAttachmentID);
			// The delete goes through a stored procedure. It returns the affected row count, which
			// is 0 when nothing matched.
			int affectedRows = new FileAttachments().LoadFromSqlNoExec("PD_FILEATTACHMENTS", parms);

			AuditTrailLog.UpdateLogEntryWithUserDetails(logID, "Data Entry");

			return affectedRows;
		}


		/// <summary>
		/// Load from RAW SQL
		/// </summary>
		/// <param name="sql">SQL to run</param>
		public void LoadFromRawSql(string sql)
		{
			base.LoadFromRawSql(sql);
		}

		private int tempid;
		private void addTempColumnIfMissing()
		{
			if (!DataTable.Columns.Contains("tempID") ) {
				DataTable.Columns.Add("tempID", Type.GetType("System.Int32") );
				tempid = 0;
			}
		}
	}
}
