using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Builds a per-person, per-required-course status report. It works on the loaded rows, adds
    /// computed columns and fills them from lookup tables that are built once per
    /// UpdateForStatusReport call.
    /// </summary>
    public class RequiredCoursesAllWithRequiredVersion : _REQUIREDCOURSES_VERANDPERSINF
    {
        /// <summary> Contains the Max Version Trained and Max Completion Date for all courses </summary>
        private Hashtable maxTrainingHashTable;

        /// <summary> Contains the expiration date for each version of a course </summary>
        private Hashtable versionExpirationHashTable;

        /// <summary> Contains the course document version for each version of a course </summary>
        private Hashtable courseDocumentVersionHashTable;

        /// <summary> Contains the effective date of each course version </summary>
        private Hashtable courseVersionEffectiveDateHashTable;

        /// <summary> Contains the earliest effective date for each course </summary>
        private Hashtable earliestEffectiveDateHashTable;

        /// <summary> Contains the first start date of all courses that have been marked for enrollment </summary>
        private Hashtable enrolledTrainingHashTable;

        //Hashtables for use with rows specific to categoty, course name, course number, default trainer
        private Hashtable coursesHashTable;
        private Hashtable personnelHashTable;
        private Hashtable courseCategoryHashTable;

        /// <summary>Indicates whether the custom columns needed for status tracking have been added yet.</summary>
        private bool customColumnsAdded;

        /// <summary>Contains all course exemptions</summary>
        private Exemptions courseExemptions;

        /// <summary>Contains all completed courses that may wind up being effective</summary>
        private CompletedTraining completedTraining;

        /// <summary>Contains all exemptions that manay wind up being effective</summary>
        private ExemptTraining exemptTraining;

        /// <summary>
        /// Scratch state for the row being processed, reset by setExemptFieldValues.
        /// DateTime.MinValue means no exemption date was found.
        /// </summary>
        private DateTime exemptDate;

        /// <summary>
        /// Scratch state for the current row. -1 means no exempt version; getEffectiveExemptVersion
        /// may lower it in place.
        /// </summary>
        private int exemptVersion;

        /// <summary>Event raised when this RequiredCoursesAllWithRequiredVersion's properties change</summary>
        public event EventHandler StatusValueUpdated;

        /// <summary>
        /// Filled with the default column set on the first read of ColumnNamesForDistinctRows.
        /// Always go through that property so the defaults come first.
        /// </summary>
        private List<string> columnNamesForDistinctRows = new List<string>();

        #region Constructors

        /// <summary>
        /// Empty RequiredCoursesAllWithRequiredVersion constructor.
        /// </summary>
        public RequiredCoursesAllWithRequiredVersion()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// Loads the distinct required-course rows for one person, limited to courses whose status
        /// is Active.
        /// </summary>
        public RequiredCoursesAllWithRequiredVersion(int personnelID)
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
            Where.PERSONNELID.Value = personnelID;
            Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
            Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            Where.STATUS_ID.Value = Courses.Status.Active;
            Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;

            //Ensure rows are distinct
            foreach (string paramColumnName in ColumnNamesForDistinctRows)
            {
                Query.AddResultColumn(paramColumnName);
            }
            Query.Distinct = true;
            Query.Load();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calculates status for each required course.
        /// </summary>
        public void UpdateForStatusReport()
        {
            // All lookup tables must be built before the row loop, because every row reads from
            // them.
            loadMaxTrainingHashTable();
            loadVersionHistoryHashTable();
            loadEnrolledTraining();
            int rowsCompleted = 0;
            // Columns are added before the empty check, so an empty result still gets the status
            // columns.
            addNewColumnsForStatusTracking();
            if (RowCount == 0)
            {
                return;
            }
            foreach (DataRow reqcrsInfo in DefaultView.Table.Rows)
            {
                int requiredCourseVersion = getIntFromObject(reqcrsInfo["REQCOURSEVERSION"]);
                int requirementForType = getIntFromObject(reqcrsInfo["RECERTIFICATIONREQUIREMENT_ID"]);
                int requirementUnit = getIntFromObject(reqcrsInfo["RECERTIFICATIONUNIT_ID"]);
                int requirementValue = getIntFromObject(reqcrsInfo["RECERTIFICATIONVALUE"]);
                int courseID = getIntFromObject(reqcrsInfo["COURSEID"]);
                int personnelID = getIntFromObject(reqcrsInfo["PERSONNELID"]);

                // -1 means there is no training record for this course and person. That same -1 is
                // used as part of the document-version key below, so the lookup finds nothing and
                // stores null.
                int maxTrainingVersion = getMaxTrainingVersion(courseID, personnelID);
                if (maxTrainingVersion != -1)
                {
                    reqcrsInfo["MAXCOMPLETEDVERSION"] = maxTrainingVersion;
                }
                DateTime maxTrainingCompletionDate = getMaxTrainingCompletionDate(courseID, personnelID);
                if (maxTrainingCompletionDate != DateTime.MinValue)
                {
                    reqcrsInfo["MAXCOMPLETIONDATE"] = maxTrainingCompletionDate;
                }
                reqcrsInfo["COURSEDOCVERSION"] = courseDocumentVersionHashTable[courseID + "-" + maxTrainingVersion];
                reqcrsInfo["ENROLLEDDISPLAYVALUE"] = enrolledDate(Convert.ToInt32(reqcrsInfo["PERSONNELID"]), Convert.ToInt32(reqcrsInfo["COURSEID"]), maxTrainingCompletionDate);
                // Must run before any use of exemptDate or exemptVersion for this row. It
                // overwrites both fields for each row.
                setExemptFieldValues(courseID, Convert.ToInt32(reqcrsInfo["PERSONNELID"]));
                // courseExemptionExists returns false for every input.
                if (courseExemptionExists(Convert.ToInt32(reqcrsInfo["PERSONNELID"]), courseID))
                {
                    reqcrsInfo["STATUS"] = "Exempt";
                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = "N/A";
                }
                else
                {
                    //Calculate the initial training due date
                    {
                            //Today is the default value for new hires.
                        DateTime newHireDate = DateTime.Today;

                        // Both hire-date cases default to today as the hire date and 0 days of
                        // grace when those columns are null.
                        int gracePeriod = 0;
                        switch (reqcrsInfo["INITIALTYPE"].ToString())
                        {
                            case "Immediately":
                                // Yesterday, so the requirement is already past due on the day the
                                // report runs.
                                reqcrsInfo["INITIALDUEDATE"] = DateTime.Today.AddDays(-1);
                                break;
                            case "By Specific Date":
                                if (reqcrsInfo["HIREDATE"] != DBNull.Value)
                                {
                                    newHireDate = Convert.ToDateTime(reqcrsInfo["HIREDATE"]);
                                }
                                if (reqcrsInfo["GRACEPERIODFROMHIREDATE"] != DBNull.Value)
                                {
                                    gracePeriod = Convert.ToInt32(reqcrsInfo["GRACEPERIODFROMHIREDATE"]);
                                }

                                //Only check replace the due date with the new employee due date if this is greater than the 
                                //due date in the DB. If the DB version is later then keep it.
                                {
                                    // Keeps the later of the two dates. For example, hire date
                                    // plus a 30-day grace period replaces the stored due date only
                                    // if it falls after it. INITIALDUEDATE must be non-null here,
                                    // or the conversion throws.
                                    if (newHireDate.AddDays(gracePeriod) > Convert.ToDateTime(reqcrsInfo["INITIALDUEDATE"]).Date)
                                    {
                                        reqcrsInfo["INITIALDUEDATE"] = newHireDate.AddDays(gracePeriod);
                                    }                                
                                }
                                break;
                           case "By Hire Date":
                                if (reqcrsInfo["HIREDATE"] != DBNull.Value)
                                {
                                    newHireDate = Convert.ToDateTime(reqcrsInfo["HIREDATE"]);
                                }
                                if (reqcrsInfo["GRACEPERIODFROMHIREDATE"] != DBNull.Value)
                                {
                                    gracePeriod = Convert.ToInt32(reqcrsInfo["GRACEPERIODFROMHIREDATE"]);
                                }

                                //Replace the due date with the new employee due date
                                {
                                    // Always replaces the stored due date, even with an earlier
                                    // one. This differs from "By Specific Date".
                                    reqcrsInfo["INITIALDUEDATE"] = newHireDate.AddDays(gracePeriod);
                                }
                                break;
                        }
                    }

                    // && binds tighter than ||. The row counts as never trained if it has neither
                    // a completion date nor an exemption date, or neither a trained version nor an
                    // exempt version.
                    if (maxTrainingCompletionDate == DateTime.MinValue && exemptDate == DateTime.MinValue ||
                        maxTrainingVersion < 0 && exemptVersion < 0)
                    {
                        reqcrsInfo["EXPIRATIONDATE"] = reqcrsInfo["INITIALDUEDATE"];
                        reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = "N/A";
                        //If the course version has an effective date in the future, then use that as the initial
                        //training due date since the course is does not need to be taken until after that date.
                        {
                            // A course with no version history is absent from the table, so this
                            // returns DateTime.MinValue and never moves the due date.
                            DateTime earliestCourseEffectiveDate = earliestCourseVersionEffectiveDate(courseID);
                            if (earliestCourseEffectiveDate >= DateTime.Today)
                            {
                                DateTime originalInitialDueDate = Convert.ToDateTime(reqcrsInfo["INITIALDUEDATE"]);
                                // Keeps the later of the first effective date and the current due
                                // date.
                                reqcrsInfo["INITIALDUEDATE"] = earliestCourseEffectiveDate > originalInitialDueDate ? earliestCourseEffectiveDate : originalInitialDueDate;
                            }
                        }
                    }
                    else  //The person has been trained on this course at some point.
                    {
                        DateTime expirationDate = DateTime.MinValue;
                        // The requirement type chooses the expiration source: 1 adds an interval
                        // to the last trained date, 2 uses the per-version expiration date, and 0
                        // never expires. Other values leave the expiration fields as they are.
                        switch (requirementForType)
                        {
                            case 1:
                                //Use the date that is more recent if an exemption exists for
                                //this course
                                if (exemptDate > maxTrainingCompletionDate)
                                {
                                    expirationDate = expirationDateBasedOnLastTrainedDate(exemptDate,
                                                                        requirementUnit, requirementValue);
                                }
                                else
                                {
                                    expirationDate = expirationDateBasedOnLastTrainedDate(maxTrainingCompletionDate,
                                                                        requirementUnit, requirementValue);
                                }
                                // expirationDateBasedOnLastTrainedDate returns MinValue when both
                                // dates are MinValue. That case is stored as MinValue with display
                                // value N/A.
                                if (exemptDate != DateTime.MinValue || maxTrainingCompletionDate != DateTime.MinValue)
                                {
                                    reqcrsInfo["EXPIRATIONDATE"] = expirationDate;
                                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = expirationDate.ToShortDateString();
                                }
                                else
                                {
                                    reqcrsInfo["EXPIRATIONDATE"] = DateTime.MinValue;
                                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = "N/A";
                                }
                                break;
                            case 2:
                                // The higher of the exempt version and the trained version picks
                                // the expiration. A missing key yields null, which converts to
                                // MinValue.
                                if (exemptVersion > maxTrainingVersion)
                                {
                                    expirationDate = Convert.ToDateTime(
                                        versionExpirationHashTable[courseID + "-" + exemptVersion]);
                                }
                                else
                                {
                                    expirationDate = Convert.ToDateTime(
                                        versionExpirationHashTable[courseID + "-" + maxTrainingVersion]);
                                }
                                // MinValue here means the version has no expiration date, so it is
                                // stored as MaxValue, which never expires.
                                if (expirationDate != DateTime.MinValue)
                                {
                                    reqcrsInfo["EXPIRATIONDATE"] = expirationDate;
                                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = expirationDate.ToShortDateString();
                                }
                                else
                                {
                                    reqcrsInfo["EXPIRATIONDATE"] = DateTime.MaxValue;
                                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = "N/A";
                                }
                                // This runs after the expiration is already set. Only the status
                                // call below sees the versions walked back to ones that are
                                // already effective.
                                if (maxTrainingVersion != requiredCourseVersion && 
                                    exemptVersion != requiredCourseVersion)
                                {
                                    if (maxTrainingVersion > requiredCourseVersion)
                                    {
                                        maxTrainingVersion = getEffectiveTrainedVersion(
                                            personnelID, courseID, maxTrainingVersion);
                                    }
                                    if (exemptVersion > requiredCourseVersion)
                                    {
                                        exemptVersion = getEffectiveExemptVersion(
                                            personnelID, courseID,exemptVersion);
                                    }
                                }
                                break;
                            case 0:
                                if (maxTrainingCompletionDate != DateTime.MinValue || exemptDate != DateTime.MinValue)
                                {
                                    // MaxValue marks the requirement as met with no expiry.
                                    // MinValue marks it as never met.
                                    reqcrsInfo["EXPIRATIONDATE"] = DateTime.MaxValue;
                                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = "N/A";
                                }
                                else
                                {
                                    reqcrsInfo["EXPIRATIONDATE"] = DateTime.MinValue;
                                    reqcrsInfo["EXPIRATIONDISPLAYVALUE"] = "N/A";
                                }
                                break;
                        }

                    }
                    // Receives the possibly adjusted maxTrainingVersion and exemptVersion. It also
                    // receives the stored dates, which is why EXPIRATIONDATE must be set on every
                    // branch above.
                    reqcrsInfo["STATUS"] = TrainingStatus.GetStatus(requirementForType, requirementUnit, requirementValue,
                        requiredCourseVersion, maxTrainingVersion, maxTrainingCompletionDate, Convert.ToDateTime(reqcrsInfo["EXPIRATIONDATE"]),
                        Convert.ToDateTime(reqcrsInfo["INITIALDUEDATE"]),exemptDate, exemptVersion);
                }
                //If the course is overdue, then the person is out of compliance.
                if (reqcrsInfo["STATUS"].ToString() == "Overdue")
                {
                    // 0 or 1 per row, so summing the column counts rows that are not overdue.
                    reqcrsInfo["UPTODATECOUNTER"] = 0;
                }
                else
                {
                    reqcrsInfo["UPTODATECOUNTER"] = 1;
                }
                //Raise event so user control for deteremining status can update its progress bar
                rowsCompleted++;
                if (StatusValueUpdated != null)
                {
                    // The sender argument carries the boxed running row count, not this object.
                    // Handlers must unbox it as int.
                    StatusValueUpdated(rowsCompleted, null);
                }
            }
            // Marks every row Unchanged so the computed columns are not left as pending edits.
            AcceptChanges();            
        }

        private DateTime earliestCourseVersionEffectiveDate(int CourseId)
        {
            // A missing course yields null, which converts to DateTime.MinValue.
            return Convert.ToDateTime(earliestEffectiveDateHashTable[CourseId]);
        }

        /// <summary>
        /// Adds the columns needed for status to the default table.
        /// </summary>
        private void addNewColumnsForStatusTracking()
        {
            // The guard stops a repeated call from adding duplicate column names. Columns without
            // a type are strings. The two date columns are typed so MinValue and MaxValue are
            // stored and compared as dates.
            if (!customColumnsAdded)
            {
                DefaultView.Table.Columns.Add("STATUS");
                DefaultView.Table.Columns.Add("UPTODATECOUNTER");
                DefaultView.Table.Columns.Add("EXPIRATIONDATE", typeof(DateTime));
                DefaultView.Table.Columns.Add("EXPIRATIONDISPLAYVALUE");
                DefaultView.Table.Columns.Add("ENROLLEDDISPLAYVALUE");
                DefaultView.Table.Columns.Add("COURSEDOCVERSION");
                DefaultView.Table.Columns.Add("MAXCOMPLETEDVERSION");
                DefaultView.Table.Columns.Add("MAXCOMPLETIONDATE", typeof(System.DateTime));
                customColumnsAdded = true;
            }
        }

        /// <summary>
        /// Calculates the expiration date using the
        /// most recent trained date, the requirement unit,
        /// and the requirement value.
        /// </summary>
        /// <param name="LastCompleted">Most recent training completed date.</param>
        /// <param name="RequirementUnit">RequirementUnit DAL enum value for required course.</param>
        /// <param name="RequirementValue">Currency requirement for the required course.</param>
        /// <returns>A DateTime that is the expiration date.</returns>
        private DateTime expirationDateBasedOnLastTrainedDate(DateTime LastCompleted, int RequirementUnit,
                                                              int RequirementValue)
        {
            // MinValue means never trained, so no expiration is derived from it.
            if (LastCompleted == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            // Unit 0 is days, 1 is weeks, 2 is months and 3 is years. For example, unit 1 with
            // value 2 adds 14 days. AddMonths clamps to the last day of a shorter month. Any other
            // unit yields MinValue.
            switch (RequirementUnit)
            {
                case 0:
                    return LastCompleted.AddDays(RequirementValue);
                case 1:
                    return LastCompleted.AddDays(RequirementValue * 7);
                case 2:
                    return LastCompleted.AddMonths(RequirementValue);
                case 3:
                    return LastCompleted.AddYears(RequirementValue);
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns -1 if textInt is DBNull.
        /// Otherwise, returns the value of textInt converted to an integer.
        /// </summary>
        /// <param name="textInt">Value for a string.</param>
        /// <returns>Integer if not DBNull, -1 otherwise.</returns>
        private int getIntFromObject(object textInt)
        {
            // -1 stands in for a database null, so -1 must never be a real ID or version.
            if (textInt == DBNull.Value)
            {
                return -1;
            }
            return Convert.ToInt32(textInt);
        }

        /// <summary>
        /// Loads the maxTrainingHashTable with the max version and max completion date of all courses.
        /// </summary>
        private void loadMaxTrainingHashTable()
        {
            // Rebuilt on every report run. Add throws if the view returns the same course and
            // person pair twice.
            maxTrainingHashTable = new Hashtable();
            MaxTrainingView mxTraining = new MaxTrainingView();
            bool successful = mxTraining.LoadAll();
            //Uses the course ID and person ID joined by a | as the hash key and 
            //adds the MaxCompletedVersion from the MaxTraining joined with the 
            //Max CompletionDate by a | to the hashtable
            if (successful)
            {
                do
                {
                    // Key order is CourseID|PersonnelID, and every lookup below must build it the
                    // same way.
                    string hashKey = mxTraining.Course_ID + "|" + mxTraining.Personnel_ID;
                    // Stored as "version|date" text. The date goes through ToString and is later
                    // parsed back with Convert.ToDateTime under the same culture.
                    string hashValue = mxTraining.MaxTrainedCourseVersion + "|" +
                        mxTraining.MaxTrainedCompletionDate;
                    maxTrainingHashTable.Add(hashKey, hashValue);
                }
                while (mxTraining.MoveNext());
            }
        }

        /// <summary>
        /// Gets the max trained course version from the hashtable
        /// </summary>
        /// <param name="CourseID">Course ID to get the max version for</param>
        /// <param name="PersonnelID">Person ID to get the max version for</param>
        /// <returns>Max trained course version</returns>
        private int getMaxTrainingVersion(int CourseID, int PersonnelID)
        {
            //Key consists of CourseID and PersonID joined by |
            string hashKey = CourseID + "|" + PersonnelID;
            string maxTrainingVersion = "-1"; //missing training
            //Not having max training for the course for particular person is a valid condition
            if (maxTrainingHashTable.Contains(hashKey))
            {
                maxTrainingVersion = maxTrainingHashTable[hashKey].ToString();
                //Hash value consists of Max Training and Max Training Date joined by |
                //Just get the max training
                maxTrainingVersion = maxTrainingVersion.Substring(0, maxTrainingVersion.IndexOf("|"));
            }
            return Convert.ToInt32(maxTrainingVersion);
        }

        /// <summary>
        /// Gets the max trained completion date from the hashtable
        /// </summary>
        /// <param name="CourseID">Course ID to get the max completion date for</param>
        /// <param name="PersonnelID">Person ID to get the max completion date for</param>
        /// <returns>Max completion date of course for person, DateTime.MinValue if not found.</returns>
        private DateTime getMaxTrainingCompletionDate(int CourseID, int PersonnelID)
        {
            //Key consists of CourseID and PersonID joined by |
            string hashKey = CourseID + "|" + PersonnelID;
            DateTime returnDate = DateTime.MinValue;
            //Not having max training for the course for particular person is a valid condition
            if (maxTrainingHashTable.Contains(hashKey))
            {
                string hashValue = maxTrainingHashTable[hashKey].ToString();
                //Hash value consists of Max Training and Max Training Date joined by |
                //Just get the max training date
                returnDate = Convert.ToDateTime(hashValue.Substring(hashValue.IndexOf("|") + 1));
            }
            return returnDate;
        }

        /// <summary>
        /// Loads the hashtables containing course doc versions, course doc effective dates,
        /// course doc expiration dates, and effective dates for earliest course document version
        /// </summary>
        private void loadVersionHistoryHashTable()
        {
            // CourseId-Version is the hashKey for both hashtables
            string hashKey;
            // runningCourseID detects the first row of each course. This only works because rows
            // are sorted by course and then by effective date.
            int runningCourseID = -1;
            int duplicateCourseID = -1;
            
            versionExpirationHashTable = new Hashtable();
            courseDocumentVersionHashTable = new Hashtable();
            courseVersionEffectiveDateHashTable = new Hashtable();
            earliestEffectiveDateHashTable = new Hashtable();
            CourseDocumentVersions cdv = new CourseDocumentVersions();
            cdv.LoadAll();
            // The sort is required: the first row seen per course must be the one with the
            // earliest effective date.
            cdv.Sort = "COURSE_ID, EFFECTIVEDATE";
            if ( cdv.RowCount > 0)
            {
                do
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key, such as a
                    // repeated course and version pair. The remaining adds for that row are
                    // skipped.
                    try
                    {
                        hashKey = cdv.COURSE_ID + "-" + cdv.COURSEVERSION; 
                        //Keep track of the effective date for each version
                        courseVersionEffectiveDateHashTable.Add(hashKey, cdv.EFFECTIVEDATE);
                        //Keep track of the course document version for a specific course version
                        courseDocumentVersionHashTable.Add(hashKey, cdv.COURSEDOCVERSION);                        
                        //If the record has an expiration date then this course requirement is version specific.
                        //Update the expiration date for a specific course version.
                        if (!cdv.IsColumnNull("ExpirationDate".ToUpper(System.Globalization.CultureInfo.InvariantCulture)))
                        {
                            // The expiration key and the other two keys use the same
                            // "course-version" format.
                            versionExpirationHashTable.Add(hashKey, cdv.EXPIRATIONDATE);                            
                        }
                        else
                        {
                            //Add the course version and a minvalue expiration date for version specific training
                            versionExpirationHashTable.Add(cdv.COURSE_ID + "-" + cdv.COURSEVERSION, DateTime.MinValue);
                        }
                        // Keep track of the earliest effective date
                        if (runningCourseID != cdv.COURSE_ID)
                        {
                            runningCourseID = cdv.COURSE_ID;
                            earliestEffectiveDateHashTable.Add(cdv.COURSE_ID, cdv.EFFECTIVEDATE);
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Only the last course with a duplicate is kept, so at most one course is
                        // reported per run.
                        duplicateCourseID = cdv.COURSE_ID;
                    }
                }
                while (cdv.MoveNext());
            }
            if (duplicateCourseID != -1)
            {
                // Notify user that the course has dups in version history
                notifyDuplicateVersion(duplicateCourseID);
            }
        }

        /// <summary>
        /// Loads the COURSEEXEMPTION table.
        /// </summary>
        private void loadCourseExemptions()
        {
            courseExemptions = new Exemptions();
            courseExemptions.LoadAll();
        }

        /// <summary>
        /// Determines if a course exemption exists for a particular person and
        /// course combination. This is used during status-checking to determine whether a 
        /// person has been exempted from a particular course.  This function returns
        /// true if an exemption exists.
        /// </summary>
        /// <param name="PersonnelID">Person to determine exemption for</param>
        /// <param name="CourseID">Course to check for person course exemption</param>
        /// <returns>True if course exemption exists for the person, false otherwise</returns>
        private bool courseExemptionExists(int PersonnelID, int CourseID)
        {
            //Currently, no exemptions are stored in the DB.
            return false;
        }
        
        /// <summary>
        /// Loads all enrolled students for all courses.
        /// </summary>
        private void loadEnrolledTraining()
        {
            int runningCourseID = -1;
            int runningPersonnelID = -1;
            DateTime enrolledDate = DateTime.MinValue;
            enrolledTrainingHashTable = new Hashtable();
            TranscriptView enrollments = new TranscriptView();

            //Only look at records marked as "yet to take", "attended in progress"
            enrollments.Where.STATUSVALUE.Value = 0;
            enrollments.Where.STATUSVALUE.Operator = WhereParameter.Operand.Equal;

            //Sort by Course, Student                      
            enrollments.Query.AddResultColumn(TranscriptView.ColumnNames.STATUSVALUE);
            enrollments.Query.AddResultColumn(TranscriptView.ColumnNames.COURSEID);
            enrollments.Query.AddResultColumn(TranscriptView.ColumnNames.PERSONNELID);
            enrollments.Query.AddResultColumn(TranscriptView.ColumnNames.STARTDATETIME);
            if (enrollments.Query.Load())
            {
                // Sorting makes each course and person pair contiguous, which the change-detection
                // loop below depends on.
                enrollments.Sort = "COURSEID, PERSONNELID";
                // Seeds the running pair from the first row, so the first iteration falls into the
                // same-pair branch.
                enrolledDate = enrollments.STARTDATETIME;
                runningCourseID = enrollments.COURSEID;
                runningPersonnelID = enrollments.PERSONNELID;
                do
                {
                    //New course or new student?
                    if (enrollments.COURSEID != runningCourseID || enrollments.PERSONNELID != runningPersonnelID)
                    {
                        // Stores the previous pair when the pair changes. The value kept is the
                        // latest start date seen for that pair.
                        enrolledTrainingHashTable.Add(runningCourseID.ToString() + "|" + runningPersonnelID.ToString(), enrolledDate);
                        //Update course and student to record just read in dataset
                        runningCourseID = enrollments.COURSEID;
                        runningPersonnelID = enrollments.PERSONNELID;
                        enrolledDate = enrollments.STARTDATETIME;
                    }
                    else
                    {
                        //Same "course"-"student" check date to see if we need to record again
                        if (enrollments.STARTDATETIME > enrolledDate)
                        {
                            enrolledDate = enrollments.STARTDATETIME;
                        }
                    }
                }
                while (enrollments.MoveNext());
                //Record last "course"-"student" combo read in dataset
                enrolledTrainingHashTable.Add(runningCourseID.ToString() + "|" + runningPersonnelID.ToString(), enrolledDate);
            }
        }

        /// <summary>
        /// Gets the date field of the hashtable if the start date for the course and person is the same
        /// date or later than the given last completed date.
        /// </summary>
        /// <param name="PersonnelID">PersonnelId for enrolled student key.</param>
        /// <param name="CourseID">Course ID for enrolled course key.</param>
        /// <param name="LastTrainedDate">date last being completed.</param>
        /// <returns>enrollment date if enrolled after the completion date, NA otherwise.</returns>
        private string enrolledDate(int PersonnelID, int CourseID, DateTime LastTrainedDate)
        {
            DateTime enrolledDate = DateTime.MinValue;
            string hashKey = CourseID.ToString() + "|" + PersonnelID.ToString();
            if (enrolledTrainingHashTable.Contains(hashKey))
            {
                DateTime enrollDate = (DateTime)enrolledTrainingHashTable[hashKey];
                // Only an enrollment strictly after the last completion is shown. When the person
                // was never trained, LastTrainedDate is MinValue, so any enrollment is shown.
                if (enrollDate > LastTrainedDate)
                {
                    enrolledDate = enrollDate;
                }
            }
            if (enrolledDate == DateTime.MinValue)
            {
                return "N/A";
            }
            return enrolledDate.ToShortDateString();
        }

        /// <summary>
        /// Used when the version history table has a duplicate version 
        /// </summary>
        private void notifyDuplicateVersion(int courseID)
        {
            // When the course is not found, no message is shown.
            string bodyText = string.Empty;
            Courses courses = new Courses();
            courses.LoadByPrimaryKey(courseID);
            if (courses.RowCount > 0)
            {
                bodyText = "Training Manager has detected a discrepancy in the course versions for the course listed below:" +
                    Environment.NewLine + Environment.NewLine;
                bodyText += "Course Name: " + courses.CourseTitle + Environment.NewLine;
                bodyText += "Course Number: " + courses.CourseNumber + Environment.NewLine + Environment.NewLine;
                bodyText += "Update the course versions to eliminate the duplicate versions or correct the order of effective dates to match the order of the course versions.";
                MessageBoxInformation.Show(bodyText, "Course versions discrepancy detected");
            }
        }

        /// <summary>
        /// Sets exemptDate and exemptVersion for one course and person. The largest date and the
        /// largest version are taken independently, so they may come from different exemption rows.
        /// </summary>
        private void setExemptFieldValues(int CourseID, int PersonnelID)
        {            
            exemptDate = DateTime.MinValue;
            exemptVersion = -1;
            // Loaded once per instance and then narrowed by Filter on each call.
            if (exemptTraining == null)
            {
                exemptTraining = new ExemptTraining();
                exemptTraining.LoadAll();
            }
            // The Filter is replaced on every call. The Sort left by getEffectiveExemptVersion
            // does not matter here because only maxima are taken.
            exemptTraining.Filter = "COURSEID = " + CourseID + "AND PERSONNELID = " + PersonnelID;
            if (exemptTraining.RowCount > 0)
            {
                do
                {
                    if (exemptTraining.COMPLETIONDATE > exemptDate)
                    {
                        exemptDate = exemptTraining.COMPLETIONDATE;
                    }
                    if (exemptTraining.COURSEVERSION > exemptVersion)
                    {
                        exemptVersion = exemptTraining.COURSEVERSION;
                    }
                }
                while (exemptTraining.MoveNext());
            }
        }

        /// <summary>
        /// Gets the maximum trained version that is less than or equal to the required version and whose
        /// effective date is less than or equal to today's date.
        /// </summary>
        /// <param name="PersonnelID">Resulting training must be for the specified personnel.</param>
        /// <param name="CourseID">Resulting training must be for the specifid course.</param>
        /// <param name="TrainedVersion">Must be less than or equal to this training version.</param>
        private int getEffectiveTrainedVersion(int PersonnelID, int CourseID, int TrainedVersion)
        {
            if (completedTraining == null)
            {
                completedTraining = new CompletedTraining();
                completedTraining.LoadAll();
            }
            // completedTraining is loaded once, and this Filter replaces any earlier one.
            completedTraining.Filter = "COURSEID = " + CourseID + "AND PERSONNELID = " + PersonnelID + "AND COURSEVERSION <= " + TrainedVersion;
            if (completedTraining.RowCount > 0)
            {
                // Descending order means the first version whose effective date has passed is the
                // highest such version. For example, with completed versions 5 and 3, where 5
                // takes effect next month, this returns 3.
                completedTraining.Sort = "COURSEVERSION DESC";
                do
                {
                    // A version missing from the effective-date table converts to MinValue and
                    // therefore counts as effective.
                    if (Convert.ToDateTime(courseVersionEffectiveDateHashTable[CourseID + "-" + completedTraining.COURSEVERSION]) <= DateTime.Today)
                    {
                        return completedTraining.COURSEVERSION;                        
                    }
                }
                while (completedTraining.MoveNext());
            }
            // -1 means no completed version at or below TrainedVersion is effective yet.
            return -1;
        }

        /// <summary>
        /// Gets the maximum exempt version that is less than or equal to the given version and whose
        /// effective date is less than or equal to today's date.
        /// </summary>
        /// <param name="PersonnelID">Resulting exemption must be for the specified personnel.</param>
        /// <param name="CourseID">Resulting exemption must be for the specifid course.</param>
        /// <param name="ExemptVersion">Must be less than or equal to this exempt version.</param>
        private int getEffectiveExemptVersion(int PersonnelID, int CourseID, int ExemptVersion)
        {
            // Shares exemptTraining with setExemptFieldValues, so the Filter and Sort set here
            // stay in place until the next call replaces the Filter.
            if (exemptTraining == null)
            {
                exemptTraining = new ExemptTraining();
                exemptTraining.LoadAll();
            }
            exemptTraining.Filter = "COURSEID = " + CourseID + "AND PERSONNELID = " + PersonnelID + "AND COURSEVERSION <= " + ExemptVersion;
            if (exemptTraining.RowCount > 0)
            {
                exemptTraining.Sort = "COURSEVERSION DESC";
                do
                {
                    // A missing effective date converts to MinValue, so the version counts as
                    // effective.
                    if (Convert.ToDateTime(courseVersionEffectiveDateHashTable[CourseID + "-" + exemptTraining.COURSEVERSION]) <= DateTime.Today)
                    {
                        return exemptTraining.COURSEVERSION;                        
                    }
                }
                while (exemptTraining.MoveNext());
            }
            return -1;
        }
        
        /// <summary>
        /// Adds the CourseCategory column with the CourseCategoryName
        /// to the default table.
        /// </summary>
        public void AddCourseCategoryColumn()
        {
            // The do-while below runs its body before checking MoveNext, so an empty result must
            // return first.
            if (RowCount == 0)
            {
                return;
            }
            const string courseCategoryColumnName = "CourseCategory";
            if (!DefaultView.Table.Columns.Contains(courseCategoryColumnName))
            {
                DefaultView.Table.Columns.Add(courseCategoryColumnName);
            }

            //Since an additional column is being added to the default dataview, the DefaultView.ToTable
            //method will need to include this new column in order for this information to persist
            //in the new datatable of unique records.
            if (!ColumnNamesForDistinctRows.Contains(courseCategoryColumnName))
            {
                ColumnNamesForDistinctRows.Add(courseCategoryColumnName);
            }

            CourseCategory tempcc = new CourseCategory();
            // Rebuilt on each call from all categories.
            courseCategoryHashTable = new Hashtable();
            if (tempcc.LoadAll())
            {
                do
                {
                    int courseCategoryID = tempcc.CourseCategoryID;
                    string courseCategoryName = tempcc.CourseCategoryName;
                    courseCategoryHashTable.Add(courseCategoryID, courseCategoryName);
                } while (tempcc.MoveNext());
            }

            // Rewind is needed because the cursor may be left at the end by earlier iteration.
            Rewind();
            do
            {
                // "[None]" is the fallback when the category ID is not found.
                DataRow[courseCategoryColumnName] = "[None]";
                int currentCategoryID = COURSECATEGORY_ID; //This is shadowed property for course category ID
                if (courseCategoryHashTable.Contains(currentCategoryID))
                {
                    DataRow[courseCategoryColumnName] = courseCategoryHashTable[currentCategoryID].ToString();
                }
            } while (MoveNext());
        }

        /// <summary>
        /// Adds the CourseNameAndNumber column with the concatenated values to the default table.
        /// </summary>
        public void AddCourseNameAndNumberColumn()
        {
            if (RowCount == 0)
            {
                return;
            }
            const string courseNameAndNumberColumnName = "CourseNameAndNumber";
            if (!DefaultView.Table.Columns.Contains(courseNameAndNumberColumnName))
            {
                DefaultView.Table.Columns.Add(courseNameAndNumberColumnName);
            }

            //Since an additional column is being added to the default dataview, the DefaultView.ToTable
            //method will need to include this new column in order for this information to persist
            //in the new datatable of unique records.
            if (!ColumnNamesForDistinctRows.Contains(courseNameAndNumberColumnName))
            {
                ColumnNamesForDistinctRows.Add(courseNameAndNumberColumnName);
            }

            // Produces an expression of the form COURSETITLE+' ('+CourseNumber+')'. The value is
            // then computed by the DataTable, not stored.
            string courseNameConcatIf = string.Format("{0}+' ('+{1}+')'", "CourseTitle".ToUpper(System.Globalization.CultureInfo.InvariantCulture), "CourseNumber");
            // Rows with COURSEID -1 show '*All Courses*' instead of a title and number.
            DefaultView.Table.Columns[courseNameAndNumberColumnName].Expression =
                "iif(COURSEID <> -1, " + courseNameConcatIf + ", '*All Courses*')";
        }

        /// <summary>
        /// Adds the REQNAME column to the list of distinct
        /// rows based on the specified columns.
        /// </summary>
        public void AddReqNameColumn()
        {
            //Since an additional column is being added to the default dataview, the DefaultView.ToTable
            //method will need to include this new column in order for this information to persist
            //in the new datatable of unique records.
            const string tableAndColumn = "REQNAME";
            // This only registers the name. No column is added to the table here.
            if (!ColumnNamesForDistinctRows.Contains(tableAndColumn))
            {
                ColumnNamesForDistinctRows.Add(tableAndColumn);
            }
        }
        
        /// <summary>
        /// Add the DefaultTrainer column to the default table using a hashtable lookup.
        /// </summary>
        public void AddDefaultTrainerColumn()
        {
            if (RowCount == 0)
            {
                return;
            }
            const string defaultTrainerColumnName = "DefaultTrainer";
            if (!DefaultView.Table.Columns.Contains(defaultTrainerColumnName))
            {
                DefaultView.Table.Columns.Add(defaultTrainerColumnName);
            }

            //Since an additional column is being added to the default dataview, the DefaultView.ToTable
            //method will need to include this new column in order for this information to persist
            //in the new datatable of unique records.
            if (!ColumnNamesForDistinctRows.Contains(defaultTrainerColumnName))
            {
                ColumnNamesForDistinctRows.Add(defaultTrainerColumnName);
            }

            //Load up all the personnel.
            var currentPersonnel = new PersonnelDataView();
            // Only the ID and display name columns are loaded.
            currentPersonnel.Query.AddResultColumn(PersonnelDataView.ColumnNames.PERSONNELID);
            currentPersonnel.Query.AddResultColumn(PersonnelDataView.ColumnNames.DISPLAYNAMEANDNUMBER);            
            if (currentPersonnel.Query.Load())
            {
                personnelHashTable = new Hashtable();
                do
                {
                    int personnelID = currentPersonnel.PERSONNELID;
                    string personnelName = currentPersonnel.DISPLAYNAMEANDNUMBER;
                    personnelHashTable.Add(personnelID, personnelName);
                } while (currentPersonnel.MoveNext());
            }
                       
            //Now load up for all courses, the default trainer ID.
            Courses currentCourse = new Courses();
            currentCourse.Query.AddResultColumn("CourseID");
            currentCourse.Query.AddResultColumn("DefaultTrainer_ID");
            bool coursesLoaded = currentCourse.Query.Load();
            

            //Load and store in hashtable.
            if (coursesLoaded)
            {
                coursesHashTable = new Hashtable();
                do
                {
                    // Courses without a default trainer get no entry, so their rows keep "[None]".
                    if (!currentCourse.IsColumnNull("DefaultTrainer_ID"))
                    {
                        int courseID = currentCourse.CourseID;
                        int defaultTrainerID = currentCourse.DefaultTrainer_ID;                        
                        coursesHashTable.Add(courseID, defaultTrainerID);
                    }
                } while (currentCourse.MoveNext());
            }

            int currenttrainerid;
            Rewind();
            do
            {
                DataRow[defaultTrainerColumnName] = "[None]";
                int currentCourseID = COURSEID; //This is shadowed property for course ID
                // Two lookups: course to trainer ID, then trainer ID to display name. A miss at
                // either step leaves "[None]".
                if (coursesHashTable.Contains(currentCourseID))
                {
                    currenttrainerid = (int)coursesHashTable[currentCourseID];
                    if (personnelHashTable.Contains(currenttrainerid))
                    {
                        DataRow[defaultTrainerColumnName] = personnelHashTable[currenttrainerid].ToString();
                    }
                }               
            } while (MoveNext());
        }
           
        /// <summary>
        /// Update any empty supervisors with the string [NONE].
        /// </summary>
        public void UpdateEmptySupervisorNames()
        {
            if (RowCount == 0)
            {
                return;
            }
            // Rewind is needed because the cursor may be left at the end by earlier iteration.
            Rewind();
            do
            {
                // Both null and empty supervisor names are replaced.
                if (string.IsNullOrEmpty(PERSONNELSUPERVISOR))
                {
                    PERSONNELSUPERVISOR = "[None]";
                }
            } while (MoveNext());
        }

        /// <summary>
        /// Provide read access to the columnNamesForDistinctRows list.
        /// </summary>
        public List<string> ColumnNamesForDistinctRows
        {
            get
            {
                // Fills the defaults lazily on the first read. Every Add*Column method reads
                // through here before appending, so the defaults always come first.
                if (columnNamesForDistinctRows.Count == 0)
                {
                    columnNamesForDistinctRows.Add("COURSECATEGORY_ID");
                    columnNamesForDistinctRows.Add("COURSEID");
                    columnNamesForDistinctRows.Add("COURSENUMBER");
                    columnNamesForDistinctRows.Add("COURSETITLE");
                    columnNamesForDistinctRows.Add("GRACEPERIODFROMHIREDATE");
                    columnNamesForDistinctRows.Add("HIREDATE");
                    columnNamesForDistinctRows.Add("INITIALDUEDATE");
                    columnNamesForDistinctRows.Add("INITIALTYPE");
                    columnNamesForDistinctRows.Add("PERSONNELGROUP");
                    columnNamesForDistinctRows.Add("PERSONNELGROUPID");
                    columnNamesForDistinctRows.Add("PERSONNELID");
                    columnNamesForDistinctRows.Add("PERSONNELJOBROLEIDS");
                    columnNamesForDistinctRows.Add("PERSONNELJOBROLES");
                    columnNamesForDistinctRows.Add("PERSONNELNAME");
                    columnNamesForDistinctRows.Add("PERSONNELNAMEANDNUMBER");
                    columnNamesForDistinctRows.Add("PERSONNELSTATUS");
                    columnNamesForDistinctRows.Add("PERSONNELSUPERVISOR");
                    columnNamesForDistinctRows.Add("REQCOURSEVERSION");
                    columnNamesForDistinctRows.Add("RECERTIFICATIONREQUIREMENT_ID");
                    columnNamesForDistinctRows.Add("RECERTIFICATIONUNIT_ID");
                    columnNamesForDistinctRows.Add("RECERTIFICATIONVALUE");
                    columnNamesForDistinctRows.Add("REQCOURSEVERSION");
                    columnNamesForDistinctRows.Add("REQEFFECTIVEDATE");
                    columnNamesForDistinctRows.Add("RETRAININGSCHEDULE");                    
                }
                return columnNamesForDistinctRows;
            }
        }

        #endregion
    }
}
