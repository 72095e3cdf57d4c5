using System;
using System.Data;
using TelreRo.Common.DAL;
using TelreRo.Common;
using System.Collections;


namespace TelreRo.TrainingManager.BLL
{
	///<summary>
    ///
    ///Transcript 
    ///
    ///This object represents the properties and methods of a 
    ///Transcript.
	///<summary>
	[Serializable()]
    public class Transcript : TelreRo.TrainingManager.DAL._Transcript
    {
        public Transcript()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

		/// <summary>
		/// Exposes the current row publicly.
		/// </summary>
		public new System.Data.DataRow DataRow {
			get { return base.DataRow; }
		}

		/// <summary>
		/// Keyed by transaction ID, with the ClassSession_ID as the value. Holds one entry per ID
		/// even when several rows share it.
		/// </summary>
		Hashtable deletedTIDs = new Hashtable();
		public override void MarkAsDeleted()
		{
			// Hashtable.Add throws on a duplicate key, so a repeated transaction ID is skipped.
			if (!deletedTIDs.ContainsKey(this.TransactionID))
			{
				// Make a list of all TIDs for all of the class sessions that are marked to be deleted
				deletedTIDs.Add(this.TransactionID, this.ClassSession_ID);
			}
			base.MarkAsDeleted();
		}

		/// <summary>
		/// Static, so handlers are shared by all instances. It fires after each successful save
		/// with the transcript as sender.
		/// </summary>
		public static event EventHandler TranscriptChanged;

        private bool updateEnrolledStudentsCountWhenSaving = true;

        public override int Course_ID
        {
            get
            {
                return base.Course_ID;
            }
            set
            {
                base.Course_ID = value;
            }
        }

        /// <summary>
        /// Default is true. Setting this to false can speed up the transcript save routine.
        /// An application must set it to true again manually, after saving their transcript, to ensure
        /// correct enrolled student counts. This must occur because once this property is false, if you make
        /// changes to multiple class sessions/transcripts you make it so you have to loop through
        /// all of the class sessions and do the count update after all changes have been made.
        /// </summary>
        public bool UpdateEnrolledStudentsCountWhenSaving
        {
            get{ return updateEnrolledStudentsCountWhenSaving; }
            set{ updateEnrolledStudentsCountWhenSaving = value; }
        }

        /// <summary>
        /// Yields the total number of records in the table from the database.
        /// </summary>
        public static int TotalRecordCount
        {
            get
            {
                Transcript transcript = new Transcript();

                string tableName = "Transcript";
                string fieldName = "TranscriptID";
                string sqlCommand = "SELECT COUNT(\"" + fieldName + "\") FROM \"" + tableName + "\"";

                transcript.LoadFromRawSql(sqlCommand);
                return Convert.ToInt32(transcript.DefaultView.Table.Rows[0][0]);

            } // get

        }

        public System.Data.DataRowState RowState
        {
            get { return this.DataRow.RowState; }
        }

        /// <summary>
        /// Saving the transcript prepares it for audit logging and then calls the real save routine.
        /// </summary>
        /// <param name="CheckAuthorization">Can set to false so that logged in students can check-out class sessions from their perspective.
        /// </param>
		private void Save(bool checkAuthorization)
		{
			try
			{

				if (checkAuthorization == true)
				{
					Authorization.CheckModifyPriviliges();
				}

				//We will need this Class Session ID when updating the CLASSSESSION table after the transcript changes.
				int classSessionID = -1;
				// Added and modified rows in this save share one transaction ID.
				int TID = AuditTrailLog.UniqueID;

				if (base.DataRow.RowState != System.Data.DataRowState.Deleted)
				{
					base.Rewind();
				}
				do
				{
					switch (base.DataRow.RowState)
					{
						case System.Data.DataRowState.Added:
							this.DateCreated = System.DateTime.Now.ToUniversalTime();
							this.DateUpdated = System.DateTime.Now.ToUniversalTime();
							this.TransactionID = TID;
							// Every branch overwrites classSessionID, so only the session of the
							// last row visited gets its aggregates updated.
							classSessionID = this.ClassSession_ID;
							break;
						case System.Data.DataRowState.Modified:
							this.DateUpdated = System.DateTime.Now.ToUniversalTime();
							this.TransactionID = TID;
							classSessionID = this.ClassSession_ID;
							break;
						case System.Data.DataRowState.Deleted:
							classSessionID = Convert.ToInt32(this.DataRow["ClassSession_ID", DataRowVersion.Original]);
							//We do NOT set the TID of a row being deleted; the deleted rows are logged
							//below with the TIDs collected in MarkAsDeleted.
							break;
					}

				} while (base.MoveNext());

				base.Save();

				// Skipped when the current row is deleted. Deleted rows are logged in the loop
				// below.
				if (this.DataRow.RowState != System.Data.DataRowState.Deleted)
				{
					AuditTrailLog.UpdateLogEntryWithUserDetails(TID, AuditSource);
				}

				//Now add the deleted class session records to the audit trail.
				foreach (int deletedCSID in deletedTIDs.Keys)
				{
					// Keys are transaction IDs and values are class session IDs.
					AuditTrailLog.UpdateLogEntryWithUserDetails(deletedCSID, "Class Session", (int)deletedTIDs[deletedCSID], AuditSource);
				}

				//Automatically update enrolled student count and if necessary the status.				
				if (this.UpdateEnrolledStudentsCountWhenSaving)
				{
					ClassSessions.UpdateAggregateFields(classSessionID);
				}

				if (TranscriptChanged != null)
					TranscriptChanged(this, null);
			}
			finally
			{
				// Cleared even when the save throws, so a failed save leaves no IDs for the next
				// one.
				deletedTIDs.Clear();
			}
		}

        public void SaveWithoutAuthorizationCheck()
        {
            // Skips CheckModifyPriviliges; otherwise identical to Save.
            Save(false);    
        }
        public override void Save()
        {
            Save(true);
        }
        public override void AddNew()
        {
            base.AddNew();
            // New transcript rows start with a StudentCost of 0.
            StudentCost = 0;
        }
        public enum Status
        {
            Enrolled = 0,
            Cancelled = 1,
            Completed = 2,
            Failed = 3,
            NoShow = 4
        }

        public new object Score {
            get
            {
                // A null score reads as an empty string, not null.
                if (this.IsColumnNull("Score"))
                {
                    return string.Empty;
                }
                else
                {
                    return base.Score;
                }
            }
            set
            {
                // Null or an empty string clears the column. Any other value goes through
                // Convert.ToDecimal, which throws on non-numeric text.
                if (value == null || value.ToString() == string.Empty)
                {
                    this.SetColumnNull("Score");
                }
                else
                {
                    base.Score = Convert.ToDecimal(value);
                }
            }
        }

        /// <summary>
        /// Label passed to every audit update made by Save.
        /// </summary>
        private string auditSource = "Data Entry";
        public string AuditSource { get { return auditSource; } set { auditSource = value; } }
	}
}
