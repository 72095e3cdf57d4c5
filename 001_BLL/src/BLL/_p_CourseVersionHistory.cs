// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 10/10/2014

using System;
using System.Collections;
using System.Data;
using System.Linq; 

using TelreRo.Common.DAL;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// A course version row. Saving it stamps audit data and then recomputes expiration dates
    /// across every version of the same course.
    /// </summary>
    public class CourseVersionHistory : _CourseVersionHistory
    {
        /// <summary>
        /// Triggered when course versions have been deleted - will contain all course ids and version numbers that have been deleted after save.
        /// </summary>
        public static event System.EventHandler CourseVersionsDeleted;
        private string auditSource = "Data Entry";

        #region public properties
        public CourseVersionHistory()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }        

        /// <summary>
        /// This property is used when determining where the update came from, specifically for audit trail entries
        /// </summary>
        public string AuditSource
        {
            get { return this.auditSource; }
            set { this.auditSource = value; }
        }
        public override System.DateTime EffectiveDate
        {
            get
            {
                // A null effective date reads as today, so new rows never report an empty date.
                return this.IsColumnNull(ColumnNames.EffectiveDate) ? DateTime.Today : base.EffectiveDate;
            }
            set
            { base.EffectiveDate = value; }
        }
        public override int CourseVersion
        {
            // A null version reads as 1, the first version of a course.
            get
            { return this.IsColumnNull(ColumnNames.CourseVersion) ? 1 : base.CourseVersion; }
            set
            { base.CourseVersion = value; }
        }
        public bool RetrainingRequired
        {
            // A null or empty column reads as true. It is stored as short 1 or 0.
            get
            { return string.IsNullOrEmpty(this.s_RetrainingRequired) ? true : (base.RetrainingRequired == 1); }
            set
            {
                if (value == true)
                {
                    base.RetrainingRequired = (short)1;
                }
                else
                {
                    base.RetrainingRequired = (short)0;
                }
            }
        }
		public DataRowState RowState
		{
            get { return this.DataRow.RowState; }
		}
		public DataRow DataRow
		{
            get { return base.DataRow; }
		}
        #endregion

		#region public methods
		/// <summary>
		/// Copies the document fields from the existing versions and sets this row's version one
		/// past the one read. For example, with versions 1 to 3 on file, this row gets 4. With no
		/// versions on file, it starts at 1 and requires retraining.
		/// </summary>
		public void SetDefaultValues(int courseID)
		{
			CourseVersionHistory c = new CourseVersionHistory();
            c.Where.Course_ID.Value = courseID;
            c.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
			c.Query.Load();
            if (c.RowCount > 0)
            {
                // Sorted by CourseVersion descending so the values copied below come from the
                // highest version.
                c.Sort = "CourseVersion DESC";
                this.DocumentNumber = c.DocumentNumber;
                this.DocumentTitle = c.DocumentTitle;
                this.DocumentVersion = c.DocumentVersion;
                this.CourseVersion = c.CourseVersion + 1;
            }
            else
            {
                this.CourseVersion = 1;
                this.RetrainingRequired = true;
            }

            this.EffectiveDate = System.DateTime.Today;
        }
		/// <summary>
		/// Saves without the privilege check, duplicate check, audit stamping or expiration
		/// recalculation that Save performs.
		/// </summary>
		public void SaveAsAdministrator()
		{
            base.Save();
		}
		/// <summary>
		/// Overrides the TrainingManagerObject save - performs the same function but also updates the audit record
		/// </summary>
		public override void Save()
		{
            // courseID stays -1 until the row state shows which value to use. transactionID ties
            // this save to a new audit log entry.
            int courseID = -1, transactionID = TelreRo.TrainingManager.BLL.AuditTrailLog.UniqueID;
            try
            {
                Authorization.CheckModifyPriviliges();
                // Only access denial is handled here, by showing a message and saving nothing.
                // DuplicateVersionException passes to the caller.
                checkForDuplicateVersion();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return;
            }

			switch (DataRow.RowState)
			{	
				case DataRowState.Added:
					DateCreated = System.DateTime.UtcNow;
					DateUpdated = System.DateTime.UtcNow;
					this.TransactionID = transactionID;
					break;
				case DataRowState.Modified:
					DateUpdated = System.DateTime.UtcNow;
					this.TransactionID = transactionID;
					break;
				case DataRowState.Deleted: 
					// A deleted row exposes only its Original values; reading the current version
					// throws. The audit update therefore reuses the transaction id the row was
					// last saved with.
					courseID = Convert.ToInt32(DataRow[ColumnNames.Course_ID, DataRowVersion.Original]);
					transactionID = Convert.ToInt32(DataRow[ColumnNames.TransactionID, DataRowVersion.Original]);
					break;
				case DataRowState.Unchanged:
					break;
			}

            if (this.DataRow.RowState != DataRowState.Deleted)
            { courseID = this.Course_ID; }

            base.Save();			

            // The first call records the entry against the course; the second updates the
            // transaction by id alone.
            AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, "Course", courseID, AuditSource);
            AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, this.AuditSource);

            //with the addition of effective and expiration dates, we need to reset these values when child records are updated - this calls
            //the utility function that cleans things up after our save has occurred
            UpdateExpirationDates(courseID);
		}

		/// <summary>
		/// Walks versions from highest to lowest. Example: versions 3, 2 and 1 are effective Mar
		/// 10, Feb 10 and Jan 10, and all require retraining. Version 3 gets a null expiration
		/// date, version 2 gets Mar 9 and version 1 gets Feb 9. If version 3 did not require
		/// retraining, version 2 would also get null.
		/// </summary>
		public static void UpdateExpirationDates(int courseID)
		{
			// MinValue means no newer retraining version has been passed yet, so the current row
			// gets a null expiration date.
			DateTime lastExpDate = DateTime.MinValue;
            CourseVersionHistory cvh = new CourseVersionHistory();
            cvh.Where.Course_ID.Value = courseID;
            cvh.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            cvh.Query.Load(); 

            cvh.Sort = "CourseVersion DESC";
            // A course with no versions, including courseID -1, saves nothing.
            if (cvh.RowCount > 0)
            {
                do
                {
                    //the most recent course versions expirationdate = NULL, all others = the next soonest 
                    //course version (version - 1).expirationdate
                    if (lastExpDate != DateTime.MinValue)
                    {
                        cvh.ExpirationDate = lastExpDate;
                    }
                    else
                    {
                        cvh.SetColumnNull("ExpirationDate");
                    }

                    //the expiration date becomes the day before the effective date, but only if the course version is retraining required
                    if (cvh.RetrainingRequired)
                    { lastExpDate = cvh.EffectiveDate.AddDays(-1); }
                } while (cvh.MoveNext());

                // SaveAsAdministrator is used so this does not re-enter Save, which would call
                // this method again.
                cvh.SaveAsAdministrator();
            }
		}

		/// <summary>
		/// This method must be called before the record is marked as deleted or else it will no longer be available - it removes
		/// related ClassSessions before being removed
		/// </summary>
		public void DeleteRelatedRecords()
		{
			// An empty entity has no Course_ID or CourseVersion to match, so nothing is deleted
			// and no event is raised.
			if (base.RowCount == 0)
			{ return; }

			Hashtable deletedCourseVersions = new Hashtable();
			ClassSessions cs = new ClassSessions();
            cs.Where.Course_ID.Value = this.Course_ID;
            cs.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            cs.Where.Course_ID.Conjuction = WhereParameter.Conj.And;
            cs.Where.CourseVersion.Value = this.CourseVersion;
            cs.Where.CourseVersion.Operator = WhereParameter.Operand.Equal;
            cs.Where.CourseVersion.Conjuction = WhereParameter.Conj.And;
            if (cs.Query.Load())
			{
				do
                {
					if (cs.Course_ID == this.Course_ID  && cs.CourseVersion == this.CourseVersion)
					{ 
                        // Keys are ClassSessionID values with null values.
                        deletedCourseVersions.Add(cs.ClassSessionID, null);
					    cs.MarkAsDeleted(); 
					}
				} while (cs.MoveNext());
				// All matching sessions are removed in one save after the whole set has been
				// marked.
				cs.Save();
			}

            // Raised whenever the entity has rows, even if no sessions matched, in which case the
            // table is empty.
            if (CourseVersionsDeleted != null)
            { CourseVersionsDeleted(deletedCourseVersions, null); }
		}
		#endregion

        /// <summary>
        /// Checks for attempt to duplicate course id / version combination
        /// </summary>
        private void checkForDuplicateVersion()
        {
            // A new row clashes with any stored row with the same pair. A modified row is checked
            // only when its version changed, so saving it unchanged cannot match itself.
            if (this.DataRow.RowState == DataRowState.Added && this.CourseIDVersionExists(Course_ID, CourseVersion))
            { throw new DuplicateVersionException("The course id / course version combination already exists"); }
            else if (this.DataRow.RowState == DataRowState.Modified)
            {
                // The versions are compared as their string forms taken from the DataRow.
                string currentVersion = this.DataRow[ColumnNames.CourseVersion, DataRowVersion.Current].ToString();
                string originalVersion = this.DataRow[ColumnNames.CourseVersion, DataRowVersion.Original].ToString();
                if (currentVersion != originalVersion && this.CourseIDVersionExists(this.Course_ID, Convert.ToInt32(currentVersion)))
                { throw new DuplicateVersionException("The course id / course version combination already exists"); }
            }
            
        }
        /// <summary>
        /// Checks whether the course id / course version combination already exists
        /// </summary>
        /// <returns></returns>
        private bool CourseIDVersionExists(int courseID, int courseVersion)
        {
            // Each call runs its own database query.
            CourseVersionHistory c = new CourseVersionHistory();
            c.Where.Course_ID.Value = courseID;
            c.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            c.Where.Course_ID.Conjuction = WhereParameter.Conj.And;
            c.Where.CourseVersion.Value = courseVersion;
            c.Where.CourseVersion.Operator = WhereParameter.Operand.Equal;
            c.Where.CourseVersion.Conjuction = WhereParameter.Conj.And;
            c.Query.Load();
            return c.RowCount > 0;
        }
	}

    /// <summary>
    /// Thrown from CourseVersionHistory.Save when a course id and version pair would repeat.
    /// </summary>
    public class DuplicateVersionException : System.ApplicationException
    {
        public DuplicateVersionException() { }
        public DuplicateVersionException(string s)
            : base(s) { }
        public DuplicateVersionException(string s, Exception ex)
            : base(s, ex) { }
    }
}
