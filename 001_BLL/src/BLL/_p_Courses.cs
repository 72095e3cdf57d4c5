// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 2/6/2022

using System;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using System.Data;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business entity for course rows: it adds defaults for null columns, audit stamping and
	/// course number checks on save, and static events and helpers for bulk work.
	/// </summary>
	public class Courses : _Courses
	{
		/// <summary>
		/// Backing field for BatchUpdateInProgress; it is static, so the flag is shared by every
		/// Courses instance and every caller.
		/// </summary>
		private static bool batchUpdateInProgress = false;
		/// <summary>
		/// The sender is the saved DataTable, or null when the event is raised through
		/// RaiseCourseSavedEvent.
		/// </summary>
		public static event System.EventHandler CourseSaved;
        /// <summary>
        /// The sender is a Hashtable whose keys are the ids of the deleted courses.
        /// </summary>
        public static event System.EventHandler CourseDeleted;
        /// <summary>
        /// The sender is the Courses object whose Status_ID changed during Save.
        /// </summary>
        public static event System.EventHandler CourseStatusChanged;
        private string auditSource = "Data Entry";
		#region Define Support Classes for Properties

		/// <summary>
		/// Status_ID values the code checks for. LoadActive, SetCoursesInactive and the computed
		/// columns below compare against them.
		/// </summary>
		public enum Status
		{
			Active = 15,
			Inactive = 16,
		}

		#endregion

		#region public static properties

		/// <summary>
		/// SetCoursesInactive and DeleteCourses set this flag while they run and clear it in their
		/// finally blocks.
		/// </summary>
		public static bool BatchUpdateInProgress
		{
			get { return batchUpdateInProgress; }
			set { batchUpdateInProgress = value; }
		}

		/// <summary>
		/// Each read runs a fresh COUNT query, so the value is never cached.
		/// </summary>
		public static int TotalRecordCount
		{
			get
			{
				Courses course = new Courses();

				string tableName = "Courses";
				string firstColumnName = Courses.ColumnNames.CourseID;            
				// Builds SELECT COUNT("CourseID") FROM "Courses"; the quoted identifiers keep the
				// names' exact case.
				string SQL = "SELECT COUNT(\"" + firstColumnName + "\") FROM \"" + tableName + "\"";

				course.LoadFromRawSql(SQL);
				// The scalar count comes back as a one-row, one-column table, so cell [0][0] holds
				// it.
				return Convert.ToInt32(course.DefaultView.Table.Rows[0][0]);
			}
		}

		#endregion

		#region public instance properties

		/// <summary>
		/// Maps the short column to a bool, with 1 meaning true; any other stored number reads as
		/// false.
		/// </summary>
		public bool AutoBarcode
		{
			get
			{
				//defaults to true in case the column is null
                return (string.IsNullOrEmpty(this.s_AutoBarcode)) ? true : (base.AutoBarcode == 1);
			}
			set
			{
				if (value == true)
                { base.AutoBarcode = (short)1; }
				else
                { base.AutoBarcode = (short)0; }
			}
		}

		public bool NotAutoBarcode
		{
			get { return !this.AutoBarcode; }
			set { this.AutoBarcode = !value; }
		}


		/// <summary>
		/// Shows "[New Course]" until CourseID has a value, then "Title (Number)", for example
		/// "Safety (S1)".
		/// </summary>
		public string CourseDisplayValue
		{
			get
			{
				string s = "[New Course]";
				if (this.s_CourseID.Length != 0)
				{ s = this.CourseTitle + " (" + this.CourseNumber + ")"; }
				return s;
			}
		}

		/// <summary>
		/// Returns null instead of a number when the column is null; a null or empty value written
		/// here sets the column to null.
		/// </summary>
		public object NullableCourseCategoryID
		{
			get 
			{
				object o = null;
                if (this.s_CourseCategory_ID.Length != 0)
					o = this.CourseCategory_ID;
				return o;
			}
			set 
			{
				if (value == null || value.ToString() == String.Empty)
                { this.SetColumnNull(ColumnNames.CourseCategory_ID); }
                else
                { this.CourseCategory_ID = Convert.ToInt32(value); }
			}
		}

		public object NullableStatus_ID
		{
			get 
			{
				object o = null;
                if (this.s_Status_ID.Length != 0)
					o = this.Status_ID;
				return o;
			}
			set 
			{
				if (value == null || value.ToString() == String.Empty)
                { this.SetColumnNull(ColumnNames.Status_ID); }
                else
                { this.Status_ID = Convert.ToInt32(value); }
			}
		}

		/// <summary>
		/// Works the same way as NullableCourseCategoryID, but for DefaultLocation_ID.
		/// </summary>
		public object NullableLocationID
		{
			get 
			{
				object of = null;
                if (!string.IsNullOrEmpty(this.s_DefaultLocation_ID))
					of = this.DefaultLocation_ID;
				return of;
			}
			set 
			{
				if (value == null || value.ToString() == String.Empty)
                { this.SetColumnNull(ColumnNames.DefaultLocation_ID); }
                else
                { this.DefaultLocation_ID = Convert.ToInt32(value); }
			}
		}

		/// <summary>
		/// The column stores bytes, so reads and writes pass through the Utilities string/byte
		/// conversions; a null column reads as an empty string.
		/// </summary>
		public string NOTES
		{
			get 
			{
				string s = String.Empty;
                if (this.IsColumnNull(ColumnNames.NOTES) == false)
                {
                    s = TelreRo.Common.Utilities.ConvertByteArrayToString(base.NOTES);
                }
				return s;
			}
			set
			{
                base.NOTES = TelreRo.Common.Utilities.ConvertStringToByteArray(value);
			}
		}

		public string Notes
		{
			get { return this.NOTES; }
			set { this.NOTES = value; }
		}

		/// <summary>
		/// Together with IsCalendarBased and IsVersionBased, this reads
		/// RecertificationRequirement_ID as 0, 1 or 2. When the column is null, all three read
		/// true. Setting false changes nothing.
		/// </summary>
		public bool IsOneTimeRequirement
		{
			get
			{
                return string.IsNullOrEmpty(this.s_RecertificationRequirement_ID) ? true : (this.RecertificationRequirement_ID == 0);
			}
			set 
			{if (value == true) {this.RecertificationRequirement_ID = 0;}}
		}

		public bool IsCalendarBased
		{
			get
			{
				return String.IsNullOrEmpty(this.s_RecertificationRequirement_ID) ? true : (this.RecertificationRequirement_ID == 1);
			}
			set 
			{if (value == true) {this.RecertificationRequirement_ID = 1;}}
		}

		public bool IsVersionBased
		{
			get
			{
				return String.IsNullOrEmpty(this.s_RecertificationRequirement_ID) ? true : (this.RecertificationRequirement_ID == 2);
			}
			set 
			{if (value == true) {this.RecertificationRequirement_ID = 2;}}
		}

		/// <summary>
		/// Gets / sets value for RecertificationValue - defaults to 1
		/// </summary>
		public override int RecertificationValue
		{
			get
			{
                // A null column reads as 1, not as the generated default.
                return string.IsNullOrEmpty(this.s_RecertificationValue) ? 1 : base.RecertificationValue;
			}
			set
			{base.RecertificationValue = value;}
		}

		/// <summary>
		/// Gets / sets value for RecertificationUnit as a string
		/// </summary>
		public string RecertificationUnit
		{
			get
			{
				// The test is on RecertificationValue, not the unit column, so a null value
				// reports "Years" whatever RecertificationUnit_ID holds.
				if (String.IsNullOrEmpty(this.s_RecertificationValue))
				{return "Years";}
				else
				{
                    switch (RecertificationUnit_ID)
                    {
                        case 0:
                            return "Days";
                        case 1:
                            return "Weeks";
                        case 2:
                            return "Months";
                        case 3:
                            return "Years";
                        default:
                            return "Years";
                    }
				}
			}
			set
			{
                // Strings other than the four unit names are stored as 3 ("Years").
                switch (value)
                {
                    case "Days":
                        RecertificationUnit_ID = 0;
                        break;
                    case "Weeks":
                        RecertificationUnit_ID = 1;
                        break;
                    case "Months":
                        RecertificationUnit_ID = 2;
                        break;
                    case "Years":
                        RecertificationUnit_ID = 3;
                        break;
                    default:
                        RecertificationUnit_ID = 3;
                        break;
                }
			}
		}

		/// <summary>
		/// Works the same way as the other Nullable properties, but for DefaultTrainer_ID.
		/// </summary>
		public object NullableDefaultTrainerID
		{
			get 
			{
				object of = null;
                if (!string.IsNullOrEmpty(this.s_DefaultTrainer_ID))
					of = this.DefaultTrainer_ID;
				return of;
			}
			set 
			{
				if (value == null || value.ToString() == String.Empty)
                { this.SetColumnNull(ColumnNames.DefaultTrainer_ID); }
                else
                { this.DefaultTrainer_ID = Convert.ToInt32(value); }
			}
		}

        /// <summary>
        /// Gets / sets value for Credits - since the column is NULL, we must use an object type so
        /// nulls can be evaluated to empty string               
        /// </summary>
        public object Credits
        {
            get
            {
                // A null column returns String.Empty rather than a decimal, so callers get either
                // a string or a decimal.
                return this.IsColumnNull(ColumnNames.Credits) ? String.Empty : base.Credits;
            }
            set
            {
                if (value == null || value.ToString() == String.Empty)
                { this.SetColumnNull(ColumnNames.Credits); }
                else
                { base.Credits = Convert.ToDecimal(value); }
            }
        }
		/// <summary>
		/// This type of lazy load is supported when we don't know what kind of related data we need to load up.  By definition, it
		/// runs a query to get the number of related objects and then serves them to the object.
		/// </summary>
		public CourseVersionHistory CourseVersionHistory
		{
			// Each get runs a new query for all version rows of this course; the result is not
			// cached.
			get
			{
				CourseVersionHistory cvh = new CourseVersionHistory();
                cvh.Where.Course_ID.Value = this.CourseID;
                cvh.Where.Course_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                cvh.Query.Load();
				return cvh;
			}
		}

        public bool CourseTitleChanged
        {
            get
            {
                // Only a modified row has both current and original values to compare; added and
                // unchanged rows report false.
                if (this.RowState == DataRowState.Modified)
                {
                    string currentCourseTitle = this.DataRow["CourseTitle", DataRowVersion.Current].ToString();
                    string originalCourseTitle = this.DataRow["CourseTitle", DataRowVersion.Original].ToString();
                    return currentCourseTitle != originalCourseTitle;
                }

                return false;
            }
        }

        /// <summary>
        /// This property is used when determining where the update came from, specifically for audit trail entries
        /// </summary>
        public string AuditSource
        {
            get { return this.auditSource; }
            set { this.auditSource = value; }
        }

        #endregion
        #region public constructors
        public Courses()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public override string CourseTitle
        {
            get
            { return base.CourseTitle; }
            set
            { base.CourseTitle = value.Trim(); }
        }
    #endregion

    #region public methods

        public override void Save()
        {
            Save(true);
        }
        /// <summary>
        /// Stamps and checks every row in the table, saves, writes the audit entry, and then raises
        /// the course events. Passing false skips the privilege check.
        /// </summary>
        public void Save(bool CheckPriviliges)
        {
            if(CheckPriviliges)
            { Authorization.CheckModifyPriviliges(); }

            // A single transaction id is shared by all added and modified rows in this save.
            int transactionID = TelreRo.TrainingManager.BLL.AuditTrailLog.UniqueID;
            bool statusModified = false;            
            System.Collections.Hashtable deletedCourses = new System.Collections.Hashtable();
            // Taken before base.Save so the code can later tell that the row was inserted, once
            // the save has reset row states.
            DataRowState initialState = this.DataRow.RowState;

            //rewind added to support deletes being checked for related records before marking the record as deleted
            if (this.DataRow.RowState != DataRowState.Deleted)
            {
                // Starting from the first row lets the loop cover the whole table. A deleted
                // current row is left where it is.
                this.Rewind();
            }
            //iterates through all added / updated rows and stamps them with the audit trail transaction id
            do
            {
                switch (DataRow.RowState)
				{	
					case DataRowState.Added:
						this.DateCreated = System.DateTime.UtcNow;
						this.DateUpdated = System.DateTime.UtcNow;
						this.TransactionID = transactionID;                        
						break;
					case DataRowState.Modified:
						this.DateUpdated = System.DateTime.UtcNow;
						this.TransactionID = transactionID;                        
                        if (TelreRo.Common.Utilities.DataColumnChanged(this.DataRow, ColumnNames.Status_ID))
                        { statusModified = true; }
						break;
					case DataRowState.Deleted:
						// A deleted row's current values can't be read, so its ids come from the
						// original version. This replaces the transaction id used for the audit
						// update.
						transactionID = Convert.ToInt32(this.DataRow[ColumnNames.TransactionID, DataRowVersion.Original]);
                        deletedCourses.Add(Convert.ToInt32(this.DataRow[ColumnNames.CourseID, DataRowVersion.Original]), null);
						break;
					case DataRowState.Unchanged:
						// Inside a do-while, continue jumps to the MoveNext test, so unchanged
						// rows skip the defaults and validation below.
						continue;
				}

                if (this.DataRow.RowState != DataRowState.Deleted)
                {
                    // A null category is stored as -1.
                    if (this.IsColumnNull(ColumnNames.CourseCategory_ID))
                    { this.CourseCategory_ID = -1; }
                    // Runs before validation, so a number generated here is also checked for
                    // duplicates.
                    handleAutoBarcode();
                    validateCourseNumber();
                }
            } while (MoveNext());

            DataTable coursesData;
            // When the row is deleted, a copy is passed so event handlers still see the table as
            // it stood before saving, deleted rows included.
            if (this.DataRow.RowState != DataRowState.Deleted)
            { coursesData = this.DataTable; }
            else
            { coursesData = this.DataTable.Copy(); }
			
            base.Save();
            // Pulls back the number and transaction id the database holds for the new row.
            if (initialState == DataRowState.Added)
            { this.RefreshTriggerChangeValues(); }

			//we registered this in the log thinking this was a data entry event - but maybe it was due to a restore - need to differentiate
            AuditTrailLog.UpdateLogEntryWithUserDetails(transactionID, auditSource);
            if (CourseSaved != null)
            { CourseSaved(coursesData, null); }
            if (deletedCourses.Count > 0 && CourseDeleted != null)
            {CourseDeleted(deletedCourses, null);}
            if (statusModified && CourseStatusChanged != null)
            {CourseStatusChanged(this, null);}
		}

		public override void AddNew()
		{
			base.AddNew ();
			this.DefaultFixedCost = 0.0M;
			this.DefaultStudentCost = 0.0M;
		}
        /// <summary>
        /// Loads corresponding values from DB to reflect new entry
        /// </summary>
		public void RefreshTriggerChangeValues()
        {
            // Acts only when the object holds exactly one row. AcceptChanges keeps the copied
            // values from marking the row as modified.
            if (this.RowCount == 1)
            {
                Courses c = new Courses();
                c.LoadByPrimaryKey(this.CourseID);

                this.CourseNumber = c.CourseNumber;
                this.TransactionID = c.TransactionID;
                base.AcceptChanges();
            }
        }

		/// <summary>
		/// The argument is the name of the new column. Its expression gives '*All Courses*' for
		/// CourseID -1 and '*Active Courses*' for -2, and otherwise "Title (Number)". An inactive
		/// course gets a prefix, for example "[Inactive] Safety (S1)".
		/// </summary>
		public void AddCourseTitleAndNumberColumn(string CourseTitleAndNumber)
		{
			if (!base.DefaultView.Table.Columns.Contains(CourseTitleAndNumber))
			{
				DataColumn c = new DataColumn();
				c.ColumnName = CourseTitleAndNumber;
                string expNormal = string.Format("{0}+' ('+{1}+')'", ColumnNames.CourseTitle, ColumnNames.CourseNumber);
                string expInactive = string.Format("'[Inactive] '+{0}+' ('+{1}+')'", ColumnNames.CourseTitle, ColumnNames.CourseNumber);
                c.Expression = "iif(CourseID = -1, '*All Courses*', iif(CourseID = -2, '*Active Courses*',iif(Status_ID = "  + ((int)Status.Inactive).ToString() + "," + expInactive + "," + expNormal + ")))";
				base.DefaultView.Table.Columns.Add(c);
			}
		}

        /// <summary>
        /// Adds a computed SortColumn: 0 for CourseID -1, 1 for -2, 2 for active courses and 3 for
        /// all others, so the special entries sort first.
        /// </summary>
        public void AddSortColumn()
        {
            string newColumnName = "SortColumn";
            if (!base.DefaultView.Table.Columns.Contains(newColumnName))
            {
                DataColumn c = new DataColumn();
                c.ColumnName = newColumnName;
                c.Expression = "iif(CourseID = -1, 0, iif(CourseID = -2, 1, iif(Status_ID = " + ((int)Status.Active).ToString() + ", 2, 3)))";
                base.DefaultView.Table.Columns.Add(c);
            }
        }

        private void handleAutoBarcode()
        {
            // For a new row with AutoBarcode on, any typed number is replaced by an unused random
            // number. The "CRS" number applies only when an existing row has an empty number.
            if (this.AutoBarcode)
            {
                if (this.DataRow.RowState == DataRowState.Added)
                { CourseNumber = tempUniqueNumber; }
                if (String.IsNullOrEmpty(this.CourseNumber))
                { this.CourseNumber = autoUniqueNumber; }
            }
        }

        private void validateCourseNumber()
        {
            // Checks only new rows or rows whose number changed. The duplicate check runs before
            // the required check.
            if (DataRow.RowState == DataRowState.Added || this.CourseNumberChanged)
            {
                if (courseNumberExists(this.CourseNumber))
                { throw new InvalidCourseNumberException("Cannot add duplicate course numbers.  Course Number '" + this.CourseNumber + "' has already been added."); }
                if (string.IsNullOrEmpty(this.s_CourseNumber))
                { throw new MissingCourseNumberException("The course number is a required field."); }
            }
        }

	/// <summary>
	/// This type of lazy load is supported when we don't know what kind of related data we need to load up.  By definition, it
	/// runs a query to get the number of related objects and then serves them to the object.
	/// </summary>
        public int RelatedAssignmentsCount
        {
            get
            {
                // Returns 0 without querying when either id is null.
                if (this.IsColumnNull(ColumnNames.Status_ID) || this.IsColumnNull(ColumnNames.CourseID))
                { return 0; }

                TrainingTemplateItems tti = new TrainingTemplateItems();
                tti.Where.Course_ID.Value = this.CourseID;
                tti.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
                tti.Query.Load();
                return tti.RowCount;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Draws random numbers from 0 to 9999998 until one is not already a course number, so the
        /// result has at most seven digits.
        /// </summary>
        private string tempUniqueNumber
        {
            get
            {
                string s;
                do
                {
                    s = new Random().Next(9999999).ToString();
                } while (courseNumberExists(s));

                return s;
            }
        }
        private string autoUniqueNumber
        {
            get
            {
                // For example, CourseID 42 gives "CRS0000042". If that is taken, a random number
                // padded to seven digits is used instead, such as "CRS0051234".
                string s = "CRS" + CourseID.ToString().PadLeft(7, '0');
                return (!courseNumberExists(s)) ? s : "CRS" + tempUniqueNumber.PadLeft(7,'0');
            }
        }

        public DataRowState RowState
        {
            get { return this.DataRow.RowState; }
        }
        private bool CourseNumberChanged
        {
            get
            {
                return TelreRo.Common.Utilities.DataColumnChanged(DataRow, ColumnNames.CourseNumber);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Queries courses with the given number. When this row has an id, a match counts only if
        /// the first returned row is a different course, so a row doesn't collide with itself.
        /// </summary>
        private bool courseNumberExists(string courseNumber)
        {
            Courses c = new Courses();
            c.Query.AddResultColumn(ColumnNames.CourseID);
            c.Query.AddResultColumn(ColumnNames.CourseNumber);
            c.Where.CourseNumber.Value = courseNumber;
            c.Where.CourseNumber.Operator = WhereParameter.Operand.Equal;
            c.Query.Load();

            if (string.IsNullOrEmpty(s_CourseID))
            { return c.RowCount > 0; }
            else
            { return c.RowCount > 0 && c.CourseID != this.CourseID; }
        }

        #endregion

        /// <summary>
        /// Adds a Status_ID = Active filter and returns whether the load found rows.
        /// </summary>
        public bool LoadActive()
        {
            this.Where.Status_ID.Value = (int)Status.Active;
            this.Where.Status_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            return this.Query.Load();
        }

	/// <summary>
	/// This method allows other processes to trigger the Course Saved event
	/// </summary>
        public static void RaiseCourseSavedEvent()
        {
            if (CourseSaved != null)
            { CourseSaved(null, null); }
        }

        /// <summary>
        /// Calls the GETCHILDCOURSES procedure with the category as PARENTCATEGORYID. Each returned
        /// id is both key and value; Hashtable.Add throws if the procedure returns the same id
        /// twice.
        /// </summary>
        public static Hashtable GetChildCourses(int CourseCategoryID, bool RecurseChildCategories)
        {
            Hashtable childCoursesID = new Hashtable();
			System.Collections.Specialized.ListDictionary pList = new System.Collections.Specialized.ListDictionary
			{
				{
                    new FirebirdSql.Data.FirebirdClient.FbParameter("PARENTCATEGORYID", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0)
                    , CourseCategoryID
                }
			};
            using (FirebirdSql.Data.FirebirdClient.FbDataReader idReader = (FirebirdSql.Data.FirebirdClient.FbDataReader)new Courses().LoadFromSqlReader("GETCHILDCOURSES", pList))
            {
                while (idReader.Read())
                {
                    int CourseID = (int)idReader["COURSEID"];
                    childCoursesID.Add(CourseID, CourseID);
                }

                idReader.Close();
            }
            return childCoursesID;
        }

        /// <summary>
        /// Counts template items for the given course ids, batching the OR terms. Each full batch
        /// holds 1001 ids, because the load happens after the term at counter 1000 is added. For
        /// example, 1001 ids give one query, and 1002 give two, the second with one id.
        /// </summary>
        public static int CountRelatedAssignmentEntries(Hashtable courses)
        {
            if (courses.Count == 0)
            { return 0; }

            int total = 0;
            int maxParameters = 1000;
            int parametersSnippet = 0;

            //need to create a series of where clauses, one for each item in the enumerator.  Max parameters for a Firebird db is 1499,
            //so we range that if the collection's count exceeds this max
            TrainingTemplateItems tti = new TrainingTemplateItems();
            tti.Query.AddResultColumn(TrainingTemplateItems.ColumnNames.TrainingTemplateItemID);
            foreach (System.Collections.DictionaryEntry kvp in courses)
            {
                int courseID = Convert.ToInt32(kvp.Key);
                // Each TearOff adds a separate Course_ID term to the current query, joined with
                // OR.
                WhereParameter wp = tti.Where.TearOff.Course_ID;

                wp.Value = courseID;
                wp.Conjuction = WhereParameter.Conj.Or;
                if (parametersSnippet == maxParameters)
                {
                    tti.Query.Load();
                    total += tti.RowCount;
                    tti = new TrainingTemplateItems();
                    tti.Query.AddResultColumn(TrainingTemplateItems.ColumnNames.TrainingTemplateItemID);
                    // Set to -1 because the increment below brings it back to 0 for the next
                    // batch.
                    parametersSnippet = -1;
                }

                parametersSnippet++;
            }

            // After a flush the counter is 0, so no empty query runs.
            if (parametersSnippet > 0)
            {
                tti.Query.Load();
                total += tti.RowCount;
            }
            return total;
        }

        /// <summary>
        /// Uses the same batching as CountRelatedAssignmentEntries, but counts transcript rows in
        /// EnrolledStudentsView.
        /// </summary>
        public static int CountRelatedTranscriptEntries(Hashtable courses)
        {
			if (courses.Count == 0)
			{ return 0; }

			int total = 0;
			int maxParameters = 1000;
            int parametersSnippet = 0;

            //need to create a series of where clauses, one for each item in the enumerator.  Max parameters for a Firebird db is 1499,
            //so we range that if the collection's count exceeds this max
            EnrolledStudentsView esv = new EnrolledStudentsView();
            esv.Query.AddResultColumn(EnrolledStudentsView.ColumnNames.TranscriptID);
            foreach (System.Collections.DictionaryEntry kvp in courses)
            {
                int courseID = Convert.ToInt32(kvp.Key);
                WhereParameter wp = esv.Where.TearOff.COURSEID;

                wp.Value = courseID;
                wp.Conjuction = WhereParameter.Conj.Or;
                if (parametersSnippet == maxParameters)
                {
                    esv.Query.Load();
                    total += esv.RowCount ;
                    esv = new EnrolledStudentsView();
                    esv.Query.AddResultColumn(EnrolledStudentsView.ColumnNames.TranscriptID);
                    parametersSnippet = -1;
                }

                parametersSnippet++;
            }

            if (parametersSnippet > 0)
            {
                esv.Query.Load();
                total += esv.RowCount;
            }
            return total;
        }

        /// <summary>
        /// Sets Course status as inactive
        /// </summary>
        public static void SetCoursesInactive(Hashtable courses)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                BatchUpdateInProgress = true;

                // One object is reused; each LoadByPrimaryKey replaces its contents.
                Courses c = new Courses();
                foreach (DictionaryEntry courseID in courses)
                {
                    c.LoadByPrimaryKey(Convert.ToInt32(courseID.Key));
                    try
                    {
                        if (c.RowCount > 0)
                        {
                            c.Status_ID = (int)Courses.Status.Inactive;
                            // Save goes through the privilege check, and the first denial shows
                            // the message and stops the remaining courses.
                            c.Save();
                        }
                    }
                    catch (TrainingRecordAccessDeniedException)
                    {
                        Authorization.DisplayAccessDeniedMessage();
                        break;
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                BatchUpdateInProgress = false;
                // Raised with a null sender once the batch ends, even after an exception or a
                // denial.
                Courses.RaiseCourseSavedEvent();
            }
        }

        /// <summary>
        /// Deletes the given courses
        /// </summary>
        public static void DeleteCourses(Hashtable courses)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The batch flag is set only when more than one course is deleted.
                if (courses.Count > 1)
                {
                    BatchUpdateInProgress = true;
                }

                Courses c = new Courses();
                foreach (DictionaryEntry courseID in courses)
                {
                    c.LoadByPrimaryKey(Convert.ToInt32(courseID.Key));
                    if (c.RowCount > 0)
                    {
                        c.MarkAsDeleted();
                        // Nothing here catches an access-denied exception; it propagates after the
                        // finally block resets the cursor and flag.
                        c.Save();
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                BatchUpdateInProgress = false;
                Courses.RaiseCourseSavedEvent();
            }
        }

        /// <summary>
        /// Gets the course name and course number if available
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public static string GetCourseNameAndNumberByID(int CourseID)
        {
            string courseTitleandNumber = String.Empty;
            // CourseID -1 returns an empty string without a query, the same as a course that isn't
            // found.
            if (CourseID == -1)
            { return courseTitleandNumber; }

            Courses c = new Courses();
            c.LoadByPrimaryKey(CourseID);
            if (c.RowCount > 0)
            {
                courseTitleandNumber = c.s_CourseTitle + " (" + c.s_CourseNumber + ")";
            }
            return courseTitleandNumber;
        }
    }

    public class InvalidCourseNumberException : System.ApplicationException
    {
        public InvalidCourseNumberException() { }
        public InvalidCourseNumberException(string s)
            : base(s) { }
        public InvalidCourseNumberException(string s, Exception ex)
            : base(s, ex) { }
    }
    public class MissingCourseNumberException : System.ApplicationException
    {
        public MissingCourseNumberException() { }
        public MissingCourseNumberException(string s)
            : base(s) { }
        public MissingCourseNumberException(string s, Exception ex)
            : base(s, ex) { }
    }
}
